using System.Collections.Generic;
using DevExpress.XtraCharts;

namespace ZendeLia
{

    /// <summary>
    /// Serializable version of <see cref="ZendeLiaSeries"/>
    /// </summary>
    [System.Serializable()]
    public sealed class ZendeLiaSeriesSerializable
    {
        #region Properties

        /// <summary>
        /// Facility directory for the series
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public string FacDir
        {
            get
            {
                return this._facDir;
            }
            set
            {
                this._facDir = value;
            }
        }
        private string _facDir = "";
        /// <summary>
        /// Facility name for the series
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public string FacName
        {
            get
            {
                return this._facName;
            }
            set
            {
                this._facName = value;
            }
        }
        private string _facName = "";

        /// <summary>
        /// Location name for the series
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public string LocName
        {
            get
            {
                return this._locName;
            }
            set
            {
                this._locName = value;
            }
        }
        private string _locName = "";

        /// <summary>
        /// Parameter name for the series
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public string ParName
        {
            get
            {
                return this._parName;
            }
            set
            {
                this._parName = value;
            }
        }
        private string _parName = "";

        /// <summary>
        /// Number of decimals
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public int ParDecimal
        {
            get
            {
                return this._parDecimal;
            }
            set
            {
                this._parDecimal = value;
            }
        }
        private int _parDecimal = 0;

        /// <summary>
        /// Units for the series
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public string Units
        {
            get
            {
                return this._units;
            }
            set
            {
                this._units = value;
            }
        }
        private string _units = "";

        /// <summary>
        /// Flag to determine whether resutls are hourly or daily
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public bool IsHourly
        {
            get
            {
                return this._isHourly;
            }
            set
            {
                this._isHourly = value;
            }
        }
        private bool _isHourly = false;

        /// <summary>
        /// Flag to determine if point has a formula
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public bool UseFormula
        {
            get
            {
                return this._useFormula;
            }
            set
            {
                this._useFormula = value;
            }
        }
        private bool _useFormula = false;

        /// <summary>
        /// Formula used by the series
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public string FormulaNameOrText
        {
            get
            {
                return this._formulaNameOrText;
            }
            set
            {
                this._formulaNameOrText = value;
            }
        }
        private string _formulaNameOrText = "";

        /// <summary>
        /// Upper limit set for the series
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public double UpperLimit
        {
            get
            {
                return this._upperLimit;
            }
            set
            {
                this._upperLimit = value;
            }
        }
        /// <summary>
        /// Defaults of double.MaxValue and double.MinValue stand for no limit set.
        /// </summary>
        private double _upperLimit = double.MaxValue;

        /// <summary>
        /// Lower limit set for the series
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public double LowerLimit
        {
            get
            {
                return this._lowerLimit;
            }
            set
            {
                this._lowerLimit = value;
            }
        }
        private double _lowerLimit = double.MinValue;

        /// <summary>
        /// Whether or not this is a protected limit
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public bool IsProtectedFLP
        {
            get
            {
                return this._isProtectedFLP;
            }
            set
            {
                this._isProtectedFLP = value;
            }
        }
        private bool _isProtectedFLP = false;

        /// <summary>
        /// Security level for limit
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public LPSecurityType LPSecurityType
        {
            get
            {
                return this._lpSecurityType;
            }
            set
            {
                this._lpSecurityType = value;
            }
        }
        /// <summary>
        /// Default level unless copied from a series.
        /// </summary>
        private LPSecurityType _lpSecurityType = LPSecurityType.Default;
        #endregion

        #region Constructor
        /// <summary>
        /// Serializable constructor for <see cref="ZendeLiaSeries"/> object. 
        /// </summary>
        /// <param name="series">The series to serialize</param>
        public ZendeLiaSeriesSerializable(ZendeLiaSeries series)
        {
            this._facDir = series.FacDir;
            this._facName = series.FacName;
            this._locName = series.LocName;
            this._parName = series.ParName;
            this._parDecimal = series.ParDecimal;
            this._units = series.Units;
            this._isHourly = series.IsHourly;
            this._useFormula = series.UseFormula;
            this._formulaNameOrText = series.FormulaNameOrText;
            this._upperLimit = series.UpperLimit;
            this._lowerLimit = series.LowerLimit;
            this._isProtectedFLP = series.IsProtectedFLP;
            this._lpSecurityType = series.LPSecurityType;
        }
        #endregion
    }




    /// <summary>
    /// Series used by the ZendeLiaGraph to handle all series that it has to deal with
    /// </summary>
    [System.Serializable()]
    public sealed class ZendeLiaSeries : Series
    {
        #region Properties
        /// <summary>
        /// Facility directory for the series
        /// </summary>
        public string FacDir
        {
            get
            {
                return this._facDir;
            }
            set
            {
                this._facDir = value;
            }
        }
        private string _facDir = "";

        /// <summary>
        /// Facility name for the series
        /// </summary>
        public string FacName
        {
            get
            {
                return this._facName;
            }
            set
            {
                this._facName = value;
            }
        }
        private string _facName = "";

