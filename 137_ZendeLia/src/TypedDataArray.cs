/*
 * Holds a list of TypedData values, fills it from a formula context, reshapes it into period
 * summaries and computes cached statistics over it. Each loader takes a Context and draws on one
 * source: a pending constant, a registry entry, a formula evaluated day by day, or rows of the
 * facility Data table read over a Sql connection. Loaders also consume one-off data held on that
 * Context, so the order of calls on a shared Context matters. Apply methods rewrite the items in
 * place: scaling, loadings, seven-day, four-day, monthly and period summaries, gap filling and
 * element-wise functions. Statistic queries all run through Calc, which normalizes, applies any
 * pending post-process formula and recomputes only after a change marked by Dirty; SaveItems
 * writes the items back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Win32;

namespace ZendeLia
{
    public class TypedDataArray : List<TypedData>
    {
        /// <summary>
        /// Cached results filled by Calc and returned by the query methods; they hold meaningful
        /// values only while Calced is true. _Cnt always becomes a number after a calculation, even
        /// 0, while _Sum, _SumSq, _Max, _Min, _GMean and _StDev can be left Blank.
        /// </summary>
        protected TypedData _Cnt;
        protected TypedData _Sum;
        protected TypedData _Max;
        protected TypedData _Min;
        protected TypedData _SumSq;
        protected TypedData _StDev;
        protected TypedData _GMean;

        /// <summary>
        /// Defaults come from userVars; every constructor except the parameterless one and the
        /// IEnumerable one replaces them from a Context or another array. Calc subtracts the
        /// integer value of _StDevType from the count in the variance divisor, and _GMeanType
        /// decides how zero and negative values enter the geometric mean.
        /// </summary>
        protected StDevType _StDevType = userVars.StDevType;
        protected GMeanType _GMeanType = userVars.GMeanType;

        /// <summary>
        /// Bitwise OR of ToResultType over the numeric items and over all items, each rebuilt from
        /// None on every calculation; the numeric one is turned back into the data type given to
        /// the Sum, SumSq, GMean and StDev results.
        /// </summary>
        protected TypedData.ResultType _ResultTypeNumeric = TypedData.ResultType.None;
        protected TypedData.ResultType _ResultTypeAll = TypedData.ResultType.None;

        /// <summary>
        /// Cleared by Dirty and set by Calc before it starts summing, which lets LMean, called from
        /// inside Calc on overflow, call Calc again without recursing.
        /// </summary>
        public bool Calced = false;
        /// <summary>
        /// Set by Normalize and cleared by Dirty, so after any tracked change the next Calc
        /// normalizes the whole list again with _DataMethod before summing.
        /// </summary>
        protected bool Normalized = false;

        /// <summary>
        /// Method that Calc passes to Normalize and that ToDataType uses when a combined result
        /// type is turned back into a data type.
        /// </summary>
        protected TypedData.GenericMethod _DataMethod = TypedData.GenericMethod.Default;

        /// <summary>
        /// When false, both SaveItems overloads return true without touching the database.
        /// </summary>
        protected bool AllowDataSave = true;
        protected SpecialRuleType _SpecialRule = SpecialRuleType.None;

        /// <summary>
        /// Pending context whose PostProcess formula is applied to every item the first time Calc,
        /// Median, Percentile, Nth, ElementAtOrDefault or FirstOrDefault runs; each of these then
        /// sets the field to null so the formula is not applied twice.
        /// </summary>
        public dataFormula.Context PostProcess = null;

        #region Constructors

        public TypedDataArray() : base() { }
        /// <summary>
        /// Copies only the settings, including the PostProcess reference, and no items; most
        /// methods below use it to get an empty working array that aggregates the same way as this
        /// one.
        /// </summary>
        public TypedDataArray(TypedDataArray tda)
            : base()
        {
            _StDevType = tda._StDevType;
            _GMeanType = tda._GMeanType;
            _DataMethod = tda._DataMethod;
            _SpecialRule = tda._SpecialRule;
            AllowDataSave = tda.AllowDataSave;
            PostProcess = tda.PostProcess;
        }

        /// <summary>
        /// Takes its settings from the context but leaves PostProcess null; the field is set only
        /// when Include finds one on a context passed to a loader.
        /// </summary>
        public TypedDataArray(dataFormula.Context Context) : base()
        {
            _StDevType = Context.StDevType;
            _GMeanType = Context.GMeanType;
            _DataMethod = Context.DataMethod;
            AllowDataSave = Context.AllowDataSave;
            _SpecialRule = Context.SpecialRule;
        }

        /// <summary>
        /// Loads items by splitting Parameters, so the context's IncludedData, PostProcess and
        /// ConstantData are consumed here.
        /// </summary>
        public TypedDataArray(string Parameters, dataFormula.Context Context) : base()
        {
            _StDevType = Context.StDevType;
            _GMeanType = Context.GMeanType;
            _DataMethod = Context.DataMethod;
            AllowDataSave = Context.AllowDataSave;
            _SpecialRule = Context.SpecialRule;
            AddRange(Parameters, Context);
        }

        /// <summary>
        /// Keeps only the items of tda dated inside the context's window; ApplySevenDay and
        /// ApplyPeriodCount build each period this way.
        /// </summary>
        public TypedDataArray(TypedDataArray tda, dataFormula.Context Context) : base()
        {
            _StDevType = Context.StDevType;
            _GMeanType = Context.GMeanType;
            _DataMethod = Context.DataMethod;
            AllowDataSave = Context.AllowDataSave;
            _SpecialRule = Context.SpecialRule;
            AddRange(tda, Context);
        }

        /// <summary>
        /// Normalizing comes before the disposition so multipliers and loadings act on normalized
        /// values. ApplyMultiMonth passes false for Normalize, and false for both flags when it
        /// needs only a count.
        /// </summary>
        public TypedDataArray(dataData.Range DataRange, dataFormula.Context Context, bool Normalize = true, bool ApplyDisposition = true) : base()
        {
            _StDevType = Context.StDevType;
            _GMeanType = Context.GMeanType;
            _DataMethod = Context.DataMethod;
            AllowDataSave = Context.AllowDataSave;
            _SpecialRule = Context.SpecialRule;
            AddRange(DataRange, Context);
            if (Normalize)
                this.Normalize(Context.DataMethod);
            if (ApplyDisposition)
                this.ApplyDisposition(Context);
        }

        /// <summary>
        /// Keeps the userVars defaults and adds each element through Add, so each stored item is a
        /// new TypedData built from the element.
        /// </summary>
        public TypedDataArray(IEnumerable<TypedData> TDCollection) : base()
        {
            foreach (TypedData td in TDCollection)
                this.Add(td);
        }

        /// <summary>
        /// The items go through the hidden AddRange, which hands the same TypedData objects to
        /// List.AddRange; unlike Add, no new TypedData is built per item, so the clone and this
        /// array hold the same item objects.
        /// </summary>
        public TypedDataArray Clone()
        {
            TypedDataArray newArray = new TypedDataArray(this);
            newArray.AddRange(this);
            return newArray;
        }

        /// <summary>
        /// Moves one-off data off the context: IncludedData is appended and PostProcess is kept as
        /// a new copy of the context, and both are nulled on the context so a later loader using
        /// the same context does not take them again. Every profile manipulator calls this first.
        /// </summary>
        protected void Include(dataFormula.Context Context)
        {
            if (Context.IncludedData != null)
            {
                AddRange(Context.IncludedData);
                Context.IncludedData = null;
            }
            if (Context.PostProcess != null)
            {
                PostProcess = new dataFormula.Context(Context);
                Context.PostProcess = null;
            }
        }
        #endregion

        #region Manipulators

        #region  Override Manipulators

        /// <summary>
        /// Stores new TypedData(item) rather than the argument. Like each hidden mutator here it is
        /// declared with new, not override, so it runs only when called through a TypedDataArray
        /// reference; calls made through a List&lt;TypedData&gt; reference skip Dirty.
        /// </summary>
        public new void Add(TypedData item)
        {
            Dirty();
            base.Add(new TypedData(item));
        } 

        public new void AddRange(IEnumerable<TypedData> collection)
        {
            Dirty();
            base.AddRange(collection);
        }

        public new void Clear()
        {
            Dirty();
            base.Clear();
        }

        public new void Insert(int index, TypedData item)
        {
            Dirty();
            base.Insert(index, item);
        }

        public new void InsertRange(int index, IEnumerable<TypedData> collection)
        {
            Dirty();
            base.InsertRange(index, collection);
        }

        public new bool Remove(TypedData item)
        {
            Dirty();
            return base.Remove(item);
        }

        public new int RemoveAll(Predicate<TypedData> match)
        {
            Dirty();
            return base.RemoveAll(match);
        }

        public new void RemoveAt(int index)
        {
            Dirty();
            base.RemoveAt(index);
        }

        public new void RemoveRange(int index, int count)
        {
            Dirty();
            base.RemoveRange(index, count);
        }

        #endregion

        #region Profile Manipulators

        /// <summary>
        /// A pending ConstantData replaces the parameter: it is added once and cleared, and
        /// Parameter is ignored. Otherwise the parameter is evaluated by dataFormula.GetValue and
        /// the result is added as one item.
        /// </summary>
        public void Add(string Parameter, dataFormula.Context Context)
        {
            Include(Context);
            if (Context.ConstantData == null)
                Add(dataFormula.GetValue(Parameter, Context));
            else
            {
                Add(Context.ConstantData);
                Context.ConstantData = null;
            }
        }

        /// <summary>
        /// Filters an existing array by the half-open window [DateTime, PriorTo) of the context
        /// instead of reading the database; items without a date are never taken.
        /// </summary>
        public void AddRange(TypedDataArray tda, dataFormula.Context Context)
        {            
            Include(Context);
            if (Context.ConstantData == null)
            {
                DateTime DateTime = Context.DateTime;
                DateTime PriorTo = Context.PriorTo;
                if (Context.DataRangeType == dataFormula.Context.RangeType.Hourly)
                {
                    // For hourly ranges each bound whose millisecond is not 1 is replaced by
                    // DateTimeEx.ToDateTimeHourly of the bound plus one minute, and the filter
                    // below compares against these adjusted times.
                    DateTime = (Context.DateTime.Millisecond != 1) ? DateTimeEx.ToDateTimeHourly(Context.DateTime).AddMinutes(1) : Context.DateTime;
                    PriorTo = (Context.PriorTo.Millisecond != 1) ? DateTimeEx.ToDateTimeHourly(Context.PriorTo).AddMinutes(1) : Context.PriorTo;
                }
                // If either bound is unset nothing is added, so the array stays empty rather than
                // unfiltered.
                if (DateTime != default(DateTime) && PriorTo != default(DateTime))
                    foreach (TypedData td in tda)
                        if (td.Source.HasDateTime && td.Source.DateTime >= DateTime && td.Source.DateTime < PriorTo)
                            this.Add(td);
            }
            else
            {
                Add(Context.ConstantData);
                Context.ConstantData = null;
            }
        }

        /// <summary>
        /// Each split parameter goes through Add(string, Context), which calls Include and checks
        /// ConstantData again for every piece.
        /// </summary>
        public void AddRange(string Parameters, dataFormula.Context Context)
        {            
            Include(Context);
            if (Context.ConstantData == null)
                foreach (string s in dataFormula.SplitParameters(Parameters))
                    Add(s, Context);
            else
            {
                Add(Context.ConstantData);
                Context.ConstantData = null;
            }
        }

        /// <summary>
        /// Main loader. After Include and the ConstantData short cut it takes one of three sources:
        /// a registry value for the test location, a formula evaluated day by day, or rows from the
        /// facility Data table. PersistentData filling then runs on whichever source was used.
        /// </summary>
        public virtual void AddRange(dataData.Range DataRange, dataFormula.Context Context)
        {            
            Include(Context);
            if (Context.ConstantData == null)
            {
                // An Unknown range is derived from the context's range type: Hourly reads hourly
                // values, while Monthly, SevenDay and FourDay read daily values that
                // ApplyDisposition summarizes later. Any other range type leaves DataRange
                // Unknown.
                if (DataRange == dataData.Range.Unknown)
                {
                    switch (Context.DataRangeType)
                    {
                        case dataFormula.Context.RangeType.Hourly:
                            DataRange = dataData.Range.Hourly;
                            break;
                        case dataFormula.Context.RangeType.Monthly:
                        case dataFormula.Context.RangeType.SevenDay:
                        case dataFormula.Context.RangeType.FourDay:
                            DataRange = dataData.Range.Daily;
                            break;
                    }
                }

                // The test location reads one string value named TestLP plus ParName from the
                // current user's MRU_ registry key and adds it with the context's data source
                // unless it is blank.
                if (Context.LocName.Equals("~TEST_LP"))
                {
                    string Value = null;
                    using (RegistryKey Key = Registry.CurrentUser.CreateSubKey("Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\MRU_"))
                        if (Key != null)
                            Value = Key.GetValue("TestLP" + Context.ParName) as string;
                    TypedData td = new TypedData(Value).WithSource(Context.DataSource);
                    if (!td.IsBlank())
                        this.Add(td);
                }
                else
                {
                    // The formula path is taken when a PreProcess formula is pending, when a
                    // parameter name is given without a location, or for the ~CALC_LP location; it
                    // also needs a start date and either an Exact range or a PriorTo after the
                    // start. Everything else falls to the database path.
                    if (((!String.IsNullOrEmpty(Context.PreProcess)) || (String.IsNullOrEmpty(Context.LocName) && !String.IsNullOrEmpty(Context.ParName)) || Context.LocName.Equals("~CALC_LP", StringComparison.OrdinalIgnoreCase)) &&
                        Context.DateTime != default(DateTime) && ((DataRange == dataData.Range.Exact) || (Context.PriorTo != default(DateTime) && Context.PriorTo > Context.DateTime)))
                    {
                        String Formula = null;
                        // Formula source in order of priority: the pending PreProcess text,
                        // consumed so it runs once; a ~~ parameter read from the registry;
                        // otherwise the FormulaText stored under ParName in the facility's Formula
                        // table.
                        if (!String.IsNullOrEmpty(Context.PreProcess))
                        {
                            Formula = Context.PreProcess;
                            Context.PreProcess = null;
                        }
                        else if (Context.ParName.StartsWith("~~"))
                        {
                            using (RegistryKey RegKey = Registry.CurrentUser.CreateSubKey("Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\MRU_"))
                                if (RegKey != null)
                                {
                                    int Num;
                                    // Numbers above 99 keep their last two digits, and ParName is
                                    // rewritten on the shared context. For example ~~105 parses to
                                    // 105, becomes 5, ParName becomes ~~5, and the registry value
                                    // read is CalcLP5.
                                    if (Int32.TryParse(Context.ParName.TrimStart('~'), out Num))
                                    {
                                        Num = Num > 99 ? Num % 100 : Num;
                                        Context.ParName = "~~" + Num.ToString("D");    // -2 to 99 (zero is invalid)
                                    }
                                    Formula = RegKey.GetValue("CalcLP" + Context.ParName.TrimStart('~')) as string;
                                }
                        }
                        else
                        {
                            // The query text carries a {0} placeholder and is handed to
                            // dataFacility.FacilitySql with the facility name; ParName passes
                            // through StringEx.SqlSafe before it is placed in the text.
                            using (Sql Sql = new Sql())
                                if (Sql != null && Sql.ConnectionOpen)
                                    Formula = Sql.ReadString(dataFacility.FacilitySql("SELECT FormulaText FROM \"{0}Formula\" WHERE FormulaName = '" + StringEx.SqlSafe(Context.ParName) + "'", Context.FacName, Sql));
                        }

                        if (!String.IsNullOrEmpty(Formula))
                        {
                            // Exact evaluates one day and sets PriorTo to the next day. Other
                            // ranges evaluate once per day begun between the bounds, so 1 Mar to 8
                            // Mar gives seven evaluations and a one-hour range gives one.
                            int Range = (DataRange == dataData.Range.Exact) ? 1 : (int)Math.Ceiling((Context.PriorTo - Context.DateTime).TotalDays);
                            // For Exact the shared context's PriorTo is overwritten with the
                            // following day, so the caller sees the changed bound after this call.
                            Context.PriorTo = (DataRange == dataData.Range.Exact) ? Context.DateTime.AddDays(1) : Context.PriorTo;
                            for (int i = 0; i < Range; i++)
                            {
                                // Each day gets its own copy of the context so the formula sees
                                // that day as DateTime while the shared context keeps its start;
                                // the break stops at days that begin at or after PriorTo.
                                dataFormula.Context iContext = new dataFormula.Context(Context);
                                iContext.DateTime = Context.DateTime.AddDays(i);
                                if (iContext.DateTime >= Context.PriorTo)
                                    break;

                                // A non-blank result is stamped with the day and the context's
                                // names, so later date matching and saving treat it like a row
                                // read from the database.
                                TypedData td = dataFormula.GetValue(Formula, iContext, true, false);
                                if (!td.IsBlank())
                                {
                                    td.Source.DateTime = iContext.DateTime;
                                    td.Source.FacName = iContext.FacName;
                                    td.Source.LocName = iContext.LocName;
                                    td.Source.ParName = iContext.ParName;
                                    this.Add(td);
                                }
                                // Hourly ranges also stop after the first pass, so an hourly span
                                // of three days gives Range 3 but only one evaluation, at the
                                // start time.
                                if (DataRange == dataData.Range.Exact || DataRange == dataData.Range.Hourly)
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Database path: needs a start date, and either an Exact or Custom range
                        // or a PriorTo after the start; otherwise nothing is read.
                        if (Context.DateTime != default(DateTime))
                        {
                            if ((DataRange == dataData.Range.Exact) || (DataRange == dataData.Range.Custom) || (Context.PriorTo != default(DateTime) && Context.PriorTo > Context.DateTime))
                                using (Sql Sql = new Sql())
                                    if (Sql != null && Sql.ConnectionOpen)
                                    {
                                        string[] LocNames = new string[] { Context.LocName };
                                        // A location starting with @ is a pattern: the rest,
                                        // uppercased, is matched with LIKE against the first 20
                                        // characters of each location's Detail, and every matching
                                        // LocName is read in name order. If the lookup returns no
                                        // table, the @ name itself is queried.
                                        if (!string.IsNullOrEmpty(Context.LocName) && Context.LocName.StartsWith("@"))
                                        {
                                            DataTable dt = Sql.ReadDataTable(dataFacility.FacilitySql("SELECT LocName FROM \"{0}Location\" WHERE UPPER(CAST(Detail AS VARCHAR(20))) LIKE '" + StringEx.SqlSafe(Context.LocName.Substring(1).ToUpper()) + "' ORDER BY LocName", Context.FacName, Sql));
                                            if (dt != null)
                                                LocNames = dt.AsEnumerable().Select(item => item["LocName"] as string).ToArray();
                                        }


                                        foreach (string LocName in LocNames)
                                        {
                                            String Query = @"SELECT Value, Type, DateTime FROM ""{0}Data"" WHERE ";
                                            // Timestamps are compared as strings built by
                                            // ToYYYYMMDDHHMM. Daily rows are those whose text ends
                                            // in 0000 and hourly rows those ending above it, so a
                                            // value stored at 13:00, ending in 1300, is read only
                                            // by Hourly. Both take the half-open window [DateTime,
                                            // PriorTo).
                                            switch (DataRange)
                                            {
                                                // Exact reads the rows at one timestamp only.
                                                case dataData.Range.Exact:
                                                    Query += "LocName = '" + StringEx.SqlSafe(LocName) + "' AND "
                                                        + "ParName = '" + StringEx.SqlSafe(Context.ParName) + "' AND "
                                                        + "DateTime = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime) + "' ORDER BY DateTime";
                                                    break;
                                                case dataData.Range.Daily:
                                                    Query += "LocName = '" + StringEx.SqlSafe(LocName) + "' AND "
                                                        + "ParName = '" + StringEx.SqlSafe(Context.ParName) + "' AND "
                                                        + "RIGHT(DateTime,4) = '0000' AND "
                                                        + "DateTime >= '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime) + "' AND "
                                                        + "DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(Context.PriorTo) + "' ORDER BY DateTime";
                                                    break;
                                                case dataData.Range.Hourly:
                                                    Query += "LocName = '" + StringEx.SqlSafe(LocName) + "' AND "
                                                        + "ParName = '" + StringEx.SqlSafe(Context.ParName) + "' AND "
                                                        + "RIGHT(DateTime,4) > '0000' AND "
                                                        + "DateTime >= '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime) + "' AND "
                                                        + "DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(Context.PriorTo) + "' ORDER BY DateTime";
                                                    break;
                                                // Custom discards the built text and runs the
                                                // context's SqlString instead, still passed through
                                                // FacilitySql.
                                                case dataData.Range.Custom:
                                                    Query = Context.SqlString;
                                                    break;
                                            }
                                            DataTable dt2 = Sql.ReadDataTable(dataFacility.FacilitySql(Query, Context.FacName, Sql));
                                            if (dt2 != null)
                                                foreach (DataRow dr in dt2.Rows)
                                                {
                                                    // Rows are tagged with the LocName actually queried,
                                                    // so with an @ pattern each item records the
                                                    // location it came from.
                                                    TypedData td = new TypedData(dr["Value"], dr["Type"]);
                                                    td.SetSource(Context.FacName, LocName, Context.ParName, StringEx.ToDateTime(dr["DateTime"] as string));
                                                    this.Add(td);
                                                }
                                        }
                                    }
                        }
                    }
                }
                // The test is equality, so filling applies only when Flags is exactly
                // PersistentData; the ConstantData branch below never fills.
                if (Context.Flags == dataFormula.Context.VariationFlags.PersistentData)
                    ApplyPersistent(Context);
            }
            else
            {
                Add(Context.ConstantData);
                Context.ConstantData = null;
            }
        }

        #endregion

        /// <summary>
        /// Hides the LINQ extension of the same name: applies any pending PostProcess first, then
        /// returns TypedData.Blank, not null, for an index outside the list.
        /// </summary>
        public TypedData ElementAtOrDefault(int index)
        {
            if (PostProcess != null && !string.IsNullOrEmpty(PostProcess.PostProcess))
            {
                ApplyFunction(PostProcess.PostProcess, PostProcess);
                PostProcess = null;
            }
            return (index >= 0 && index < this.Count) ? this[index] : TypedData.Blank;
        }

        /// <summary>
        /// Same pattern for the first item; FlowWeightedAvg results are read through this, since
        /// ApplyLoadings collapses the array to one value.
        /// </summary>
        public TypedData FirstOrDefault()
        {
            if (PostProcess != null && !string.IsNullOrEmpty(PostProcess.PostProcess))
            {
                ApplyFunction(PostProcess.PostProcess, PostProcess);
                PostProcess = null;
            }
            return (0 < this.Count) ? this[0] : TypedData.Blank;
        }

        /// <summary>
        /// Compares the Value of every item, numeric or not, with exact double equality.
        /// </summary>
        public bool ContainsValue(double Value)
        {
            foreach (TypedData item in this)
                if (item.Value.Equals(Value))
                    return true;
            return false;
        }

        /// <summary>
        /// Both sides are cut to whole seconds, so an item at 10:15:30.250 matches a search for
        /// 10:15:30.000. Returns the first match, or null rather than Blank when none matches.
        /// </summary>
        public TypedData GetElementByDateTime(DateTime date)
        {
            var searchTime = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

            foreach (var item in this)
            {
                var dt = new DateTime(item.Source.DateTime.Year, item.Source.DateTime.Month, item.Source.DateTime.Day, item.Source.DateTime.Hour, item.Source.DateTime.Minute, item.Source.DateTime.Second);
                if (searchTime.Equals(dt))
                    return item;
            }
            
            return null;
        }

        /// <summary>
        /// Matches on date and the three names only; value and type are ignored, unlike GetIndexOf
        /// below.
        /// </summary>
        public bool ItemExists(TypedData ItemToFind)
        {
            foreach (var item in this)
            {
                if (item.Source.DateTime.Equals(ItemToFind.Source.DateTime) &&
                    item.Source.FacName.Equals(ItemToFind.Source.FacName) &&
                    item.Source.LocName.Equals(ItemToFind.Source.LocName) &&
                    item.Source.ParName.Equals(ItemToFind.Source.ParName))
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Index of the first item equal to ItemToFind in date, names, type and value, or -1 when
        /// none is.
        /// </summary>
        public int GetIndexOf(TypedData ItemToFind)
        {
            for (int i = 0; i < this.Count; i++)
            {
                var item = this[i];
                if (item.Source.DateTime.Equals(ItemToFind.Source.DateTime) &&
                   item.Source.FacName.Equals(ItemToFind.Source.FacName) &&
                   item.Source.LocName.Equals(ItemToFind.Source.LocName) &&
                   item.Source.ParName.Equals(ItemToFind.Source.ParName) &&
                   item.Type.Equals(ItemToFind.Type) &&
                   item.Value.Equals(ItemToFind.Value))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// TNTC items switch form: with ToAlphaCode a numeric one becomes an AlphaCode item with
        /// text TNTC, otherwise an AlphaCode one becomes TypedData.TNTC with the old source. Items
        /// already in the requested form stay. Writes go through the indexer, so the cached
        /// statistics are not reset here.
        /// </summary>
        public void ConvertTNTC(bool ToAlphaCode = false)
        {
            for (int i = 0; i < this.Count; i++)
                if (this[i].IsTNTC())
                {
                    if (ToAlphaCode && this[i].IsNumeric())
                        this[i] = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    else if (!ToAlphaCode && this[i].Type == TypedData.DataType.AlphaCode)
                        this[i] = TypedData.TNTC.WithSource(this[i].Source);
                }
        }

        /// <summary>
        /// Marks cached statistics and normalization stale. Indexer writes and Sort do not call it,
        /// so Normalize and the Apply methods that rewrite items call it themselves first.
        /// </summary>
        protected void Dirty()
        {
            Calced = false;
            Normalized = false;
        }

        /// <summary>
        /// Rewrites each item with TypedData.Normalize under Method after the special rules have
        /// adjusted it. Normalized is set after Dirty so it stays true until the next tracked
        /// change.
        /// </summary>
        public void Normalize(TypedData.GenericMethod Method)
        {
            Dirty();
            Normalized = true;

            // Each rule clears the LT and GT parts of Method and writes its own, but only when the
            // list holds an item of the named kind. Rules run in this order, so a later one wins:
            // with Num_LTHalf and Num_LTZero both set and a Data item present, LT ends as Zero and
            // GT as Value.
            if (_SpecialRule.ContainsFlag(SpecialRuleType.GT_LTValue) &&
                Exists(item => item.Type == TypedData.DataType.GreaterThan))
            {
                Method = (Method & ~TypedData.GenericMethod.LT) | (TypedData.GenericMethod)TypedData.LTMethod.Value;
                Method = (Method & ~TypedData.GenericMethod.GT) | (TypedData.GenericMethod)TypedData.GTMethod.Value;
            }
            if (_SpecialRule.ContainsFlag(SpecialRuleType.Num_LTHalf) &&
                Exists(item => item.Type == TypedData.DataType.Data || item.Type == TypedData.DataType.GreaterThan))
            {
                Method = (Method & ~TypedData.GenericMethod.LT) | (TypedData.GenericMethod)TypedData.LTMethod.Half;
                Method = (Method & ~TypedData.GenericMethod.GT) | (TypedData.GenericMethod)TypedData.GTMethod.Value;
            }
            if (_SpecialRule.ContainsFlag(SpecialRuleType.Num_LTBlank) &&
                Exists(item => item.Type == TypedData.DataType.Data || item.Type == TypedData.DataType.GreaterThan))
            {
                Method = (Method & ~TypedData.GenericMethod.LT) | TypedData.GenericMethod.None;
                Method = (Method & ~TypedData.GenericMethod.GT) | TypedData.GenericMethod.None;
            }
            if (_SpecialRule.ContainsFlag(SpecialRuleType.Num_LTZero) &&
                Exists(item => item.Type == TypedData.DataType.Data || item.Type == TypedData.DataType.GreaterThan))
            {
                Method = (Method & ~TypedData.GenericMethod.LT) | TypedData.GenericMethod.Zero;
                Method = (Method & ~TypedData.GenericMethod.GT) | (TypedData.GenericMethod)TypedData.GTMethod.Value;
            }

            // TNTC items are first replaced by a fixed number when a TNTC rule is set, 20000
            // taking precedence when both are, so they are normalized as numbers.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].IsTNTC())
                {
                    if (_SpecialRule.ContainsFlag(SpecialRuleType.TNTC_20000))
                        this[i] = (new TypedData(20000)).WithSource(this[i].Source);
                    else if (_SpecialRule.ContainsFlag(SpecialRuleType.TNTC_63200))
                        this[i] = (new TypedData(63200)).WithSource(this[i].Source);
                }

                // Preserve skips per-item normalization entirely, though the TNTC replacement
                // above still happens.
                if (Method != TypedData.GenericMethod.Preserve)
                    this[i] = this[i].Normalize(Method).WithSource(this[i].Source);
            }
        }
        
        #endregion

        /// <summary>
        /// Shared by every statistic query, in this order: normalize if needed, run any pending
        /// PostProcess, then recompute only when not Calced. ApplyFunction dirties the array, so
        /// post-processed values are normalized and the statistics recomputed on the next Calc
        /// call.
        /// </summary>
        private void Calc()
        {
            if (!Normalized)
                Normalize(_DataMethod);

            if (PostProcess != null && !string.IsNullOrEmpty(PostProcess.PostProcess))
            {
                ApplyFunction(PostProcess.PostProcess, PostProcess);
                PostProcess = null;
            }

            if (!Calced)
            {
                Calced = true;
                _ResultTypeNumeric = TypedData.ResultType.None;
                _ResultTypeAll = TypedData.ResultType.None;
                _Cnt = TypedData.Blank;
                double tmpCnt = 0.0;
                _Sum = TypedData.Blank;
                double tmpSum = 0.0;
                // Max starts at the lowest and Min at the highest value so the first numeric item
                // replaces both; with no numeric items both are set back to Blank below.
                _Max = TypedData.MinValue;
                _Min = TypedData.MaxValue;
                _SumSq = TypedData.Blank;
                double tmpSumSq = 0.0;
                _GMean = TypedData.Blank;
                _StDev = TypedData.Blank;

                bool overflow = false;
                double GeoMult = 1.0;
                double GeoCount = 0.0;
                // Only numeric items count toward the sums, extremes and geometric product; every
                // item, numeric or not, adds its type to _ResultTypeAll.
                foreach (TypedData td in this)
                {
                    _ResultTypeAll |= td.Type.ToResultType();
                    if (td.IsNumeric())
                    {
                        tmpCnt += 1;
                        _ResultTypeNumeric |= td.Type.ToResultType();
                        if (td > _Max)
                            _Max = td;
                        if (td < _Min)
                            _Min = td;
                        tmpSum += td.Value;
                        tmpSumSq += (td.Value * td.Value);
                        // Geometric mean as a running product. With UseZero any zero or negative
                        // value drives the product to 0; with ZeroAsOne such a value is counted
                        // but not multiplied, acting as 1; otherwise only positive values count.
                        // For 2, 8 and 0 under ZeroAsOne, product 16 and count 3 give 16^(1/3),
                        // about 2.52.
                        if (!overflow)
                        {
                            if (td.Value > 0 || _GMeanType == GMeanType.UseZero)
                            {
                                // The product is checked against Double.MaxValue divided by itself
                                // before multiplying; once it would overflow the product is
                                // abandoned and LMean's log-based mean is used. A zero product
                                // skips the check, avoiding a division by zero.
                                if (GeoMult != 0.0 && td.Value > (Double.MaxValue / GeoMult))
                                    overflow = true;
                                else
                                    GeoMult *= (td.Value > 0) ? td.Value : 0.0;
                            }
                            if (td.Value > 0 || _GMeanType == GMeanType.UseZero || _GMeanType == GMeanType.ZeroAsOne)
                                GeoCount += 1;
                        }
                    }
                }
                // Sum and SumSq are typed from the OR of the numeric item types; with no numeric
                // items they stay Blank while the count becomes 0.
                if (tmpCnt > 0)
                {
                    _Sum = new TypedData(tmpSum, _ResultTypeNumeric.ToDataType(_DataMethod));
                    _SumSq = new TypedData(tmpSumSq, _ResultTypeNumeric.ToDataType(_DataMethod));
                }
                else
                {
                    _Max = TypedData.Blank;
                    _Min = TypedData.Blank;
                }
                _Cnt = new TypedData(tmpCnt);
                // Without overflow, values 2 and 8 give product 16 and count 2, so the mean is
                // 16^(1/2) = 4.
                if (overflow)
                    _GMean = LMean();
                else if (GeoCount > 0)
                    _GMean = new TypedData(Math.Pow(GeoMult, 1 / GeoCount), _ResultTypeNumeric.ToDataType(_DataMethod));
                // Variance is (SumSq - Sum²/n) / (n - k), with k the integer value of _StDevType,
                // and is skipped when n equals k. For 2, 4 and 6: SumSq 56 and Sum²/3 = 48, so k =
                // 1 gives sqrt(8/2) = 2 and k = 0 gives sqrt(8/3), about 1.63.
                if (tmpCnt != (int)_StDevType)
                    _StDev = new TypedData(Math.Sqrt((_SumSq.Value - tmpSum * tmpSum / tmpCnt) / (tmpCnt - (int)_StDevType)), _ResultTypeNumeric.ToDataType(_DataMethod));
            }
        }

        #region Value Queries

        /// <summary>
        /// Each query below recalculates through Calc when the array has changed and otherwise
        /// returns the cached value.
        /// </summary>
        public TypedData Sum()
        {
            Calc();
            return _Sum;
        }

        public TypedData Max()
        {
            Calc();
            return _Max;
        }

        public TypedData Min()
        {
            Calc();
            return _Min;
        }

        public TypedData SumSq()
        {
            Calc();
            return _SumSq;
        }

        public TypedData GMean()
        {
            Calc();
            return _GMean;
        }

        public TypedData StDev()
        {
            Calc();
            return _StDev;
        }

        public TypedData CountNumeric()
        {
            Calc();
            return _Cnt;
        }

        public TypedData.ResultType ResultTypeNumeric()
        {
            Calc();
            return _ResultTypeNumeric;
        }

        public TypedData.ResultType ResultTypeAll()
        {
            Calc();
            return _ResultTypeAll;
        }

        /// <summary>
        /// Adds the Blank flag when the item count differs from the expected count, for example 28
        /// items against a DateRange of 30.
        /// </summary>
        public TypedData.ResultType ResultTypeAll(int DateRange)
        {
            Calc();
            TypedData.ResultType Result = _ResultTypeAll;
            if (DateRange != this.Count)
                Result |= TypedData.ResultType.Blank;
            return Result;
        }

        /// <summary>
        /// TypedData division of the numeric sum by the numeric count, so non-numeric items do not
        /// lower the average.
        /// </summary>
        public TypedData Avg()
        {
            Calc();
            return _Sum / _Cnt;
        }

        /// <summary>
        /// FlowWeightedAvg returns the first item because a Loading disposition with that average
        /// type leaves a single weighted value; types other than the three listed return Blank.
        /// </summary>
        public TypedData Avg(dataFormula.Context.AvgType Type)
        {
            switch (Type)
            {
                case dataFormula.Context.AvgType.Average:
                    return Avg();
                case dataFormula.Context.AvgType.GeoMean:
                    return GMean();
                case dataFormula.Context.AvgType.FlowWeightedAvg:
                    return FirstOrDefault();
                default:
                    return TypedData.Blank;
            }
        }

        /// <summary>
        /// Scales the average to Range periods: three numeric values summing 30 with Range 31 give
        /// 30 × 31 / 3 = 310. No numeric values give Blank.
        /// </summary>
        public TypedData Total(int Range)
        {
            Calc();
            return (_Cnt.Value != 0) ? ((_Sum * Range) / _Cnt.Value) : TypedData.Blank;
        }

        /// <summary>
        /// Geometric mean through logarithms, the exp of the mean of natural logs, used by Calc
        /// when its running product would overflow. Negative numeric items are skipped; 2 and 8
        /// give exp((ln 2 + ln 8) / 2) = 4.
        /// </summary>
        public TypedData LMean()
        {
            Calc();
            if (this.Count > 0)
            {
                double LogMean = 0.0;
                double GeoCount = 0.0;
                foreach (TypedData td in this)
                    if (td.IsNumeric() && td.Value >= 0)
                    {
                        // Under UseZero a zero sets GeoCount to -1, which stops further counting
                        // and makes the result 0; under ZeroAsOne a zero adds no log but is
                        // counted, acting as 1.
                        if (td.Value > 0 || _GMeanType == GMeanType.UseZero)
                        {
                            if (td.Value > 0)
                                LogMean += Math.Log(td.Value);
                            else
                                GeoCount = -1;      // Calculation is not possible (zero value)
                        }

                        if (GeoCount >= 0)
                        {
                            if (td.Value > 0 || _GMeanType == GMeanType.UseZero || _GMeanType == GMeanType.ZeroAsOne)
                                GeoCount += 1;
                        }
                    }
                // An empty list, or one with no qualifying values, falls through to Blank.
                if (GeoCount > 0)
                    return new TypedData(Math.Exp(LogMean / GeoCount), _ResultTypeNumeric.ToDataType(_DataMethod));
                else if (GeoCount < 0)
                    return new TypedData(0.0);
            }
            return TypedData.Blank;
        }

        #region Unofficial

        /// <summary>
        /// Works on a sorted copy of the numeric items and does not call Calc, so it skips the
        /// Normalize step Calc performs. For an even count it averages the two middle values: 1, 3,
        /// 5, 7 give (3 + 5) / 2 = 4, typed from both.
        /// </summary>
        public TypedData Median()
        {
            if (PostProcess != null && !string.IsNullOrEmpty(PostProcess.PostProcess))
            {
                ApplyFunction(PostProcess.PostProcess, PostProcess);
                PostProcess = null;
            }

            TypedDataArray tda = ToArrayNumeric();
            if (tda.Count == 0)
                return TypedData.Blank;
            else
            {
                tda.Sort();
                if (tda.Count % 2 != 0)
                    return tda[tda.Count / 2];
                else
                {
                    TypedData mid = tda[tda.Count / 2];
                    TypedData midLower = tda[(tda.Count / 2) - 1];
                    return new TypedData((mid.Value + midLower.Value) / 2, (mid.Type.ToResultType() | midLower.Type.ToResultType()).ToDataType(_DataMethod));
                }
            }
        }

        public TypedData Percentile(double Percent)
        {
            return Percentile(Percent, 0);
        }

        /// <summary>
        /// Runs any pending PostProcess, then picks from the sorted numeric items. Percent must lie
        /// in (0, 100]; anything else, an empty list or an unknown Type returns Blank.
        /// </summary>
        public TypedData Percentile(double Percent, int Type)
        {
            if (PostProcess != null && !string.IsNullOrEmpty(PostProcess.PostProcess))
            {
                ApplyFunction(PostProcess.PostProcess, PostProcess);
                PostProcess = null;
            }

            // -50 is a request for the median.
            if (Percent == -50)
                return Median();

            TypedDataArray tda = ToArrayNumeric();
            if (tda.Count == 0 || Percent > 100 || Percent <= 0)
                return TypedData.Blank;
            tda.Sort();
            switch (Type)
            {
                // Type 0 is nearest rank, index ceil(P × n / 100) - 1: with n = 10, P = 25 gives
                // ceil(2.5) - 1 = 2, the third smallest, and P = 100 gives the largest.
                case 0:
                    return tda[(int)Math.Ceiling(Percent * tda.Count / 100) - 1];
                // Type 1 interpolates at position (n - 1) × P / 100. For 10, 20, 30, 40, 50 and P
                // = 30, p = 1.2, so the result is 20 + 0.2 × 10 = 22; a whole p returns that item
                // as it is, with its type and source.
                case 1:
                    double p = (tda.Count - 1) * Percent / 100;
                    int i = (int)Math.Floor(p);
                    return (p == i) ? tda[i] : new TypedData(tda[i].Value + (p - i) * (tda[i + 1].Value - tda[i].Value));
            }
            return TypedData.Blank;
        }

        /// <summary>
        /// Positive n counts from the smallest numeric value, negative n from the largest: with
        /// five values n = 1 is the smallest and n = -2 is index 3. Zero or a magnitude beyond the
        /// count returns Blank.
        /// </summary>
        public TypedData Nth(int n)
        {
            if (PostProcess != null && !string.IsNullOrEmpty(PostProcess.PostProcess))
            {
                ApplyFunction(PostProcess.PostProcess, PostProcess);
                PostProcess = null;
            }

            bool direction = true;
            if (n < 0)
            {
                direction = false;
                n = -n;
            }

            TypedDataArray tda = ToArrayNumeric();
            if (tda.Count == 0 || n > tda.Count || n < 1)
                return TypedData.Blank;
            else
            {
                tda.Sort();
                return (direction) ? tda[n - 1] : tda[tda.Count - n];
            }
        }
        #endregion

        #endregion

        #region Array Queries
        /// <summary>
        /// Array with this one's settings holding only the numeric items, in their current order.
        /// </summary>
        public TypedDataArray ToArrayNumeric()
        {
            TypedDataArray newArray = new TypedDataArray(this);
            foreach (TypedData item in this)
                if (item.IsNumeric())
                    newArray.Add(item);
            return newArray;
        }

        /// <summary>
        /// Max and Min keep items above or below Limit; the Exceedance forms keep how far each item
        /// lies past it; the Start forms keep only the first item of each run past it. Non-numeric
        /// items never qualify.
        /// </summary>
        public TypedDataArray ToArrayLimit(TypedData Limit, LimitType Type)
        {
            TypedDataArray newArray = new TypedDataArray(this);

            bool State = false;
            foreach (TypedData item in this)
                switch (Type)
                {
                    case LimitType.Max:
                        if (item.IsNumeric() && item > Limit)
                            newArray.Add(item);
                        break;
                    case LimitType.Min:
                        if (item.IsNumeric() && item < Limit)
                            newArray.Add(item);
                        break;
                    case LimitType.MaxExceedance:
                        if (item.IsNumeric() && item > Limit)
                            newArray.Add(item - Limit);
                        break;
                    case LimitType.MinExceedance:
                        if (item.IsNumeric() && item < Limit)
                            newArray.Add(Limit - item);
                        break;
                    // State records that the previous item was past the limit; any other item,
                    // numeric or not, ends the run. For 5, 12, 15, 8, 13 with Limit 10, MaxStart
                    // keeps 12 and 13. Runs follow the list's current order; the date sort comes
                    // after.
                    case LimitType.MaxStart:
                        if (item.IsNumeric() && item > Limit)
                        {
                            if (!State)
                                newArray.Add(item);
                            State = true;
                        }
                        else
                            State = false;
                        break;
                    case LimitType.MinStart:
                        if (item.IsNumeric() && item < Limit)
                        {
                            if (!State)
                                newArray.Add(item);
                            State = true;
                        }
                        else
                            State = false;
                        break;
                }

            newArray.Sort(new TypedData.CompareByDate());

            return newArray;
        }

        /// <summary>
        /// Numeric items whose timestamp also occurs in tda, keeping only the first item for each
        /// timestamp; every check scans both lists.
        /// </summary>
        public TypedDataArray ToArrayMatched(TypedDataArray tda)
        {
            TypedDataArray newArray = new TypedDataArray(this);

            foreach (TypedData td in this)
                if (td.IsNumeric() && !newArray.Exists(item => item.Source.DateTime == td.Source.DateTime) &&
                    tda.Exists(item => item.Source.DateTime == td.Source.DateTime))
                    newArray.Add(td);

            return newArray;
        }

        /// <summary>
        /// All items of this array, plus a Blank item dated at each timestamp where tda has a
        /// numeric item and this array has none, so ApplyFunction also produces a result for dates
        /// only the other array has.
        /// </summary>
        public TypedDataArray ToArrayMatchedAdd(TypedDataArray tda)
        {
            TypedDataArray newArray = new TypedDataArray(this);
            newArray.AddRange(this);

            foreach (TypedData td in tda)
                if (td.IsNumeric() && !newArray.Exists(item => item.Source.DateTime == td.Source.DateTime))
                {
                    TypedData temp = TypedData.Blank;
                    temp.Source.DateTime = td.Source.DateTime;
                    newArray.Add(temp);
                }

            return newArray;
        }
        #endregion

        #region Variant Constructors
        /// <summary>
        /// Multiplier scales the values and then, for SevenDay and FourDay range types, summarizes
        /// them. Loading multiplies by the associated parameter and summarizes the same way, except
        /// under FlowWeightedAvg, where ApplyLoadings has already reduced the array to one value.
        /// SevenDay and FourDay dispositions summarize directly; others leave the items as they
        /// are.
        /// </summary>
        public void ApplyDisposition(dataFormula.Context Context)
        {
            switch (Context.Disposition)
            {
                case dataFormula.Context.DispositionType.Multiplier:
                    ApplyFlow(Context);
                    switch (Context.DataRangeType)
                    {
                        case dataFormula.Context.RangeType.SevenDay:
                            this.ApplySevenDay(Context);
                            break;
                        case dataFormula.Context.RangeType.FourDay:
                            this.ApplyFourDay(Context);
                            break;
                    }
                    break;
                case dataFormula.Context.DispositionType.Loading:
                    ApplyLoadings(Context);
                    if (Context.DataAvgType == dataFormula.Context.AvgType.FlowWeightedAvg)
                        break;
                    switch (Context.DataRangeType)
                    {
                        case dataFormula.Context.RangeType.SevenDay:
                            this.ApplySevenDay(Context);
                            break;
                        case dataFormula.Context.RangeType.FourDay:
                            this.ApplyFourDay(Context);
                            break;
                    } 
                    break;
                case dataFormula.Context.DispositionType.SevenDay:
                    this.ApplySevenDay(Context);
                    break;
                case dataFormula.Context.DispositionType.FourDay:
                    this.ApplyFourDay(Context);
                    break;
            }
        }

        /// <summary>
        /// Multiplies every item by the context's Multiplier; WithSource puts the item's source
        /// back on the product.
        /// </summary>
        private void ApplyFlow(dataFormula.Context Context)
        {
            Dirty();
            for (int i = 0; i < Count; i++)
                this[i] = (this[i] * Context.Multiplier).WithSource(this[i].Source);
        }

        /// <summary>
        /// Looks up the associated parameter's value at each item's timestamp and multiplies by it.
        /// Items lacking a date, a matching row, or a non-blank value on either side become Blank.
        /// </summary>
        private void ApplyLoadings(dataFormula.Context Context)
        {
            Dirty();
            TypedDataArray FlowArray = null;
            if (Context.DataAvgType == dataFormula.Context.AvgType.FlowWeightedAvg)
                FlowArray = new TypedDataArray(this);

            DataTable dt = null;
            // Prefix of every batch query, ending in an open IN list of timestamps; FacilitySql is
            // called here with a null connection.
            string Parameter = dataFacility.FacilitySql(@"SELECT Value, Type, DateTime FROM ""{0}Data"" WHERE LocName = '" + StringEx.SqlSafe(Context.AssociatedContext.LocName) + "' AND ParName = '" + StringEx.SqlSafe(Context.AssociatedContext.ParName) + @"' AND DateTime IN (", Context.AssociatedContext.FacName, null);

            string sqlBatchKey = null;
            List<string> sqlBatchQueries = new List<string>();
            foreach (TypedData td in this)
                if (td.Source.HasDateTime)
                {
                    if (string.IsNullOrEmpty(sqlBatchKey))
                        sqlBatchKey = Parameter;
                    else
                        sqlBatchKey += ",";
                    sqlBatchKey += "'" + DateTimeEx.ToYYYYMMDDHHMM(td.Source.DateTime) + "'";
                    // A batch closes once its text passes 10240 characters, and the next dated
                    // item starts a new one, which keeps each query's length bounded.
                    if (sqlBatchKey.Length > 10240)
                    {
                        sqlBatchKey += ")";
                        sqlBatchQueries.Add(sqlBatchKey);
                        sqlBatchKey = null;
                    }
                }

            if (!string.IsNullOrEmpty(sqlBatchKey))
            {
                sqlBatchKey += ")";
                sqlBatchQueries.Add(sqlBatchKey);
                sqlBatchKey = null;

                // The collected batches are read inside the block that closes the last open batch,
                // on one connection, and merged into one table.
                using (Sql Sql = new Sql())
                    if (Sql != null && Sql.ConnectionOpen)
                    {
                        foreach (string query in sqlBatchQueries)
                        {
                            if (dt == null)
                                dt = Sql.ReadDataTable(query);
                            else
                                dt.Merge(Sql.ReadDataTable(query));
                        }
                    }
            }

            if (dt != null)
            {
                // DateTime as primary key lets Rows.Find locate the row for each item's timestamp
                // string directly.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["DateTime"] };
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Source.HasDateTime)
                    {
                        DataRow dr = dt.Rows.Find(DateTimeEx.ToYYYYMMDDHHMM(this[i].Source.DateTime));
                        if (dr != null)
                        {
                            // The associated value is normalized with the associated context's
                            // method before it is used.
                            TypedData TD = (new TypedData(dr["Value"], dr["Type"])).Normalize(Context.AssociatedContext.DataMethod);
                            if (!TD.IsBlank() && !this[i].IsBlank())
                            {
                                // Under FlowWeightedAvg each item becomes value × flow and the
                                // flow is kept in FlowArray; otherwise the product is scaled by
                                // 8.34 and by both contexts' multipliers.
                                if (Context.DataAvgType == dataFormula.Context.AvgType.FlowWeightedAvg)
                                {
                                    TypedData temp = TD * this[i];
                                    temp.SetSource(this[i].Source);
                                    this[i] = temp;

                                    if (!this[i].IsBlank())
                                        FlowArray.Add(TD);
                                }
                                else
                                {
                                    TypedData temp = TD * this[i] * 8.34 * Context.AssociatedContext.Multiplier * Context.Multiplier;
                                    temp.SetSource(this[i].Source);
                                    this[i] = temp;
                                }
                            }
                            else
                                this[i] = TypedData.Blank;
                        }
                        else
                            this[i] = TypedData.Blank;
                    }
                    else
                        this[i] = TypedData.Blank;
                }

                // Collapses the array to one value, the sum of products over the sum of flows:
                // values 10 and 20 with flows 1 and 3 give (10 + 60) / 4 = 17.5, carrying the
                // context's data source.
                if (Context.DataAvgType == dataFormula.Context.AvgType.FlowWeightedAvg)
                {
                    TypedData temp = Sum() / FlowArray.Sum();
                    temp.SetSource(Context.DataSource);
                    Clear();
                    Add(temp);
                }
            }
        }

        /// <summary>
        /// Period lengths used by ApplyPeriodCount, from one day to one year.
        /// </summary>
        public enum PeriodCountType
        {
            Unknown = 0,
            Daily = 1,
            Weekly = 2,
            Monthly = 3,
            Quarterly = 4,
            SemiAnnually = 5,
            Annually = 6,
        }

        /// <summary>
        /// Replaces the items by one count per period, each dated at its period start. Each count
        /// comes from filtering this array through a copy of the context with the period's bounds
        /// and no disposition.
        /// </summary>
        public void ApplyPeriodCount(dataFormula.Context Context, PeriodCountType Type)
        {
            Dirty();
            TypedDataArray tda = new TypedDataArray(this);

            DateTime DateTime = Context.DateTime;
            DateTime nextDateTime = default(DateTime);

            // Rolling seven-day windows, one starting each day, while the window end stays within
            // PriorTo. This path counts every item in the window with Count(), numeric or not,
            // where the general loop below uses CountNumeric.
            if (Type == PeriodCountType.Weekly && Context.Flags == dataFormula.Context.VariationFlags.UniqueSevenDays)
            {
                nextDateTime = DateTime.AddDays(7);
                do
                {
                    dataFormula.Context cSevenDay = new dataFormula.Context(Context);

                    cSevenDay.DateTime = DateTime;
                    cSevenDay.PriorTo = nextDateTime;
                    cSevenDay.Disposition = dataFormula.Context.DispositionType.None;
                    bool validData = true;

                    // Under the Calendar rule a window that neither starts at the range start nor
                    // ends at the range end is kept only when a numeric item sits on the day
                    // before it starts or on its last day; a window starting on day 5 needs one on
                    // day 4 or day 11.
                    if (Context.MonthRule == DateTimeEx.MonthRule.Calendar &&
                        Context.Flags == dataFormula.Context.VariationFlags.UniqueSevenDays &&
                        cSevenDay.DateTime != Context.DateTime && cSevenDay.PriorTo != Context.PriorTo)
                    {
                        TypedData prior = this.Find(item => item.Source.DateTime == cSevenDay.DateTime.AddDays(-1));
                        if (prior == null || !prior.IsNumeric())
                        {
                            TypedData prior2 = this.Find(item => item.Source.DateTime == cSevenDay.PriorTo.AddDays(-1));
                            if (prior2 == null || !prior2.IsNumeric())
                                validData = false;
                        }    
                    }

                    if (validData)
                    {
                        TypedDataArray tdaDaily = new TypedDataArray(this, cSevenDay);
                        TypedData Result = TypedData.Blank;
                        Result = new TypedData(tdaDaily.Count());
                        Result.SetSource(null, null, null, cSevenDay.DateTime);
                        tda.Add(Result);
                    }

                    DateTime = DateTime.AddDays(1);
                    nextDateTime = DateTime.AddDays(7);
                } while (nextDateTime <= Context.PriorTo);

                Clear();
                AddRange(tda);
                return;
            }

            // General loop: compute the period end, stop once it would pass PriorTo, count, then
            // advance. A partial final period is never counted, so a range from the first of one
            // month to the first of the month three months later gives three monthly counts.
            while (true)
            {
                switch (Type)
                {
                    case PeriodCountType.Daily:
                        nextDateTime = DateTime.AddDays(1);break;
                    case PeriodCountType.Weekly:
                        switch (Context.MonthRule)
	                    {
		                    case DateTimeEx.MonthRule.Calendar: nextDateTime = DateTime.AddDays(7); break;
                            case DateTimeEx.MonthRule.Saturday: nextDateTime = DateTime.AddDays(7); break;
                            case DateTimeEx.MonthRule.Wednesday: nextDateTime = DateTime.AddDays(7); break;
                            case DateTimeEx.MonthRule.FirstOfMonthFourWeek:
                                nextDateTime = DateTime.AddDays(7);
                                break;
                            case DateTimeEx.MonthRule.FirstOfMonthWholeMonth:
                                // A week starting on the 22nd runs to the first of the next month,
                                // so the last week takes in the month's remaining days.
                                if (DateTime.Day == 22)
                                    nextDateTime = DateTimeEx.FirstOfMonth(DateTime).AddMonths(1);
                                else
                                    nextDateTime = DateTime.AddDays(7);
                                break;
                            case DateTimeEx.MonthRule.FullWeek:
                                nextDateTime = DateTime.AddDays(7); break;
	                    }
                        break;
                    case PeriodCountType.Monthly:
                        nextDateTime = DateTime.AddMonths(1);
                        break;
                    case PeriodCountType.Quarterly:
                        nextDateTime = DateTime.AddMonths(3);
                        break;
                    case PeriodCountType.SemiAnnually:
                        nextDateTime = DateTime.AddMonths(6);
                        break;
                    case PeriodCountType.Annually:
                        nextDateTime = DateTime.AddYears(1);
                        break;
                }
                if (nextDateTime > Context.PriorTo)
                    break;

                dataFormula.Context cSevenDay = new dataFormula.Context(Context);

                cSevenDay.DateTime = DateTime;
                cSevenDay.PriorTo = nextDateTime;
                cSevenDay.Disposition = dataFormula.Context.DispositionType.None;

                tda.Add(new TypedDataArray(this, cSevenDay).CountNumeric().WithSource(new TypedData.DataSource(null, null, null, cSevenDay.DateTime)));

                // The advance can differ from the period length: Calendar weeks move one day,
                // giving overlapping windows, while the other weekly rules jump to the period end
                // or restart by month.
                switch (Type)
                {
                    case PeriodCountType.Daily:
                        DateTime = DateTime.AddDays(1); break;
                    case PeriodCountType.Weekly:
                        switch (Context.MonthRule)
                        {
                            case DateTimeEx.MonthRule.Calendar: DateTime = DateTime.AddDays(1); break;
                            case DateTimeEx.MonthRule.Saturday: DateTime = nextDateTime; break;
                            case DateTimeEx.MonthRule.Wednesday: DateTime = nextDateTime; break;
                            // When the week just counted ends after the 22nd, the next period
                            // restarts on the first of the following month.
                            case DateTimeEx.MonthRule.FirstOfMonthFourWeek:
                                if (nextDateTime.Day > 22)
                                    DateTime = DateTimeEx.FirstOfMonth(DateTime).AddMonths(1);
                                else
                                    DateTime = nextDateTime;
                                break;
                            case DateTimeEx.MonthRule.FirstOfMonthWholeMonth:
                                if (nextDateTime.Day > 22)
                                    DateTime = DateTimeEx.FirstOfMonth(DateTime).AddMonths(1);
                                else
                                    DateTime = nextDateTime;
                                break;
                            // When the week end passes DateTimeEx.LastOfMonth under the rule, the
                            // next start is DateTimeEx.FirstOfMonth under the rule for the date 15
                            // days after the first of the next month.
                            case DateTimeEx.MonthRule.FullWeek:
                                if (nextDateTime > DateTimeEx.LastOfMonth(DateTime, Context.MonthRule))
                                {
                                    DateTime nextDate = DateTimeEx.FirstOfMonth(DateTime);
                                    nextDate = nextDate.AddMonths(1);
                                    DateTime = DateTimeEx.FirstOfMonth(nextDate.AddDays(15), Context.MonthRule);
                                }
                                else
                                    DateTime = nextDateTime;
                                break;
                        }
                        break;
                    case PeriodCountType.Monthly:
                        DateTime = DateTime.AddMonths(1);
                        break;
                    case PeriodCountType.Quarterly:
                        DateTime = DateTime.AddMonths(3);
                        break;
                    case PeriodCountType.SemiAnnually:
                        DateTime = DateTime.AddMonths(6);
                        break;
                    case PeriodCountType.Annually:
                        DateTime = DateTime.AddYears(1);
                        break;
                }
            }

            Clear();
            AddRange(tda);
        }

        /// <summary>
        /// Replaces the items by one summary per seven-day window, dated at the window start, using
        /// the same advance rules as the weekly counts. The loop tests its end at the bottom, so
        /// the first window is summarized even when the range is shorter than seven days.
        /// </summary>
        private void ApplySevenDay(dataFormula.Context Context)
        {
            Dirty();
            TypedDataArray tda = new TypedDataArray(this);

            DateTime DateTime = Context.DateTime;
            DateTime nextDateTime = DateTime.AddDays(7);

            do
            {
                dataFormula.Context cSevenDay = new dataFormula.Context(Context);
                cSevenDay.DateTime = DateTime;
                cSevenDay.PriorTo = nextDateTime;
                cSevenDay.Disposition = dataFormula.Context.DispositionType.None;

                bool validData = true;

                // Same check as in ApplyPeriodCount: under Calendar with UniqueSevenDays, inner
                // windows need a numeric item the day before they start or on their last day.
                if (Context.MonthRule == DateTimeEx.MonthRule.Calendar && 
                    Context.Flags == dataFormula.Context.VariationFlags.UniqueSevenDays &&
                    cSevenDay.DateTime != Context.DateTime && cSevenDay.PriorTo != Context.PriorTo)
                {
                    TypedData prior = this.Find(item => item.Source.DateTime == cSevenDay.DateTime.AddDays(-1));
                    if (prior == null || !prior.IsNumeric())
                    {
                        TypedData prior2 = this.Find(item => item.Source.DateTime == cSevenDay.PriorTo.AddDays(-1));
                        if (prior2 == null || !prior2.IsNumeric())
                            validData = false;
                    }
                }

                if (validData)
                {
                    TypedDataArray tdaSevenDay = new TypedDataArray(this, cSevenDay);
                    // TNTC presence is noted before averaging, since Avg and GMean run Normalize
                    // on the window copy, which can replace TNTC items.
                    bool IsTNTC = tdaSevenDay.Any(x => x.IsTNTC());
                    TypedData Result = TypedData.Blank;

                    switch (Context.DataAvgType)
                    {
                        case dataFormula.Context.AvgType.Average:
                            Result = tdaSevenDay.Avg();
                            break;
                        case dataFormula.Context.AvgType.GeoMean:
                            Result = tdaSevenDay.GMean();
                            break;
                        // Builds an associated context for the window with the outer associated
                        // parameter name and applies a Loading disposition, which reduces the
                        // window to its single weighted value.
                        case dataFormula.Context.AvgType.FlowWeightedAvg:
                            cSevenDay.AssociatedContext = new dataFormula.Context(cSevenDay);
                            cSevenDay.AssociatedContext.ParName = Context.AssociatedContext.ParName;
                            cSevenDay.Disposition = dataFormula.Context.DispositionType.Loading;
                            tdaSevenDay.ApplyDisposition(cSevenDay);
                            Result = tdaSevenDay.FirstOrDefault();
                            break;
                    }
                    // A TNTC entry marks the whole window: a blank result becomes TNTC, otherwise
                    // the value is kept and GreaterThan is added to its type.
                    if (IsTNTC)
                        Result = Result.IsBlank() ? TypedData.TNTC : new TypedData(Result.Value, (Result.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());  // TNTC entry in 7-day period
                    Result.SetSource(null, null, null, cSevenDay.DateTime);
                    tda.Add(Result);
                }

                // Calendar slides one day; Saturday and Wednesday move a whole week; the
                // FirstOfMonth rules restart on the first of the next month once the window ends
                // after the 22nd, and WholeMonth stretches a week starting on the 22nd to the
                // month end.
                switch (Context.MonthRule)
                {
                    case DateTimeEx.MonthRule.Calendar:
                        DateTime = DateTime.AddDays(1);
                        nextDateTime = DateTime.AddDays(7);
                        break;
                    case DateTimeEx.MonthRule.Saturday:
                    case DateTimeEx.MonthRule.Wednesday:
                        DateTime = nextDateTime;
                        nextDateTime = DateTime.AddDays(7);
                        break;
                    case DateTimeEx.MonthRule.FirstOfMonthFourWeek:
                        if (nextDateTime.Day > 22)
                            DateTime = DateTimeEx.FirstOfMonth(DateTime).AddMonths(1);
                        else
                            DateTime = nextDateTime;
                        nextDateTime = DateTime.AddDays(7);
                        break;
                    case DateTimeEx.MonthRule.FirstOfMonthWholeMonth:
                        if (nextDateTime.Day > 22)
                            DateTime = DateTimeEx.FirstOfMonth(DateTime).AddMonths(1);
                        else
                            DateTime = nextDateTime;
                        if (DateTime.Day == 22)
                            nextDateTime = DateTimeEx.FirstOfMonth(DateTime).AddMonths(1);
                        else
                            nextDateTime = DateTime.AddDays(7);
                        break;
                    case DateTimeEx.MonthRule.FullWeek:
                        if (nextDateTime > DateTimeEx.LastOfMonth(DateTime, Context.MonthRule))
                        {
                            DateTime nextDate = DateTimeEx.FirstOfMonth(DateTime);
                            nextDate = nextDate.AddMonths(1);
                            DateTime = DateTimeEx.FirstOfMonth(nextDate.AddDays(15), Context.MonthRule);
                        }
                        else
                            DateTime = nextDateTime;
                        nextDateTime = DateTime.AddDays(7);
                        break;
                }
            } while (nextDateTime <= Context.PriorTo);

            Clear();
            this.AddRange(tda);
        }

        /// <summary>
        /// Replaces the items by one summary per block of four consecutive numeric values in date
        /// order, dated at the block's fourth value. Values left over after the last full block
        /// give nothing: ten values with none carried form blocks 0-3 and 4-7.
        /// </summary>
        private void ApplyFourDay(dataFormula.Context Context)
        {
            Dirty();
            TypedDataArray tda = new TypedDataArray(this);

            TypedDataArray Weekday = ToArrayNumeric();
            Weekday.Sort(new TypedData.CompareByDate());

            using (Sql Sql = new Sql())
                if (Sql != null && Sql.ConnectionOpen)
                {
                    // Counts daily rows of the listed types before the range start so blocks line
                    // up with those formed from earlier data. When that count is not a multiple of
                    // four, the last count mod 4 earlier rows are inserted at the front: 10
                    // earlier rows carry 2. A ReadInt result of Int32.MinValue is treated as 0.
                    int Rem = 0;
                    Rem = Sql.ReadInt(dataFacility.FacilitySql(@"SELECT COUNT(*) FROM ""{0}Data"" WHERE LocName = '" + StringEx.SqlSafe(Context.LocName) + @"' AND ParName = '" + StringEx.SqlSafe(Context.ParName) + @"' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime) + "'", Context.FacName, Sql));
                    if (Rem == Int32.MinValue)
                        Rem = 0;
                    if (Rem % 4 != 0)
                    {
                        DataTable dt = Sql.ReadDataTable(dataFacility.FacilitySql("SELECT TOP " + (Rem % 4).ToString() + " Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + StringEx.SqlSafe(Context.LocName) + "' AND ParName = '" + StringEx.SqlSafe(Context.ParName) + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime) + "' ORDER BY DateTime DESC", Context.FacName, Sql));
                        if (dt != null)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                TypedData td = new TypedData(dr["Value"], dr["Type"]);
                                td.SetSource(Context.FacName, Context.LocName, Context.ParName, StringEx.ToDateTime(dr["DateTime"] as string));
                                Weekday.Insert(dt.Rows.IndexOf(dr), td);
                            }
                        }
                    }
                }

            // i steps by four and the loop runs only while four items remain from i.
            for (int i = 0; i <= Weekday.Count - 4; i += 4)
            {
                TypedDataArray tdaWeekly = new TypedDataArray(Weekday);
                tdaWeekly.AddRange(Weekday.GetRange(i, 4));
                TypedData Result = TypedData.Blank;
                switch (Context.DataAvgType)
                {
                    case dataFormula.Context.AvgType.Average:
                        Result = tdaWeekly.Avg();
                        break;
                    case dataFormula.Context.AvgType.GeoMean:
                        Result = tdaWeekly.GMean();
                        break;
                    case dataFormula.Context.AvgType.FlowWeightedAvg:
                        // The flow-weighted block spans from the first value's date to the day
                        // after the fourth and applies a Loading disposition to it.
                        dataFormula.Context cFourDay = new dataFormula.Context(Context);
                        cFourDay.DateTime = tdaWeekly[0].Source.DateTime;
                        cFourDay.PriorTo = tdaWeekly[3].Source.DateTime.AddDays(1);
                        cFourDay.Disposition = dataFormula.Context.DispositionType.None;
                        cFourDay.AssociatedContext = new dataFormula.Context(cFourDay);
                        cFourDay.AssociatedContext.ParName = Context.AssociatedContext.ParName;
                        cFourDay.Disposition = dataFormula.Context.DispositionType.Loading;
                        tdaWeekly.ApplyDisposition(cFourDay);
                        Result = tdaWeekly.FirstOrDefault();
                        break;
                }
                Result.SetSource(null, null, null, tdaWeekly[3].Source.DateTime);
                tda.Add(Result);
            }
            Clear();
            AddRange(tda);
        }

        /// <summary>
        /// Multiplies each item by the item of tda with the same timestamp; unmatched items stay as
        /// they are. SingleOrDefault throws when tda holds more than one item at that timestamp.
        /// </summary>
        public void ApplyProducts(TypedDataArray tda)
        {
            Dirty();
            int i = 0;
            while (i < this.Count)
            {
                TypedData other = tda.SingleOrDefault(item => item.Source.DateTime == this[i].Source.DateTime);
                if (other != null)
                    this[i] = this[i] * other;
                i++;
            }
        }

        /// <summary>
        /// Replaces each item by -log10(td / TD) / dLogSize, with TD the item of tda at the same
        /// timestamp; items without a match or with either value not positive are dropped. For 100
        /// against 1000 with dLogSize 0.5, log10(0.1) = -1 gives 2. A dLogSize equal to
        /// TypedData.Blank's value empties the array.
        /// </summary>
        public void ApplyParticlePowers(TypedDataArray tda, double dLogSize)
        {
            Dirty();
            TypedDataArray newTda = new TypedDataArray(this);
            if (dLogSize != TypedData.Blank.Value)
            {

                foreach (var td in this)
                {
                    TypedData TD = tda.FirstOrDefault(item => item.Source.DateTime == td.Source.DateTime);
                    if (TD != null && td.Value > 0 && TD.Value > 0)
                    {
                        newTda.Add(new TypedData(-Math.Log10(td.Value / TD.Value) / dLogSize).WithSource(td.Source));
                    }
                }
            }

            Clear();
            AddRange(newTda);
        }

        /// <summary>
        /// Fills each missing day with the last value seen, aiming at one entry per day of the
        /// range. The list is sorted by date in place first because the gap count relies on
        /// ascending dates.
        /// </summary>
        public void ApplyPersistent(dataFormula.Context Context)
        {
            Dirty();
            TypedDataArray newTda = new TypedDataArray(this);
            this.Sort(new TypedData.CompareByDate());
            TypedData lastTD = TypedData.Blank;

            // When the first item is dated after the range start, the last daily value stored
            // before the range is read to seed the fill.
            if (Count > 0 && !this[0].IsBlank() && this[0].Source.DateTime > Context.DateTime)
                using (Sql Sql = new Sql())
                    if (Sql != null && Sql.ConnectionOpen)
                    {
                        DataTable dt = Sql.ReadDataTable(dataFacility.FacilitySql("SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + StringEx.SqlSafe(Context.LocName) + "' AND ParName = '" + StringEx.SqlSafe(Context.ParName) + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime) + "' ORDER BY DateTime DESC", Context.FacName, Sql));
                        if (dt != null && dt.Rows.Count == 1)
                        {
                            lastTD = new TypedData(dt.Rows[0]["Value"], dt.Rows[0]["Type"]);
                            lastTD.SetSource(Context.FacName, Context.LocName, Context.ParName, StringEx.ToDateTime(dt.Rows[0]["DateTime"] as string));
                        }
                    }

            // Anchors the fill on the day before the range. With the first item two days after the
            // start the gap is three days, so two copies of the seed are added, dated at the start
            // and the day after; without a stored seed these copies are Blank.
            lastTD.Source.DateTime = Context.DateTime.AddDays(-1);
            foreach (TypedData td in this)
            {
                if (td.Source.HasDateTime)
                {
                    int DayCount;
                    for (DayCount = (int)(td.Source.DateTime - lastTD.Source.DateTime).Days; DayCount > 1; DayCount--)
                    {
                        lastTD.Source.DateTime = lastTD.Source.DateTime.AddDays(1);
                        newTda.Add(lastTD);
                    }
                    newTda.Add(td);
                    lastTD = td;
                }
            }

            // Pads the tail with the last value until the entry count reaches the range's length
            // in days; a 30-day range holding 27 entries gets three more.
            for (int temp = newTda.Count; temp < (Context.PriorTo - Context.DateTime).Days; temp++)
            {
                lastTD.Source.DateTime = lastTD.Source.DateTime.AddDays(1);
                newTda.Add(lastTD);
            }

            Clear();
            AddRange(newTda);
        }

        /// <summary>
        /// Discards the current items and reads each whole month from DateTime afresh through the
        /// Range.Unknown loader without normalizing, summarizing each month by DataAvgType into one
        /// value dated at the month start. A month that would end after PriorTo is not read.
        /// </summary>
        public void ApplyMultiMonth(dataFormula.Context Context, int NMonthAvg)
        {
            Dirty();

            // Only Loading and Multiplier dispositions reach the monthly loads; any other becomes
            // None, so no seven-day or four-day summarizing happens inside a month.
            dataFormula.Context.DispositionType DataDisposition = (Context.Disposition == dataFormula.Context.DispositionType.Loading || Context.Disposition == dataFormula.Context.DispositionType.Multiplier) ? Context.Disposition : dataFormula.Context.DispositionType.None;

            TypedDataArray newArray = new TypedDataArray(this);
            DateTime dtBegin = Context.DateTime;
            DateTime dtEnd;
            while (true)
            {
                dtEnd = dtBegin.AddMonths(1);
                if (dtEnd > Context.PriorTo)
                    break;

                dataFormula.Context iContext = new dataFormula.Context(Context);
                iContext.DateTime = dtBegin;
                iContext.PriorTo = dtEnd;
                iContext.Disposition = DataDisposition;

                TypedDataArray tda = new TypedDataArray(dataData.Range.Unknown, iContext, false, true);
                TypedData result = TypedData.Blank;
                switch (Context.DataAvgType)
                {
                    case dataFormula.Context.AvgType.Average:
                        result = tda.Avg();
                        break;
                    case dataFormula.Context.AvgType.GeoMean:
                        result = tda.GMean();
                        break;
                    case dataFormula.Context.AvgType.FlowWeightedAvg:
                        iContext.AssociatedContext = new dataFormula.Context(iContext);
                        iContext.AssociatedContext.ParName = Context.AssociatedContext.ParName;
                        iContext.Disposition = dataFormula.Context.DispositionType.Loading;
                        tda.ApplyDisposition(iContext);
                        result = tda.FirstOrDefault();
                        break;
                    // Total scales the month's average to its number of days; TotalCount scales it
                    // to the count of numeric values the associated context has in the same month,
                    // or gives Blank when there is no associated context with HasLP.
                    case dataFormula.Context.AvgType.Total:
                        result = tda.Total((int)(iContext.PriorTo - iContext.DateTime).Days);
                        break;
                    case dataFormula.Context.AvgType.TotalCount:
                        if (Context.AssociatedContext != null && Context.AssociatedContext.DataSource.HasLP)
                        {
                            dataFormula.Context lpContext = new dataFormula.Context(Context.AssociatedContext);
                            lpContext.DateTime = iContext.DateTime;
                            lpContext.PriorTo = iContext.PriorTo;
                            lpContext.Disposition = dataFormula.Context.DispositionType.None;
                            int LPCountMonth = (new TypedDataArray(dataData.Range.Unknown, lpContext, false, false)).CountNumeric().ToInt32();
                            result = tda.Total(LPCountMonth);
                        }
                        else
                            result = TypedData.Blank;
                        break;
                }
                result.SetSource(null, null, null, iContext.DateTime);
                newArray.Add(result);

                dtBegin = dtEnd;
            }

            // With NMonthAvg above 1 the monthly values become rolling averages of that many
            // consecutive months: 12 months with NMonthAvg 3 give 10 averages.
            if (NMonthAvg > 1)
            {
                TypedDataArray monthTda = new TypedDataArray(newArray);
                for (int i = 0; i <= newArray.Count - NMonthAvg; i++)
                {
                    TypedDataArray tda = new TypedDataArray(newArray);
                    tda.AddRange(newArray.GetRange(i, NMonthAvg));
                    monthTda.Add(tda.Avg());
                }

                Clear();
                AddRange(monthTda);
            }
            else
            {
                Clear();
                AddRange(newArray);
            }
        }
        #endregion

        #region Variants
        /// <summary>
        /// Combines each item with an operand and replaces the items with the results. A
        /// TypedDataArray operand is matched by timestamp, with placeholders for dates only it has;
        /// a single TypedData is the operand for every item; anything else, or no match, yields
        /// Blank as operand.
        /// </summary>
        public void ApplyFunction(object SourceObject, FuncType Type)
        {
            Dirty();
            TypedDataArray tda;

            if (SourceObject is TypedDataArray)
                tda = ToArrayMatchedAdd((TypedDataArray)SourceObject);
            else
                tda = Clone();

            TypedData otherTD = null;
            if (SourceObject is TypedData)
                otherTD = (TypedData)SourceObject;

            int i = 0;
            while (i < tda.Count)
            {
                if (SourceObject is TypedDataArray)
                    otherTD = ((TypedDataArray)SourceObject).FirstOrDefault(item => item.Source.DateTime == tda[i].Source.DateTime);
                if (otherTD == null)
                    otherTD = TypedData.Blank;
                switch (Type)
                {
                    case FuncType.Add: tda[i] = tda[i] + otherTD; break;
                    case FuncType.Sub: tda[i] = tda[i] - otherTD; break;
                    case FuncType.Mul: tda[i] = tda[i] * otherTD; break;
                    case FuncType.Div: tda[i] = tda[i] / otherTD; break;
                    // Max and Min take a new TypedData from the operand but keep the item's
                    // source; MaxLimit and MinLimit blank items past a non-blank limit, and a
                    // blank limit has no effect.
                    case FuncType.Max: if (otherTD > tda[i]) tda[i] = (new TypedData(otherTD)).WithSource(tda[i].Source); break;
                    case FuncType.Min: if (otherTD < tda[i]) tda[i] = (new TypedData(otherTD)).WithSource(tda[i].Source); break;
                    case FuncType.Avg: tda[i] = (tda[i] + otherTD) / 2; break;
                    case FuncType.MaxLimit: if (!otherTD.IsBlank() && tda[i] > otherTD) tda[i] = TypedData.Blank.WithSource(tda[i].Source); break;
                    case FuncType.MinLimit: if (!otherTD.IsBlank() && tda[i] < otherTD) tda[i] = TypedData.Blank.WithSource(tda[i].Source); break;
                    case FuncType.Replace: tda[i] = (new TypedData(otherTD)).WithSource(tda[i].Source); break;
                }
                i++;
            }
            Clear();
            AddRange(tda);
        }

        /// <summary>
        /// Same operand rules as above, with a caller-supplied function that receives the item
        /// first and the operand second.
        /// </summary>
        public void ApplyFunction(object SourceObject, Func<TypedData, TypedData, TypedData> Fn)
        {
            Dirty();
            TypedDataArray tda;

            if (SourceObject is TypedDataArray)
                tda = ToArrayMatchedAdd((TypedDataArray)SourceObject);
            else
                tda = Clone();

            TypedData otherTD = null;
            if (SourceObject is TypedData)
                otherTD = (TypedData)SourceObject;

            int i = 0;
            while (i < tda.Count)
            {
                if (SourceObject is TypedDataArray)
                    otherTD = ((TypedDataArray)SourceObject).FirstOrDefault(item => item.Source.DateTime == tda[i].Source.DateTime);
                if (otherTD == null)
                    otherTD = TypedData.Blank;
                tda[i] = Fn(tda[i], otherTD);
                i++;
            }
            Clear();
            AddRange(tda);
        }        

        /// <summary>
        /// Evaluates the formula once per item with every .. replaced by VAL of the item's text: an
        /// item whose text is 5 turns ..*2 into VAL(5)*2. Each evaluation uses a copy of the
        /// context with PostProcess cleared, so the post-process is not triggered again from
        /// inside.
        /// </summary>
        public void ApplyFunction(string Parameters, dataFormula.Context Context)
        {
            Dirty();
            TypedDataArray tda = Clone();
            for (int i = 0; i < Count; i++)
            {
                dataFormula.Context evalContext = new dataFormula.Context(Context);
                evalContext.PostProcess = null;
                tda[i] = dataFormula.GetValue(Parameters.Replace("..", "VAL(" + tda[i].ToString() + ")"), evalContext);
            }
            Clear();
            AddRange(tda);
        }

        /// <summary>
        /// Operations selected in ApplyFunction(object, FuncType).
        /// </summary>
        public enum FuncType
        {
            Add,
            Sub,
            Mul,
            Div,
            Max,
            Min,
            Avg,
            MaxLimit,
            MinLimit,
            Replace
        }
        #endregion

        #region Operations

        /// <summary>
        /// Turns consecutive readings into dataFormula.MeterReading results, one per reading: the
        /// first is paired with Previous, each other with the reading before it. Pairs use the
        /// original readings, not earlier results.
        /// </summary>
        public void ApplyMeter(TypedData Previous, TypedData Limit, TypedData Multiplier)
        {
            Dirty();

            TypedDataArray tda = new TypedDataArray(this);
            for (int i = 0; i < Count; i++)
                if (i == 0)
                    tda.Add(dataFormula.MeterReading(Previous, this[i], Limit, Multiplier));
                else
                    tda.Add(dataFormula.MeterReading(this[i - 1], this[i], Limit, Multiplier));
            Clear();
            AddRange(tda);
        }

        #endregion

        #region Special Rule
        /// <summary>
        /// Bit values combined in _SpecialRule and tested through ContainsFlag in Normalize: the
        /// TNTC rules replace TNTC items by a number, and the Num and GT rules rewrite the LT and
        /// GT parts of the method.
        /// </summary>
        public enum SpecialRuleType
        {
            None = 0,
            TNTC_63200 = 0x1,
            TNTC_20000 = 0x2,
            GT_LTValue = 0x4,
            Num_LTHalf = 0x8,
            Num_LTBlank = 0x10,
            Num_LTZero = 0x20,
            VAQL = 0x40,
        }

        [Flags]
        public enum StateRule
        {
            None = 0,
            NJ_LTHalf = 0x1,
            VA_QL = 0x2,
            IN_TNTC = 0x3,
            FL_TNTC = 0x4,
        }

        /// <summary>
        /// Selection modes for ToArrayLimit.
        /// </summary>
        public enum LimitType
        {
            Max,
            Min,
            MaxExceedance,
            MinExceedance,
            MaxStart,
            MinStart
        }

        #endregion

        #region Save

        /// <summary>
        /// Replaces stored values over [DeleteDateTime, DeletePriorTo) with this array. Returns
        /// true without writing when saving is disabled or either bound is unset, and false when
        /// Source lacks HasLP or no connection opens. A delete start before the facility's locked
        /// date is moved up to it, so rows before that date are kept.
        /// </summary>
        public bool SaveItems(TypedData.DataSource Source, DateTime DeleteDateTime, DateTime DeletePriorTo)
        {
            if (!AllowDataSave)
                return true;
            if (Source != null && !Source.HasLP)
                return false;
            if (DeleteDateTime != default(DateTime) && DeletePriorTo != default(DateTime))
                using (Sql Sql = new Sql())
                {
                    if (Sql == null || !Sql.ConnectionOpen)
                        return false;

                    string testFacName = null;
                    string FacDir = Source != null ? dataFacility.FacilityDir(Source.FacName, Sql) : null;

                    TypedDate Locked = dataFacility.LockedData(FacDir, Sql);
                    if (new TypedDate(DeleteDateTime) < Locked)
                        DeleteDateTime = Locked.Value.ToDateTime();

                    // With a source, deletes the whole range first, then inserts the non-blank
                    // dated items. A Blank item therefore leaves its timestamp empty. Any failed
                    // statement returns false, and earlier statements are kept.
                    string Query = string.Format("DELETE FROM {0}_Data WHERE LocName = @locName AND ParName = @parName AND DateTime >= @dateTime1 AND DateTime < @dateTime2", FacDir);
                    SqlParams Params = null;
                    if (Source != null)
                    {
                        Params = new SqlParams(
                            new ZendeLiaSqlParam("@locName", Source.LocName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@parName", Source.ParName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@dateTime1", DeleteDateTime.ToYYYYMMDDHHMM(), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@dateTime2", DeletePriorTo.ToYYYYMMDDHHMM(), SqlDbType.VarChar, false)
                        );
                        if (!Sql.Execute(Query, Params))
                            return false;
                    }
                    // Items without a date, blank items and items IsLockedData reports as locked
                    // are not inserted.
                    foreach (TypedData item in this)
                        if (item.Source.HasDateTime && !item.IsBlank() && !dataFacility.IsLockedData(FacDir, item.Source.DateTime, Sql))
                        {
                            // With a Source every item is written under its location and
                            // parameter; with none, each item's own source is used and items
                            // without HasLP are skipped.
                            if (Source != null)
                            {
                                Query = string.Format("INSERT INTO {0}_Data (Type, LocName, ParName, DateTime, Value) VALUES (@type, @locName, @parName, @dateTime, @value)", FacDir);
                                Params = new SqlParams(
                                    new ZendeLiaSqlParam("@type", item.Type, SqlDbType.SmallInt, false),
                                    new ZendeLiaSqlParam("@locName", Source.LocName, SqlDbType.VarChar, false),
                                    new ZendeLiaSqlParam("@parName", Source.ParName, SqlDbType.VarChar, false),
                                    new ZendeLiaSqlParam("@dateTime", item.Source.DateTime.ToYYYYMMDDHHMM(), SqlDbType.VarChar, false),
                                    new ZendeLiaSqlParam("@value", item.Value, SqlDbType.Float, false)
                                );
                                if (!Sql.Execute(Query, Params))
                                    return false;
                            }
                            else if (item.Source.HasLP)
                            {
                                // The facility directory is looked up again only when the facility
                                // name changes between items; testFacName starts null, so the
                                // first such item always looks it up.
                                if (!item.Source.FacName.Equals(testFacName, StringComparison.OrdinalIgnoreCase))
                                {
                                    testFacName = item.Source.FacName;
                                    FacDir = dataFacility.FacilityDir(item.Source.FacName, Sql);
                                }
                                Query = string.Format("INSERT INTO {0}_Data (Type, LocName, ParName, DateTime, Value) VALUES (@type, @locName, @parName, @dateTime, @value)", FacDir);
                                Params = new SqlParams(
                                    new ZendeLiaSqlParam("@type", item.Type, SqlDbType.SmallInt, false),
                                    new ZendeLiaSqlParam("@locName", item.Source.LocName, SqlDbType.VarChar, false),
                                    new ZendeLiaSqlParam("@parName", item.Source.ParName, SqlDbType.VarChar, false),
                                    new ZendeLiaSqlParam("@dateTime", item.Source.DateTime.ToYYYYMMDDHHMM(), SqlDbType.VarChar, false),
                                    new ZendeLiaSqlParam("@value", item.Value, SqlDbType.Float, false)
                                );
                                if (!Sql.Execute(Query, Params))
                                    return false;
                            }
                        }
                }
            return true;
        }

        /// <summary>
        /// Writes each dated item through dataData.UpdateItem, under Source's names when given or
        /// the item's own otherwise, stopping with false at the first failed update while earlier
        /// updates remain. A Source without HasLP returns false before the check that returns true
        /// for an empty array or disabled saving.
        /// </summary>
        public bool SaveItems(TypedData.DataSource Source)
        {
            if (Source != null && !Source.HasLP)
                return false;

            if (!AllowDataSave || Count == 0)
                return true;

            foreach (TypedData item in this)
                if (item.Source.HasDateTime)
                    if (Source != null)
                    {
                        if (!dataData.UpdateItem(Source.FacName, Source.LocName, Source.ParName, item.Source.DateTime, item))
                            return false;
                    }
                    else if (item.Source.HasLP && !dataData.UpdateItem(item.Source.FacName, item.Source.LocName, item.Source.ParName, item.Source.DateTime, item))
                        return false;
            return true;
        }

        #endregion
    }
}
