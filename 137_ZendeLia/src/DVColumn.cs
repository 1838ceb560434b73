/*
 * Holds the settings and data for the columns of a data view and lets a property grid edit them.
 * DVColumn combines two kinds of property. Display and summary options are visible in the grid.
 * Hidden fields hold the column's identity (FacDir, LocName, ParName), its limits, its data and
 * its notes. DVColumnConverter shows a column as "FacDir:LocName:ParName" and removes the 7-day
 * and yearly-type properties for hourly columns. DataViewColumns holds the ordered list: it builds
 * columns from database rows, clones them, and on insert, remove and move shifts the Index field
 * of later columns by one. DVFormulaEditor fills FormulaText from a formula picker for the
 * column's facility.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms.Design;

namespace ZendeLia
{
    /// <summary>
    /// The property grid uses DVColumnConverter both to expand the column into its properties and
    /// to show it as a one-line summary.
    /// </summary>
    [TypeConverter(typeof(DVColumnConverter))]
    public class DVColumn
    {
        /// <summary>
        /// The numeric values matter: AddColumn(DataRow) casts the stored Justification value
        /// straight to this enum. A stored 2 becomes Right, and a value outside 0–3 still casts but
        /// matches no named member.
        /// </summary>
        public enum JustificationEnum { Left = 0, Center = 1, Right = 2, General = 3 }

        // Appearance Properties
        private string _caption;
        /// <summary>
        /// Multi-line text is allowed here. The asDefault copy constructor builds a caption of
        /// three or four lines joined by "\r\n".
        /// </summary>
        [Category("Display")]
        [DisplayName("Column Header")]
        [Description("Text that serves as the header for the column (can be multi-line).")]
        [DefaultValue("")]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        private string _groupHeader;
        /// <summary>
        /// AddColumn(DataRow) fills this with ToString(), so a DBNull group header becomes an empty
        /// string rather than null.
        /// </summary>
        [Category("Display")]
        [DisplayName("Group Header")]
        [Description("Any adjacent columns sharing this text will be displayed together as a merged header.")]
        [DefaultValue("")]
        [TypeConverter(typeof(GroupHeaderTypeConverter))]
        public string GroupHeader
        {
            get { return _groupHeader; }
            set { _groupHeader = value; }
        }
        /// <summary>
        /// The asDefault copy constructor always resets this to 0 instead of copying it from the
        /// source column.
        /// </summary>
        private int _decimal;
        [Category("Display")]
        [DisplayName("Decimals")]
        [Description("Number of decimal places to which the displayed values will be rounded.")]
        [DefaultValue(0)]
        public int Decimal
        {
            get { return _decimal; }
            set { _decimal = value; }
        }
        /// <summary>
        /// DefaultValue does not set anything; it only tells the designer which value counts as
        /// unchanged. The field initializer must therefore agree with it, and Right is used in both
        /// places.
        /// </summary>
        private JustificationEnum _columnJustification = JustificationEnum.Right;
        [Category("Display")]
        [DisplayName("Column Justification")]
        [Description("Justifies text within the column.")]
        [DefaultValue(JustificationEnum.Right)]
        public JustificationEnum ColumnJustification
        {
            get { return _columnJustification; }
            set { _columnJustification = value; }
        }
        /// <summary>
        /// AddColumn(DataRow) stores a format only when the text is a valid description of a
        /// DVNumberFormat member; anything else becomes "".
        /// </summary>
        private string _dataDisplayFormat;
        [Category("Display")]
        [DisplayName("Data Display Format")]
        [Description("Display format for data values.")]
        [DefaultValue("")]
        [TypeConverter(typeof(DisplayFormatConverter))]
        public string DataDisplayFormat
        {
            get { return _dataDisplayFormat; }
            set { _dataDisplayFormat = value; }
        }
        /// <summary>
        /// No DefaultValue is declared, so the grid always treats this as set. It starts as
        /// Color.Empty, but AddColumn(DataRow) uses Color.White when the stored color is DBNull.
        /// </summary>
        private Color _backColor = Color.Empty;
        [Category("Display")]
        [DisplayName("Background Color")]
        [Description("Background Color for the entire column.")]
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        // Summaries Properties
        private bool _sum = true;
        /// <summary>
        /// Sum, Avg, Max and Min start true and the other summary flags start false. Each
        /// initializer matches its DefaultValue attribute, so the grid shows untouched flags as
        /// defaults.
        /// </summary>
        [Category("Summaries")]
        [DisplayName("Sum")]
        [Description("True to calculate Sum for the column, otherwise False.")]
        [DefaultValue(true)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool Sum
        {
            get { return _sum; }
            set { _sum = value; }
        }
        private bool _avg = true;
        [Category("Summaries")]
        [DisplayName("Average")]
        [Description("True to calculate Average for the column, otherwise False.")]
        [DefaultValue(true)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Avg
        {
            get { return _avg; }
            set { _avg = value; }
        }
        private bool _max = true;
        [Category("Summaries")]
        [DisplayName("Maximum")]
        [Description("True to calculate Maximum for the column, otherwise False.")]
        [DefaultValue(true)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool Max
        {
            get { return _max; }
            set { _max = value; }
        }
        private bool _min = true;
        [Category("Summaries")]
        [DisplayName("Minimum")]
        [Description("True to calculate Minimum for the column, otherwise False.")]
        [DefaultValue(true)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool Min
        {
            get { return _min; }
            set { _min = value; }
        }
        private bool _count;
        [Category("Summaries")]
        [DisplayName("Count")]
        [Description("True to calculate Count for the column, otherwise False.")]
        [DefaultValue(false)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool Count
        {
            get { return _count; }
            set { _count = value; }
        }
        private bool _gmean;
        [Category("Summaries")]
        [DisplayName("Geometric Mean")]
        [Description("True to calculate Geometric Mean for the column, otherwise False.")]
        [DefaultValue(false)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool GMean
        {
            get { return _gmean; }
            set { _gmean = value; }
        }
        private bool _stdDev;
        [Category("Summaries")]
        [DisplayName("Standard Deviation")]
        [Description("True to calculate Standard Deviation for the column, otherwise False.")]
        [DefaultValue(false)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool StdDev
        {
            get { return _stdDev; }
            set { _stdDev = value; }
        }
        /// <summary>
        /// This flag and the other three 7-day flags are dropped from the grid by DVColumnConverter
        /// whenever IsHourly is true.
        /// </summary>
        private bool _max7DayCont;
        [Category("Summaries")]
        [DisplayName("Maximum 7-Day Continuous")]
        [Description("True to calculate Maximum 7-Day Continuous for the column, otherwise False.")]
        [DefaultValue(false)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool Max7DayCont
        {
            get { return _max7DayCont; }
            set { _max7DayCont = value; }
        }
        private bool _min7DayCont;
        [Category("Summaries")]
        [DisplayName("Minimum 7-Day Continuous")]
        [Description("True to calculate Minimum 7-Day Continuous for the column, otherwise False.")]
        [DefaultValue(false)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool Min7DayCont
        {
            get { return _min7DayCont; }
            set { _min7DayCont = value; }
        }
        private bool _max7Day1st;
        [Category("Summaries")]
        [DisplayName("Maximum 7-Day 1st-of-month")]
        [Description("True to calculate Maximum 7-Day 1st-of-month for the column, otherwise False.")]
        [DefaultValue(false)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool Max7Day1st
        {
            get { return _max7Day1st; }
            set { _max7Day1st = value; }
        }
        private bool _min7Day1st;
        [Category("Summaries")]
        [DisplayName("Minimum 7-Day 1st-of-month")]
        [Description("True to calculate Minimum 7-Day 1st-of-month for the column, otherwise False.")]
        [DefaultValue(false)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool Min7Day1st
        {
            get { return _min7Day1st; }
            set { _min7Day1st = value; }
        }
        /// <summary>
        /// This only switches the custom summary on or off; the formula itself comes from
        /// FormulaText.
        /// </summary>
        private bool _customFormula;
        [Category("Summaries")]
        [DisplayName("Custom Formula")]
        [Description("True to calculate a custom formula (using FormulaText) for the column, otherwise False.")]
        [DefaultValue(false)]
        [Editor(typeof(DVBooleanEditor), typeof(UITypeEditor))]
        public bool CustomFormula
        {
            get { return _customFormula; }
            set { _customFormula = value; }
        }
        /// <summary>
        /// Edited through DVFormulaEditor, which replaces the text with a FormulaName picked for
        /// this column's facility and keeps the old text when nothing is picked.
        /// </summary>
        private string _formulaText;
        [Category("Summaries")]
        [DisplayName("Custom Formula Text/Name")]
        [Description("The custom formula text, or a named formula, to be calculated for the column.")]
        [DefaultValue("")]
        [Editor(typeof(DVFormulaEditor), typeof(UITypeEditor))]
        public string FormulaText
        {
            get { return _formulaText; }
            set { _formulaText = value; }
        }
        private DVColumnSummaryOptions _yearlySumType = DVColumnSummaryOptions.Sum;
        /// <summary>
        /// DVColumnConverter hides this property for hourly columns, the same way it hides the
        /// 7-day flags.
        /// </summary>
        [Category("Summary Values Type")]
        [DisplayName("Yearly Summary Type")]
        [Description("The summary option to be used in calculating each monthly value.")]
        [DefaultValue(DVColumnSummaryOptions.Sum)]
        public DVColumnSummaryOptions YearlySumType
        {
            get { return _yearlySumType; }
            set { _yearlySumType = value; }
        }

        // Non-browsable properties
        private int _columnID = -1;
        /// <summary>
        /// Stays -1 until a value is assigned; AddColumn(DataRow) takes it from DVColumnID.
        /// RemoveColumnByID ignores IDs of 0 or less, so a column still at -1 cannot be removed by
        /// ID.
        /// </summary>
        [Browsable(false)]
        public int ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }

        /// <summary>
        /// Lookups such as GetColumn(int) search by this field, not by list position. It matches
        /// the position only as long as every change goes through the collection's insert and
        /// remove methods, which shift it.
        /// </summary>
        private int _index = -1;
        [Browsable(false)]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// AddColumn(DataRow) generates "Column" plus the list count padded to three digits; the
        /// fourth row added, with Count 3, is named "Column003". Name lookups use ==, so they are
        /// exact and case-sensitive.
        /// </summary>
        private string _name;
        [Browsable(false)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// FacDir, LocName and ParName together identify the column's data. GetColumnFromFLP
        /// matches them ignoring case, and the converter joins them with ':' for display.
        /// </summary>
        private string _facDir;
        [Browsable(false)]
        public string FacDir
        {
            get { return _facDir; }
            set { _facDir = value; }
        }

        /// <summary>
        /// Resolved from FacDir by dataFacility.FacilityName when the column is loaded from a row.
        /// DVFormulaEditor uses it to pick which facility's formulas to offer.
        /// </summary>
        private string _facName;
        [Browsable(false)]
        public string FacName
        {
            get { return _facName; }
            set { _facName = value; }
        }

        private string _locName;
        [Browsable(false)]
        public string LocName
        {
            get { return _locName; }
            set { _locName = value; }
        }

        /// <summary>
        /// Neither copy-constructor branch copies this or UseAsType, so copies keep the field
        /// defaults.
        /// </summary>
        private dataLocation.LocType _locType = dataLocation.LocType.Location;
        [Browsable(false)]
        public dataLocation.LocType LocType
        {
            get { return _locType; }
            set { _locType = value; }
        }

        private string _parName;
        [Browsable(false)]
        public string ParName
        {
            get { return _parName; }
            set { _parName = value; }
        }

        /// <summary>
        /// Copied only by the full copy and the long constructor; the asDefault copy leaves it
        /// false and FormulaName null.
        /// </summary>
        private bool _calcFormula;
        [Browsable(false)]
        public bool CalcFormula
        {
            get { return _calcFormula; }
            set { _calcFormula = value; }
        }

        private string _formulaName;
        [Browsable(false)]
        public string FormulaName
        {
            get { return _formulaName; }
            set { _formulaName = value; }
        }

        /// <summary>
        /// Drives DVColumnConverter: when true, the four 7-day flags and YearlySumType disappear
        /// from the grid.
        /// </summary>
        private bool _isHourly;
        [Browsable(false)]
        public bool IsHourly
        {
            get { return _isHourly; }
            set { _isHourly = value; }
        }

        private dataLP.HourlyType _hourlyType;
        [Browsable(false)]
        public dataLP.HourlyType HourlyType
        {
            get { return _hourlyType; }
            set { _hourlyType = value; }
        }

        private dataLP.UseAsType _useAsType;
        [Browsable(false)]
        public dataLP.UseAsType UseAsType
        {
            get { return _useAsType; }
            set { _useAsType = value; }
        }

        private bool _isProtectedLP;
        [Browsable(false)]
        public bool IsProtectedLP
        {
            get { return _isProtectedLP; }
            set { _isProtectedLP = value; }
        }

        private LPSecurityType _lpSecType = LPSecurityType.Default;
        [Browsable(false)]
        public LPSecurityType LPSecType
        {
            get { return _lpSecType; }
            set { _lpSecType = value; }
        }

        private Type _dataType;
        [Browsable(false)]
        public Type DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        /// <summary>
        /// Both limits start as TypedData.Blank.Value rather than zero, and every constructor that
        /// sets them copies or passes them through unchanged.
        /// </summary>
        private double _upperLimit = TypedData.Blank.Value;
        [Browsable(false)]
        public double UpperLimit
        {
            get { return _upperLimit; }
            set { _upperLimit = value; }
        }

        private double _lowerLimit = TypedData.Blank.Value;
        [Browsable(false)]
        public double LowerLimit
        {
            get { return _lowerLimit; }
            set { _lowerLimit = value; }
        }

        /// <summary>
        /// Defaults to false, but AddColumn(DataRow) always sets it to true. IsColumnVisible also
        /// returns false for an unknown column, so a hidden column and a missing one give the same
        /// answer.
        /// </summary>
        private bool _visible;
        [Browsable(false)]
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        private bool _permission;
        [Browsable(false)]
        public bool Permission
        {
            get { return _permission; }
            set { _permission = value; }
        }

        private TypedDataArray _dataArray = new TypedDataArray();
        [Browsable(false)]
        public TypedDataArray DataArray
        {
            get { return _dataArray; }
            set { _dataArray = value; }
        }

        /// <summary>
        /// Both copy-constructor branches assign this dictionary reference, so a copy and its
        /// source share one notes dictionary and edits through either show in both.
        /// </summary>
        private Dictionary<DateTime, string> _notesArray = new Dictionary<DateTime, string>();
        [Browsable(false)]
        public Dictionary<DateTime, string> NotesArray
        {
            get { return _notesArray; }
            set { _notesArray = value; }
        }

        private bool _isHighlighted;
        [Browsable(false)]
        public bool IsHighlighted
        {
            get { return _isHighlighted; }
            set { _isHighlighted = value; }
        }

        /// <summary>
        /// Starts as TypedDate.Blank; only the copy constructors change it.
        /// </summary>
        private TypedDate _dataLockDate = TypedDate.Blank;
        [Browsable(false)]
        public TypedDate DataLockDate
        {
            get { return _dataLockDate; }
            set { _dataLockDate = value; }
        }

        private DVIndicators _indicators = new DVIndicators();
        [Browsable(false)]
        public DVIndicators Indicators
        {
            get { return _indicators; }
            set { _indicators = value; }
        }

        /// <summary>
        /// AddColumn(DataRow) overwrites this default width with ColumnWidth, while the asDefault
        /// copy keeps 100.
        /// </summary>
        private int _width = 100;
        [Browsable(false)]
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        #region Constructors
        /// <summary>
        /// Leaves every field at its initializer, for example ColumnID and Index at -1, Width 100,
        /// and Sum, Avg, Max and Min true.
        /// </summary>
        public DVColumn() { }
        /// <summary>
        /// asDefault true gives a copy with a fresh caption. It copies identity, data and limits
        /// but leaves GroupHeader, Width, justification, format, BackColor, every summary flag and
        /// the formula fields at their defaults. asDefault false copies the display, summary and
        /// formula settings as well, and is what Clone uses.
        /// </summary>
        public DVColumn(DVColumn column, bool asDefault)
        {
            if (asDefault)
            {
                string defaultUnits = null;
                // The Sql object is disposed when the block ends, so the connection lives only for
                // this one lookup.
                using (var sql = new Sql())
                {
                    // When no connection is open, the lookup is skipped and defaultUnits stays
                    // null, so the caption ends after the parameter line.
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // Values are passed as parameters, not spliced into the text, so a name
                        // containing a quote does not change the query.
                        string cmdLP = "SELECT Units FROM LP WHERE FacDir = @facdir AND LocName = @locname AND ParName = @parname";
                        SqlParams cmdParams = new SqlParams(
                            new ZendeLiaSqlParam("@facdir", column.FacDir, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@locname", column.LocName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@parname", column.ParName, SqlDbType.VarChar, false));
                        defaultUnits = sql.ReadString(cmdLP, cmdParams);
                    }
                }
                // For FacName "Plant A", LocName "Inlet", ParName "Flow" and units "MGD", this
                // gives "Plant A\r\nInlet\r\nFlow\r\nMGD". When the units are null or empty, only
                // the first three lines are built.
                Caption = $"{column.FacName}\r\n{column.LocName}\r\n{column.ParName}{(string.IsNullOrEmpty(defaultUnits) ? "" : $"\r\n{defaultUnits}")}";
                ColumnID = column.ColumnID;
                DataArray = column.DataArray;
                DataLockDate = column.DataLockDate;
                DataType = column.DataType;
                // Set explicitly even though 0 is the field default, so a default copy never takes
                // the source's decimal places.
                Decimal = 0;
                FacDir = column.FacDir;
                FacName = column.FacName;
                Index = column.Index;
                Indicators = column.Indicators;
                IsHighlighted = column.IsHighlighted;
                IsHourly = column.IsHourly;
                HourlyType = column.HourlyType;
                IsProtectedLP = column.IsProtectedLP;
                LocName = column.LocName;
                LowerLimit = column.LowerLimit;
                LPSecType = column.LPSecType;
                Name = column.Name;
                NotesArray = column.NotesArray;
                ParName = column.ParName;
                Permission = column.Permission;
                UpperLimit = column.UpperLimit;
                Visible = column.Visible;
            }
            else
            {
                // Full copy: display, summary and formula settings are carried over along with
                // identity and data. LocType and UseAsType are left at their defaults.
                ColumnID = column.ColumnID;
                Index = column.Index;
                Name = column.Name;
                DataType = column.DataType;
                Caption = column.Caption;
                GroupHeader = column.GroupHeader;
                Width = column.Width;
                ColumnJustification = column.ColumnJustification;
                DataDisplayFormat = column.DataDisplayFormat;
                BackColor = column.BackColor;
                Visible = column.Visible;
                FacDir = column.FacDir;
                FacName = column.FacName;
                LocName = column.LocName;
                ParName = column.ParName;
                CalcFormula = column.CalcFormula;
                FormulaName = column.FormulaName;
                Decimal = column.Decimal;
                IsHourly = column.IsHourly;
                HourlyType = column.HourlyType;
                IsProtectedLP = column.IsProtectedLP;
                LPSecType = column.LPSecType;
                UpperLimit = column.UpperLimit;
                LowerLimit = column.LowerLimit;
                YearlySumType = column.YearlySumType;
                Sum = column.Sum;
                Avg = column.Avg;
                Max = column.Max;
                Min = column.Min;
                Count = column.Count;
                GMean = column.GMean;
                StdDev = column.StdDev;
                Max7DayCont = column.Max7DayCont;
                Min7DayCont = column.Min7DayCont;
                Max7Day1st = column.Max7Day1st;
                Min7Day1st = column.Min7Day1st;
                CustomFormula = column.CustomFormula;
                FormulaText = column.FormulaText;
                Permission = column.Permission;
                DataArray = column.DataArray;
                IsHighlighted = column.IsHighlighted;
                DataLockDate = column.DataLockDate;
                Indicators = column.Indicators;
                NotesArray = column.NotesArray;
            }
        }
        /// <summary>
        /// Every setting comes from the arguments except ColumnID, which stays -1, and the hidden
        /// data fields. DataArray, NotesArray and Indicators start fresh, and IsHourly stays false.
        /// </summary>
        public DVColumn(int colIndex, string colName, Type dataType, string colCaption, string groupHeader, int colWidth,
            JustificationEnum justification, string formatString, Color backColor, bool isVisible, string facDir, string facName,
            string locName, string parName, bool calcFormula, string formulaName, int colDecimal, double colUpperLimit, double colLowerLimit,
            DVColumnSummaryOptions yearlySumType, bool useSum, bool useAvg, bool useMax, bool useMin, bool useCount, bool useGMean, bool useStdDev,
            bool useMax7DayCont, bool useMax7Day1st, bool useMin7DayCont, bool useMin7Day1st, bool useFormula, string useFormulaText, bool hasPermission)
        {
            Index = colIndex;
            Name = colName;
            DataType = dataType;
            Caption = colCaption;
            GroupHeader = groupHeader;
            Width = colWidth;
            ColumnJustification = justification;
            DataDisplayFormat = formatString;
            BackColor = backColor;
            Visible = isVisible;
            FacDir = facDir;
            FacName = facName;
            LocName = locName;
            ParName = parName;
            CalcFormula = calcFormula;
            FormulaName = formulaName;
            Decimal = colDecimal;
            UpperLimit = colUpperLimit;
            LowerLimit = colLowerLimit;
            YearlySumType = yearlySumType;
            Sum = useSum;
            Avg = useAvg;
            Max = useMax;
            Min = useMin;
            Count = useCount;
            GMean = useGMean;
            StdDev = useStdDev;
            Max7DayCont = useMax7DayCont;
            Min7DayCont = useMin7DayCont;
            Max7Day1st = useMax7Day1st;
            Min7Day1st = useMin7Day1st;
            CustomFormula = useFormula;
            FormulaText = useFormulaText;
            Permission = hasPermission;
        }
        #endregion
    }

    /// <summary>
    /// Deriving from ExpandableObjectConverter lets the grid show a column as one expandable entry
    /// with its properties underneath.
    /// </summary>
    internal class DVColumnConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Only a DVColumn converted to string gets the custom text; facility "PLANT1", location
        /// "Inlet" and parameter "Flow" read "PLANT1:Inlet:Flow". Every other conversion falls back
        /// to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is DVColumn column)
            {
                return $"{column.FacDir}:{column.LocName}:{column.ParName}";
            }
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
        /// <summary>
        /// value must be a DVColumn: the direct cast and the IsHourly read assume it. The base
        /// converter supplies all properties, and this method only removes some of them, keeping
        /// the original order.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection allProperties = base.GetProperties(context, value, attributes);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>(allProperties.Count);
            DVColumn column = (DVColumn)value;
            foreach (PropertyDescriptor p in allProperties)
            {
                bool add = true;
                // Non-hourly columns keep every property. Hourly columns lose exactly the five
                // names listed below.
                if (column.IsHourly)
                {
                    switch (p.Name)
                    {
                        case "Max7DayCont":
                        case "Min7DayCont":
                        case "Max7Day1st":
                        case "Min7Day1st":
                        case "YearlySumType":
                            add = false;
                            break;
                    }
                }
                if (add) props.Add(p);
            }
            // A new collection is built from the kept descriptors, so the base collection is left
            // as it was.
            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    /// <summary>
    /// Columns is a public list. Adding to or removing from it directly skips the Index shifting
    /// that InsertColumn and the Remove methods do.
    /// </summary>
    public class DataViewColumns : IEnumerable<DVColumn>
    {
        #region Properties
        public int Count { get => Columns.Count; }

        #endregion

        public List<DVColumn> Columns = new List<DVColumn>();

        /// <summary>
        /// Indexes by list position, unlike GetColumn(int), which searches by each column's Index
        /// field.
        /// </summary>
        public DVColumn this[int Index] => Columns[Index];

        #region Methods
        #region GetEnumerator
        /// <summary>
        /// Built on the List enumerator, so adding or removing columns during a foreach over this
        /// collection throws InvalidOperationException.
        /// </summary>
        public IEnumerator<DVColumn> GetEnumerator()
        {
            foreach (DVColumn column in Columns)
            {
                yield return column;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        #endregion

        public void Clear() => Columns.Clear();
        /// <summary>
        /// Each column is rebuilt with the full copy constructor, so the clone's list and column
        /// objects are new. Reference-typed members such as NotesArray are still shared with the
        /// source.
        /// </summary>
        public DataViewColumns Clone()
        {
            DataViewColumns clonedColumns = new DataViewColumns();
            foreach (DVColumn column in this)
            {
                DVColumn clonedColumn = new DVColumn(column, false);
                clonedColumns.AddColumn(clonedColumn);
            }
            return clonedColumns;
        }
        #region Add
        /// <summary>
        /// A null row adds nothing and returns null. The int and bool fields are cast directly, so
        /// those database values must not be DBNull. Fields read with "as string" simply become
        /// null.
        /// </summary>
        public DVColumn AddColumn(DataRow Row)
        {
            DVColumn newColumn = null;
            if (Row != null)
            {
                newColumn = new DVColumn
                {
                    ColumnID = (int)Row["DVColumnID"],
                    Index = Columns.Count,
                    Name = $"Column{Columns.Count:D3}",
                    DataType = typeof(object),
                    Caption = Row["Header"].ToString(),
                    GroupHeader = Row["GroupHeader"].ToString(),
                    Width = (int)Row["ColumnWidth"],
                    ColumnJustification = (DVColumn.JustificationEnum)(Row["Justification"]),
                    BackColor = Row["BackColor"] is DBNull ? Color.White : ColorTranslator.FromHtml(Row["BackColor"] as string),
                };
                string format = Row["DataDisplayFormat"].ToString();
                // An empty or unrecognized format falls back to "", so the column shows no display
                // format.
                if (!string.IsNullOrEmpty(format) && StringEx.IsValidEnumDesc(format, typeof(DVNumberFormat)))
                {
                    newColumn.DataDisplayFormat = format;
                }
                else newColumn.DataDisplayFormat = "";
                newColumn.Visible = true;
                newColumn.FacDir = Row["FacDir"] as string;
                newColumn.FacName = dataFacility.FacilityName(Row["FacDir"] as string, null);
                newColumn.LocName = Row["LocName"] as string;
                newColumn.ParName = Row["ParName"] as string;
                newColumn.Decimal = (int)Row["ColDecimal"];
                // The stored value must be a boxed int: it is unboxed to int first and then cast
                // to the enum.
                newColumn.YearlySumType = (DVColumnSummaryOptions)(int)Row["YearlySumType"];
                newColumn.Sum = (bool)Row["Sum"];
                newColumn.Avg = (bool)Row["Avg"];
                newColumn.Max = (bool)Row["Max"];
                newColumn.Min = (bool)Row["Min"];
                newColumn.Count = (bool)Row["Count"];
                newColumn.GMean = (bool)Row["GMean"];
                newColumn.StdDev = (bool)Row["StdDev"];
                newColumn.Max7DayCont = (bool)Row["Max7DayCont"];
                newColumn.Min7DayCont = (bool)Row["Min7DayCont"];
                newColumn.Max7Day1st = (bool)Row["Max7Day1st"];
                newColumn.Min7Day1st = (bool)Row["Min7Day1st"];
                newColumn.CustomFormula = (bool)Row["UseFormula"];
                newColumn.FormulaText = Row["FormulaText"] as string;
                // Index was set to Columns.Count before this add, so the new column's Index equals
                // its list position.
                Columns.Add(newColumn);
            }
            return newColumn;
        }
        /// <summary>
        /// Appends as given, without touching Index; the caller must set Index to match the
        /// position.
        /// </summary>
        public void AddColumn(DVColumn dvColumn) => Columns.Add(dvColumn);
        /// <summary>
        /// Index may equal Count, which appends. Invalid input is ignored silently. Inserting at 1
        /// into four columns gives the new column Index 1, and the loop raises the old Indexes 1,
        /// 2, 3 to 2, 3, 4. This assumes the Indexes matched the positions beforehand.
        /// </summary>
        public void InsertColumn(DVColumn dvColumn, int Index)
        {
            if (dvColumn != null && Index >= 0 && Index <= Count)
            {
                dvColumn.Index = Index;
                Columns.Insert(Index, dvColumn);
                for (int i = Index + 1; i < Count; i++) Columns[i].Index++;
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// Only the first column with this ID is removed. IDs of 0 or less, including the -1 of
        /// columns never loaded from a row, return at once.
        /// </summary>
        public void RemoveColumnByID(int ColumnID)
        {
            if (ColumnID <= 0) return;
            int RemovalIndex = -1;
            foreach (var c in Columns)
            {
                if (c.ColumnID.Equals(ColumnID))
                {
                    // IndexOf finds the list position of this same object, which is the position
                    // to remove.
                    RemovalIndex = Columns.IndexOf(c);
                    break;
                }
            }
            if (RemovalIndex != -1)
            {
                Columns.RemoveAt(RemovalIndex);
                // Closes the gap: removing position 2 of five moves the old positions 3 and 4
                // down, and their Indexes drop from 3 and 4 to 2 and 1 less, i.e. 2 and 3.
                for (int i = RemovalIndex; i < Count; i++) Columns[i].Index--;
            }
        }
        /// <summary>
        /// Matches with ==, so a null Name removes the first column whose Name is also null.
        /// </summary>
        public void RemoveColumnByName(string Name)
        {
            int RemovalIndex = -1;
            foreach (var c in Columns)
            {
                if (c.Name == Name)
                {
                    RemovalIndex = Columns.IndexOf(c);
                    break;
                }
            }
            if (RemovalIndex != -1)
            {
                Columns.RemoveAt(RemovalIndex);
                for (int i = RemovalIndex; i < Count; i++) Columns[i].Index--;
            }
        }
        /// <summary>
        /// The position is checked against the list; an out-of-range Index does nothing.
        /// </summary>
        public void RemoveColumnAtIndex(int Index)
        {
            if (Index >= 0 && Index < Count)
            {
                Columns.RemoveAt(Index);
                for (int i = Index; i < Count; i++) Columns[i].Index--;
            }
        }
        #endregion

        /// <summary>
        /// NewPosition counts in the list after the column is removed and must be at least 1.
        /// Moving position 1 to 3 in five columns removes it, leaving four, then inserts it at 3.
        /// The Remove and Insert calls keep every Index in step.
        /// </summary>
        public void MoveColumn(int Index, int NewPosition)
        {
            if (Index >= 0 && Index < Columns.Count && NewPosition > 0 && NewPosition < Columns.Count)
            {
                DVColumn columnToMove = Columns[Index];
                RemoveColumnAtIndex(Index);
                InsertColumn(columnToMove, NewPosition);
            }
        }

        #region GetColumn*

        #region GetColumn*
        /// <summary>
        /// Returns null when no column carries that Index value.
        /// </summary>
        public DVColumn GetColumn(int Index) => Columns.FirstOrDefault(x => x.Index == Index);
        public DVColumn GetColumn(string Name) => Columns.FirstOrDefault(x => x.Name == Name);
        #endregion

        #region GetColumnIndex
        /// <summary>
        /// Returns -1 when no column has the name; otherwise the matched column's Index field.
        /// </summary>
        public int GetColumnIndex(string Name)
        {
            return Columns.FirstOrDefault(x => x.Name == Name)?.Index ?? -1;
        }
        #endregion

        #region GetColumnName
        public string GetColumnName(int Index)
        {
            return Columns.FirstOrDefault(x => x.Index == Index)?.Name;
        }
        #endregion

        #region GetColumnFLP
        /// <summary>
        /// Returns a three-element array of FacDir, LocName and ParName for the first match, or an
        /// empty array, never null.
        /// </summary>
        public string[] GetColumnFLP(string Name)
        {
            foreach (DVColumn column in Columns)
            {
                if (column.Name == Name)
                {
                    return new string[]
                    {
                        column.FacDir,
                        column.LocName,
                        column.ParName
                    };
                }
            }
            return new string[] { };
        }
        public string[] GetColumnFLP(int Index)
        {
            foreach (DVColumn column in Columns)
            {
                if (column.Index.Equals(Index))
                {
                    return new string[]
                    {
                        column.FacDir,
                        column.LocName,
                        column.ParName
                    };
                }
            }
            return new string[] { };
        }
        #endregion

        #region GetColumnFromID(ProfileColumns.ProfileColumnID)
        /// <summary>
        /// Returns the first column with that ID, or null.
        /// </summary>
        public DVColumn GetColumnFromID(int DVColumnID)
        {
            foreach (var c in Columns)
            {
                if (c.ColumnID == DVColumnID) return c;
            }
            return null;
        }
        #endregion

        #region GetColumnFromName(ProfileColumns.Name)
        public DVColumn GetColumnFromName(string ColumnName)
        {
            foreach (var c in Columns)
            {
                if (c.Name == ColumnName) return c;
            }
            return null;
        }
        #endregion

        #region GetColumnFromFLP(string FacDir, string LocName, string ParName)
        /// <summary>
        /// Comparisons ignore case, so "inlet" matches "Inlet". Each column's FacDir, LocName and
        /// ParName must be non-null, since Equals is called on them.
        /// </summary>
        public DVColumn GetColumnFromFLP(string FacDir, string LocName, string ParName)
        {
            foreach (var c in Columns)
            {
                if (c.FacDir.Equals(FacDir, StringComparison.OrdinalIgnoreCase) && c.LocName.Equals(LocName, StringComparison.OrdinalIgnoreCase) && c.ParName.Equals(ParName, StringComparison.OrdinalIgnoreCase)) return c;
            }
            return null;
        }
        #endregion

        #endregion

        #region isColumnVisible
        /// <summary>
        /// Both overloads return the first match's Visible value, and false when nothing matches.
        /// </summary>
        public bool IsColumnVisible(string Name)
        {
            foreach (DVColumn column in Columns)
            {
                if (column.Name == Name) return column.Visible;
            }
            return false;
        }
        public bool IsColumnVisible(int Index)
        {
            foreach (DVColumn column in Columns)
            {
                if (column.Index == Index) return column.Visible;
            }
            return false;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// GetEditStyle returns Modal, so the property grid shows a "..." button for FormulaText.
    /// </summary>
    public class DVFormulaEditor : UITypeEditor
    {
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string currentValue = value as string;
            if (provider.GetService(typeof(IWindowsFormsEditorService)) is IWindowsFormsEditorService)
            {
                string FacName = null;
                if (context.Instance is DVColumn col)
                {
                    FacName = col.FacName;
                }
                else if (context.Instance is DVColumn[] cols && cols.All(x => x.FacName.Equals(cols[0].FacName))) FacName = cols[0].FacName;
                if (!string.IsNullOrEmpty(FacName))
                {
                    // dataFormula is built with StockFormulas for this facility and asked for a
                    // selected row. The editor service is only tested for, not used to show
                    // anything.
                    DataRow dataRow = new ZendeLia.dataFormula(FacName, dataFormula.IncludeFormulaType.StockFormulas, false).GetSelectedItem();
                    // Only the picked row's FormulaName is stored, so FormulaText holds a formula
                    // name rather than formula text.
                    if (dataRow != null) currentValue = dataRow["FormulaName"] as string;
                }
            }
            return currentValue;
        }
    }
}