        /// <summary>
        /// Location name for the series
        /// </summary>
        public string LocName
        {
            get
            {
                return this._locName;
            }
            set
            {
                this._locName = value;
            }
        }
        private string _locName = "";

        /// <summary>
        /// Parameter name for the series
        /// </summary>
        public string ParName
        {
            get
            {
                return this._parName;
            }
            set
            {
                this._parName = value;
            }
        }
        private string _parName = "";

        /// <summary>
        /// Number of decimals to use when displaying value
        /// </summary>
        public int ParDecimal
        {
            get
            {
                return this._parDecimal;
            }
            set
            {
                this._parDecimal = value;
            }
        }
        private int _parDecimal = 0;

        /// <summary>
        /// Units for parameter.
        /// </summary>
        public string Units
        {
            get
            {
                return this._units;
            }
            set
            {
                this._units = value;
            }
        }
        private string _units = "";

        /// <summary>
        /// Flag to determine if series has hourly data or not
        /// </summary>
        public bool IsHourly
        {
            get
            {
                return this._isHourly;
            }
            set
            {
                this._isHourly = value;
            }
        }
        private bool _isHourly = false;

        /// <summary>
        /// Flag to determine if point needs to use formula
        /// </summary>
        public bool UseFormula
        {
            get
            {
                return this._useFormula;
            }
            set
            {
                this._useFormula = value;
            }
        }
        private bool _useFormula = false;

        /// <summary>
        /// Name and a formula of how calcualte the data
        /// </summary>
        public string FormulaNameOrText
        {
            get
            {
                return this._formulaNameOrText;
            }
            set
            {
                this._formulaNameOrText = value;
            }
        }
        private string _formulaNameOrText = "";

        /// <summary>
        /// Upper limit restriction
        /// </summary>
        public double UpperLimit
        {
            get
            {
                return this._upperLimit;
            }
            set
            {
                this._upperLimit = value;
            }
        }
        /// <summary>
        /// MaxValue and MinValue act as "no limit" defaults for the upper and lower bounds.
        /// </summary>
        private double _upperLimit = double.MaxValue;

        /// <summary>
        /// Lower limit restriction
        /// </summary>
        public double LowerLimit
        {
            get
            {
                return this._lowerLimit;
            }
            set
            {
                this._lowerLimit = value;
            }
        }
        private double _lowerLimit = double.MinValue;

        /// <summary>
        /// Flag to determine if point has a protected FLP
        /// </summary>
        public bool IsProtectedFLP
        {
            get
            {
                return this._isProtectedFLP;
            }
            set
            {
                this._isProtectedFLP = value;
            }
        }
        private bool _isProtectedFLP = false;

        /// <summary>
        /// The security level required for viewing/setting
        /// parameter's FLP
        /// </summary>
        public LPSecurityType LPSecurityType
        {
            get
            {
                return this._lpSecurityType;
            }
            set
            {
                this._lpSecurityType = value;
            }
        }
        private LPSecurityType _lpSecurityType = LPSecurityType.Default;

        /// <summary>
        /// The data used by the series
        /// </summary>
        public TypedDataArray DataArray
        {
            get
            {
                return this._dataArray;
            }
            set
            {
                this._dataArray = value;
            }
        }
        /// <summary>
        /// Excluded from binary serialization; after deserializing, this field is null rather than
        /// a new empty array.
        /// </summary>
        [System.NonSerialized()]
        private TypedDataArray _dataArray = new TypedDataArray();

        /// <summary>
        /// Dictionary containing notes to overlay on graph
        /// </summary>
        public Dictionary<System.DateTime, string> NotesDict
        {
            get
            {
                return this._notesDict;
            }
            set
            {
                this._notesDict = value;
            }
        }
        /// <summary>
        /// Also skipped by serialization, so a deserialized series has a null notes dictionary.
        /// </summary>
        [System.NonSerialized()]
        private Dictionary<System.DateTime, string> _notesDict = new Dictionary<System.DateTime, string>();
        #endregion

        #region Constructors
        /// <summary>
        /// Empty constructor for <see cref="ZendeLiaSeries"/> object.
        /// </summary>
        public ZendeLiaSeries()
        {
        }

        /// <summary>
        /// Constructor for a <see cref="ZendeLiaSeries"/> object. 
        /// Will use default view type as line.
        /// </summary>
        /// <param name="Name">name of series.</param>
        public ZendeLiaSeries(string Name) : base(Name, DevExpress.XtraCharts.ViewType.Line)
        {
        }

        /// <summary>
        /// Constructor for a <see cref="ZendeLiaSeries"/> object. 
        /// </summary>
        /// <param name="Name">name of series.</param>
        /// <param name="ViewType">view type used by series</param>
        public ZendeLiaSeries(string Name, DevExpress.XtraCharts.ViewType ViewType) : base (Name, ViewType)
        {
        }

        /// <summary>
        /// Converting constructor from a <see cref="Series"/> object to
        /// <see cref="ZendeLiaSeries"/> object. 
        /// </summary>
        /// <param name="Series"></param>
        public ZendeLiaSeries(Series Series)
        {
            if (Series == null)
            {
                throw new System.ArgumentNullException("Series", "Series cannot be null.");
            }

            // Copies chart settings only; the facility and limit fields keep their defaults unless
            // the source is itself an ZendeLiaSeries.
            base.Assign(Series);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Handle clone method because shallow copy doesn't clone extra internal properties.
        /// </summary>
        /// <returns>A copy of the <see cref="ZendeLiaSeries"/> object.</returns>
        public ZendeLiaSeries Clone()
        {
            // base.Clone builds through CreateObjectForClone and Assign, which already copy the
            // custom fields; they are set again below.
            ZendeLiaSeries newSeries = new ZendeLiaSeries(base.Clone() as Series);
            newSeries.FacDir = this._facDir;
            newSeries.FacName = this._facName;
            newSeries.LocName = this._locName;
            newSeries.ParName = this._parName;
            newSeries.IsHourly = this._isHourly;
            newSeries.ParDecimal = this._parDecimal;
            newSeries.Units = this._units;
            newSeries.UseFormula = this._useFormula;
            newSeries.FormulaNameOrText = this._formulaNameOrText;
            newSeries.UpperLimit = this._upperLimit;
            newSeries.LowerLimit = this._lowerLimit;
            newSeries.IsProtectedFLP = this._isProtectedFLP;
            newSeries.LPSecurityType = this._lpSecurityType;
            // Gives the copy its own data array so edits to one series' points do not affect the
            // other.
            newSeries.DataArray = this._dataArray.Clone();

            foreach (System.Collections.Generic.KeyValuePair<System.DateTime, string> kvp in this._notesDict)
            {
                // If Assign already copied the notes during base.Clone, adding the same dates
                // again throws ArgumentException for duplicate keys.
                newSeries.NotesDict.Add(kvp.Key, kvp.Value);
            }

            return newSeries;
        }

        /// <summary>
        /// Retrieve an FLP type from this series.
        /// </summary>
        /// <returns><see cref="FLP"/> object.</returns>
        public FLP GetFLP()
        {
            FLP flp = new FLP(this._facName, this._locName, this._parName);
            flp.Decimal = this._parDecimal;
            flp.Units = this._units;
            flp.IsHourly = this._isHourly;
            flp.HasFormula = this._useFormula;
            // Decides whether the stored text names a saved formula for this facility or is itself
            // a formula to parse.
            dataFormula formula = new dataFormula(this._facName);

            if (formula.ItemExists(new object[] { this._formulaNameOrText }))
            {
                flp.FormulaName = this._formulaNameOrText;
            }
            else
            {
                flp.ParsedFormula = this._formulaNameOrText;
            }

            flp.UpperLimit = this._upperLimit;
            flp.LowerLimit = this._lowerLimit;
            flp.Protected = this._isProtectedFLP;
            flp.LPSecurity = this._lpSecurityType;
            return flp;
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Create the object for the clone method.
        /// </summary>
        /// <returns>An empty <see cref="ChartElement"/> object</returns>
        protected override ChartElement CreateObjectForClone()
        {
            // Must return this type so a chart clone keeps ZendeLiaSeries and reaches the override
            // of Assign.
            return new ZendeLiaSeries();
        }

        /// <summary>
        /// Copies the settings of the given object into this series.
        /// </summary>
        /// <param name="obj">Object being copied from.</param>
        public override void Assign(ChartElement obj)
        {
            // Base settings are copied first; the custom fields below are copied only when the
            // source is this same type.
            base.Assign(obj);

            if (obj is ZendeLiaSeries)
            {
                this._facDir = ((ZendeLiaSeries)obj).FacDir;
                this._facName = ((ZendeLiaSeries)obj).FacName;
                this._locName = ((ZendeLiaSeries)obj).LocName;
                this._parName = ((ZendeLiaSeries)obj).ParName;
                this._parDecimal = ((ZendeLiaSeries)obj).ParDecimal;
                this._units = ((ZendeLiaSeries)obj).Units;
                this._isHourly = ((ZendeLiaSeries)obj).IsHourly;
                this._useFormula = ((ZendeLiaSeries)obj).UseFormula;
                this._formulaNameOrText = ((ZendeLiaSeries)obj).FormulaNameOrText;
                this._upperLimit = ((ZendeLiaSeries)obj).UpperLimit;
                this._lowerLimit = ((ZendeLiaSeries)obj).LowerLimit;
                this._isProtectedFLP = ((ZendeLiaSeries)obj).IsProtectedFLP;
                this._lpSecurityType = ((ZendeLiaSeries)obj).LPSecurityType;
                this._dataArray = ((ZendeLiaSeries)obj).DataArray.Clone();

                // Notes are added onto this series' existing ones, so a date already present
                // throws ArgumentException.
                foreach (KeyValuePair<System.DateTime, string> kvp in ((ZendeLiaSeries)obj).NotesDict)
                {
                    this._notesDict.Add(kvp.Key, kvp.Value);
                }
            }
        }

        #endregion
    }
}
