/*
 * Wraps a double with a DataType tag, so a reading can be a plain number, a qualified bound
 * (less-than, greater-than, non-detect), an alpha code, a time in minutes, a Julian date, a text
 * note or blank. Constructors parse strings, boxed values and other instances into that pair, then
 * turn NaN and overflow into a greater-than at positive infinity and turn negative infinity into
 * blank. Comparisons order by value and break ties by qualifier. Arithmetic first runs each
 * operand through Normalize with GenericMethod.Default, then merges the two tags as ResultType
 * flags. A mutable DataSource naming where a reading came from travels with copies and with
 * results, which take the left operand's source.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ZendeLia
{
	/// <summary>
	/// Equality, hashing and ordering look only at the Value and Type pair; DecimalPlaces,
	/// ShowDecimalPlaces, Source and Tag ride along and take no part in them.
	/// </summary>
	[Serializable()]
	public class TypedData : IEquatable<TypedData>, IComparable<TypedData>, System.IComparable, ICloneable
	{
		/// <summary>
		/// Ordinals matter because ResultType shifts 1 by each ordinal, so reordering members
		/// changes every flag; LessThan is ordinal 2, giving flag 1 &lt;&lt; 2 = 4.
		/// </summary>
		public enum DataType
		{
			Data,
			Blank,
			LessThan,
			AlphaCode,
			GreaterThan,
			NonDetect,
			Time,
			TextNote,
			Date
		}

		/// <summary>
		/// The arithmetic operators map each operand's type with ToResultType, OR the two flags,
		/// and turn the result back into one DataType with ToDataType.
		/// </summary>
		[Flags()]
		public enum ResultType
		{
			None = 0,
			Data = 1 << (int)DataType.Data,
			Blank = 1 << (int)DataType.Blank,
			LessThan = 1 << (int)DataType.LessThan,
			AlphaCode = 1 << (int)DataType.AlphaCode,
			GreaterThan = 1 << (int)DataType.GreaterThan,
			NonDetect = 1 << (int)DataType.NonDetect,
			Time = 1 << (int)DataType.Time,
			TextNote = 1 << (int)DataType.TextNote,
			Date = 1 << (int)DataType.Date
		}

		/// <summary>
		/// Each method enum owns its own bit range so one choice per group can be ORed into a
		/// GenericMethod; Normalize reads this group back through ToLT, and Preserve is 512 plus
		/// Value's bits 3.
		/// </summary>
		[Flags()]
		public enum LTMethod
		{
			Blank = 0,
			Zero = 1,
			Half = 2,
			Value = 3,
			Preserve = 515
		}

		/// <summary>
		/// Greater-than group, two bits above the less-than group; Preserve adds 1024 to Value's
		/// bits and is read back with ToGT.
		/// </summary>
		[Flags()]
		public enum GTMethod
		{
			Blank = 0,
			Zero = 4,
			Twice = 8,
			Value = 12,
			Preserve = 1036
		}

		/// <summary>
		/// Non-detect group at 16, 32 and 48, read back with ToND; Preserve adds 2048 to Value's
		/// bits.
		/// </summary>
		[Flags()]
		public enum NDMethod
		{
			Blank = 0,
			Zero = 16,
			Half = 32,
			Value = 48,
			Preserve = 2096
		}

		/// <summary>
		/// Alpha codes have no Half or Value choice; Normalize shows that Zero maps recognised
		/// codes to 1 or 0 and any other code to blank.
		/// </summary>
		[Flags()]
		public enum AAMethod
		{
			Blank = 0,
			Zero = 256,
			Preserve = 384
		}

		/// <summary>
		/// Shared by Time and Date values; Value turns them into plain Data numbers, while Preserve
		/// (Value plus 8192) keeps their type.
		/// </summary>
		[Flags()]
		public enum DTMethod
		{
			Blank = 0,
			Value = 4096,
			Preserve = 12288
		}

		/// <summary>
		/// The members LT, GT, ND, AA and DT each hold one group's Preserve bits, and the
		/// composites below pick one choice per group.
		/// </summary>
		[Flags()]
		public enum GenericMethod
		{
			None = 0,
			LT = (int)LTMethod.Preserve,
			GT = (int)GTMethod.Preserve,
			ND = (int)NDMethod.Preserve,
			AA = (int)AAMethod.Preserve,
			DT = (int)DTMethod.Preserve,
			Preserve = LT | GT | ND | AA | DT,
			/// <summary>
			/// Every binary arithmetic operator uses this composite: qualified numbers, times and
			/// dates keep their type, while alpha codes become 1, 0 or blank through AAMethod.Zero.
			/// </summary>
			Default = LT | GT | ND | (int)AAMethod.Zero | DT,
			Value = (int)LTMethod.Value | (int)GTMethod.Value | (int)NDMethod.Value | (int)AAMethod.Zero | (int)DTMethod.Value,
			/// <summary>
			/// Halves less-than and non-detect values, doubles greater-than values, zeros alpha
			/// codes and turns times and dates into plain numbers.
			/// </summary>
			Half = (int)LTMethod.Half | (int)GTMethod.Twice | (int)NDMethod.Half | (int)AAMethod.Zero | (int)DTMethod.Value,
			Blank = (int)LTMethod.Blank | (int)GTMethod.Blank | (int)NDMethod.Blank | (int)AAMethod.Blank | (int)DTMethod.Blank,
			/// <summary>
			/// Qualified numbers become 0, but times and dates stay typed because the DT Preserve
			/// bits are ORed in rather than DTMethod.Value.
			/// </summary>
			Zero = (int)LTMethod.Zero | (int)GTMethod.Zero | (int)NDMethod.Zero | (int)AAMethod.Zero | DT
		}

		/// <summary>
		/// Mutable origin record; the Source setter can make several readings hold one instance,
		/// and the SetSource overloads write into whatever object _Source points at.
		/// </summary>
		public class DataSource
		{
		    public string FacName;
		    public string LocName;
		    public string ParName;
		    public DateTime DateTime;

		    /// <summary>
		    /// True only when all three names are non-empty; WithDefaultSource applies the same
		    /// all-or-nothing test.
		    /// </summary>
		    public bool HasLP
			{
				get
				{
					return !string.IsNullOrEmpty(this.FacName) &&
                        !string.IsNullOrEmpty(this.LocName) &&
                        !string.IsNullOrEmpty(this.ParName);
				}
			}

			public bool HasDateTime
			{
				get
				{
					// A default DateTime (zero ticks) stands for "no time", and the setters below
					// store it when no time is available.
					return !DateTime.Equals(new DateTime());
				}
			}

		    public override string ToString()
		    {
		        string sWTW = "";

		        if (HasLP)
		        {
		            sWTW += this.FacName + ":" + this.LocName + ":" + this.ParName;
		        }

		        if (HasDateTime)
		        {
		            // Null concatenates as empty, so the space appears only after names: names F,
		            // L, P plus a time give "F:L:P " followed by the hourly text.
		            sWTW += (string.IsNullOrWhiteSpace(sWTW) ? null : " ") + DateTimeEx.ToStringHourly(this.DateTime);
		        }
		        return sWTW;
		    }

		    public DataSource()
			{

			}

			public DataSource(string FacName, string LocName, string ParName, DateTime DateTime)
			{
				this.FacName = FacName;
				this.LocName = LocName;
				this.ParName = ParName;
				this.DateTime = new DateTime(DateTime.Ticks);
			}
		}

		/// <summary>
		/// Rebuilding from Ticks keeps the instant but sets Kind to Unspecified.
		/// </summary>
		public void SetSource(string FacName, string LocName, string ParName, DateTime DateTime)
		{
			_Source.FacName = FacName;
			_Source.LocName = LocName;
			_Source.ParName = ParName;
			_Source.DateTime = new DateTime(DateTime.Ticks);
		}

		/// <summary>
		/// Copying field by field means this reading does not end up sharing the argument's
		/// DataSource object.
		/// </summary>
		public void SetSource(DataSource DataSource)
		{
			_Source.FacName = DataSource.FacName;
			_Source.LocName = DataSource.LocName;
			_Source.ParName = DataSource.ParName;
			_Source.DateTime = new DateTime(DataSource.DateTime.Ticks);
		}

		public void SetSource(string FacName, string LocName, string ParName, string YYYYMMDDHHMM)
		{
			_Source.FacName = FacName;
			_Source.LocName = LocName;
			_Source.ParName = ParName;
			// A null or empty stamp stores the default DateTime, which HasDateTime reports as no
			// time.
			_Source.DateTime = !string.IsNullOrEmpty(YYYYMMDDHHMM) ? YYYYMMDDHHMM.ToDateTime() : new DateTime();

			_Source.LocName = LocName;
		}

		public void SetSource(DataRow Row)
		{
			// An absent column or a non-string cell such as DBNull gives a null name, because as
			// string yields null for it.
			_Source.FacName = Row.Table.Columns.Contains("FacName") ? Row["FacName"] as string : null;
			_Source.LocName = Row.Table.Columns.Contains("LocName") ? Row["LocName"] as string : null;
			_Source.ParName = Row.Table.Columns.Contains("ParName") ? Row["ParName"] as string : null;

            // The cell may hold a DateTime or a non-empty string; any other content, or no such
            // column, stores the default DateTime.
            if (Row.Table.Columns.Contains("DateTime"))
            {
                if (Row["DateTime"] is DateTime)
                {
                    _Source.DateTime = (DateTime)Row["DateTime"];
                }
                else if (Row["DateTime"] is string && !string.IsNullOrEmpty(Row["DateTime"] as string))
                {
                    _Source.DateTime = StringEx.ToDateTime(Row["DateTime"] as string);
                }
                else
                {
                    _Source.DateTime = new DateTime();
                }
            }
            else
            {
                _Source.DateTime = new DateTime();
            }
        }

		/// <summary>
		/// These defaults are the blank state: any constructor path that assigns nothing leaves
		/// _blankValue with DataType.Blank.
		/// </summary>
		private readonly double _Value = _blankValue;
		private readonly DataType _Type = DataType.Blank;
		/// <summary>
		/// int.MaxValue means "not set"; ToString() builds an "F" format only when a real count is
		/// stored.
		/// </summary>
		private int _DecimalPlaces = int.MaxValue;
		private bool _ShowDecimalPlaces = true;

		public double Value
		{
			get
			{
				return this._Value;
			}
		}

		public DataType Type
		{
			get
			{
				return this._Type;
			}
		}

		public int DecimalPlaces
		{
			get
			{
				return this._DecimalPlaces;
			}
			set
			{
				this._DecimalPlaces = value;
			}
		}

		public bool ShowDecimalPlaces
		{
			get
			{
				return this._ShowDecimalPlaces;
			}
			set
			{
				this._ShowDecimalPlaces = value;
			}
		}

		private DataSource _Source = new DataSource();
		public DataSource Source
		{
			get
			{
				return this._Source;
			}
			set
			{
				this._Source = value;
			}
		}

        /// <summary>
        /// Caller data copied by reference in the copy constructors; comparison and arithmetic
        /// ignore it.
        /// </summary>
        public Object Tag; 

		const double _blankValue = -1.7976931348623157E+308;
		/// <summary>
		/// Sits one step above the blank sentinel, so MinValue never equals Blank and sorts after
		/// it.
		/// </summary>
		const double _minValue = -1.7976931348623155E+308;
		/// <summary>
		/// Equal to double.MaxValue; the normalizing constructors rewrite it to positive infinity
		/// typed GreaterThan, the same pair as TNTC.
		/// </summary>
		const double _maxValue = 1.7976931348623157E+308;

		/// <summary>
		/// Copies every field, including Tag, but writes the source into this reading's own
		/// DataSource so later SetSource calls on either copy stay separate.
		/// </summary>
		public TypedData(TypedData typedData)
		{
			_Value = typedData.Value;
			_Type = typedData.Type;
			_DecimalPlaces = typedData.DecimalPlaces;
			_ShowDecimalPlaces = typedData.ShowDecimalPlaces;
			Tag = typedData.Tag;

			_Source.FacName = typedData.Source.FacName;
			_Source.LocName = typedData.Source.LocName;
			_Source.ParName = typedData.Source.ParName;
			_Source.DateTime = typedData.Source.DateTime;
		}

		/// <summary>
		/// Like the copy constructor with a new value swapped in; this path applies no blank,
		/// infinity or NaN checks.
		/// </summary>
		public TypedData(TypedData typedData, double Value)
		{
			_Value = Value;
			_Type = typedData.Type;
			_DecimalPlaces = typedData.DecimalPlaces;
			_ShowDecimalPlaces = typedData.ShowDecimalPlaces;
			Tag = typedData.Tag;

			_Source.FacName = typedData.Source.FacName;
			_Source.LocName = typedData.Source.LocName;
			_Source.ParName = typedData.Source.ParName;
			_Source.DateTime = typedData.Source.DateTime;
		}

		/// <summary>
		/// A Blank type or a sentinel value leaves both fields at their blank defaults, so this
		/// path never stores a value under the Blank type.
		/// </summary>
		public TypedData(double Value, DataType Type, int DecimalPlaces)
		{
			if (Type != DataType.Blank && Value != _blankValue)
			{
				_Value = Value;
				_Type = Type;
			}

			if (DecimalPlaces != int.MaxValue)
			{
				this._DecimalPlaces = DecimalPlaces;
			}

			// Folds extremes: double.MaxValue, positive infinity and NaN all become the TNTC pair,
			// and negative infinity becomes blank; new TypedData(double.NaN, DataType.Data) ends
			// up equal to TNTC.
			if (_Value == _maxValue || double.IsPositiveInfinity(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
			else if (double.IsNegativeInfinity(_Value))
			{
				_Value = _blankValue;
				_Type = DataType.Blank;
			}
			else if (double.IsNaN(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
		}

		public TypedData(double Value, DataType Type)
		{
			if (Type != DataType.Blank && Value != _blankValue)
			{
				_Value = Value;
				_Type = Type;
			}

			if (_Value == _maxValue || double.IsPositiveInfinity(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
			else if (double.IsNegativeInfinity(_Value))
			{
				_Value = _blankValue;
				_Type = DataType.Blank;
			}
			else if (double.IsNaN(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
		}

		/// <summary>
		/// For loosely typed sources: Value must box exactly a double, and Type must be a DataType
		/// or an int, uint, short or ushort holding its ordinal; a boxed float, or a Type of any
		/// other kind, leaves the result blank.
		/// </summary>
		public TypedData(object Value, object Type, object DecimalPlaces)
		{
			if (Value is double && (double)Value != _blankValue)
			{
				if ((Type is DataType && (DataType)Type != DataType.Blank)
				|| ((Type is int || Type is uint || Type is short || Type is ushort) && Convert.ToInt32(Type) != (int)DataType.Blank))
				{
					_Value = (double)Value;
					// Integer types are cast straight to DataType, so a boxed int 2 becomes
					// LessThan.
					_Type = (DataType)(Type is DataType ? (int)(DataType)Type : Convert.ToInt32(Type));
				}
			}

			// Decimal places are taken only from a boxed int other than int.MaxValue.
			if (DecimalPlaces is int && (int)DecimalPlaces != int.MaxValue)
			{
				this._DecimalPlaces = (int)DecimalPlaces;
			}

			if (_Value == _maxValue || double.IsPositiveInfinity(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
			else if (double.IsNegativeInfinity(_Value))
			{
				_Value = _blankValue;
				_Type = DataType.Blank;
			}
			else if (double.IsNaN(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
		}

		public TypedData(object Value, object Type)
		{
			if (Value is double && (double)Value != _blankValue)
			{
				if ((Type is DataType && (DataType)Type != DataType.Blank)
				|| ((Type is int || Type is uint || Type is short || Type is ushort) && Convert.ToInt32(Type) != (int)DataType.Blank))
				{
					_Value = (double)Value;
					_Type = (DataType)(Type is DataType ? (int)(DataType)Type : Convert.ToInt32(Type));
				}
			}

			if (_Value == _maxValue || double.IsPositiveInfinity(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
			else if (double.IsNegativeInfinity(_Value))
			{
				_Value = _blankValue;
				_Type = DataType.Blank;
			}
			else if (double.IsNaN(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
		}

		/// <summary>
		/// Only TextNote and AlphaCode are handled, and any other type leaves the result blank. A
		/// TextNote stores the sentinel as its value and does not keep the text, yet IsBlank
		/// reports false because the type differs.
		/// </summary>
		public TypedData(string theString, DataType Type)
		{
			if (Type == DataType.TextNote)
			{
				_Value = Blank.Value;
				_Type = Type;
			}

			// explicit passing string "AlphaCode"
			if (Type == DataType.AlphaCode)
			{
				// Unlike the general string constructor, this sets AlphaCode even when ToAlphaCode
				// returns the blank sentinel.
				_Value = theString.ToAlphaCode();
				_Type = DataType.AlphaCode;
			}
		}

		/// <summary>
		/// Dispatches on the runtime type of the value and the first matching branch wins; null,
		/// and types with no branch such as long or byte, give blank.
		/// </summary>
		public TypedData(object Value)
		{
			// A non-blank TypedData passes on its value, type, decimal places and source, but not
			// Tag or ShowDecimalPlaces; a blank one matches no later branch and stays blank.
			if (Value is TypedData && !((TypedData)Value).IsBlank()) 
            {
                _Value = ((TypedData)Value).Value;
                _Type = ((TypedData)Value).Type;
                _DecimalPlaces = ((TypedData)Value).DecimalPlaces;
                SetSource(((TypedData)Value).Source);
            }
            else if (Value is double && (double)Value != _blankValue)
            {
                _Value = (double)Value;
                _Type = DataType.Data;
            }
            else if (Value is float && (float)Value != _blankValue)
            {
                _Value = (float)Value;
                _Type = DataType.Data;
            }
            else if (Value is short)
            {
                _Value = (short)Value;
                _Type = DataType.Data;
            }
            else if (Value is int)
            {
                _Value = (int)Value;
                _Type = DataType.Data;
            }
            else if (Value is string && !string.IsNullOrWhiteSpace((string)Value))
            {
                // Non-empty strings go through the string parser, and only its value and type are
                // kept.
                TypedData typedData = new TypedData((string)Value);
                _Value = typedData.Value;
                _Type = typedData.Type;
            }
            else if (Value is bool)
            {
                TypedData typedData = new TypedData((bool)Value);
                _Value = typedData.Value;
                _Type = typedData.Type;
            }
            else if (Value is decimal)
            {
                try
                {
                    TypedData typedData = new TypedData((double)Convert.ToDouble(Value));
                    _Value = typedData.Value;
                    _Type = typedData.Type;
                }
                catch
                {
                }
            }

            if (_Value == _maxValue || double.IsPositiveInfinity(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
			else if (double.IsNegativeInfinity(_Value))
			{
				_Value = _blankValue;
				_Type = DataType.Blank;
			}
			else if (double.IsNaN(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
		}

		/// <summary>
		/// Every int and double operator overload uses this constructor to wrap its scalar operand
		/// as Data.
		/// </summary>
		public TypedData(double Value)
		{
			if (Value != _blankValue)
			{
				_Value = Value;
				_Type = DataType.Data;
			}

			if (_Value == _maxValue || double.IsPositiveInfinity(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
			else if (double.IsNegativeInfinity(_Value))
			{
				_Value = _blankValue;
				_Type = DataType.Blank;
			}
			else if (double.IsNaN(_Value))
			{
				_Value = double.PositiveInfinity;
				_Type = DataType.GreaterThan;
			}
		}

		/// <summary>
		/// Parses display text after trimming, and null or whitespace-only text gives blank. The
		/// checks run in order, so a colon wins: "&lt;1:00" is read as a time, not a less-than.
		/// </summary>
		public TypedData(string theString)
		{
			if (theString != null)
			{
				theString = theString.Trim();
			}

			if (!string.IsNullOrWhiteSpace(theString))
			{
				double data_value;

				if (theString.Contains(":"))
				{
					// A time is stored as the total minutes of the parsed TimeSpan.
					_Value = theString.ToTimeSpan(true).TotalMinutes;
					_Type = DataType.Time;
				}
				else if (theString.Contains("/"))
				{
					// A leading slash is dropped before the date is parsed, and the date is stored
					// as a Julian value.
					if (theString.StartsWith("/"))
					{
						_Value = DateTimeEx.ToJulian(theString.Substring(1).ToDateTime(false));
					}
					else
					{
						_Value = DateTimeEx.ToJulian(theString.ToDateTime(false));
					}
					_Type = DataType.Date;
				}
				else if (theString.StartsWith("<") && double.TryParse(theString.Substring(1), out data_value))
				{
					_Value = data_value;
					_Type = DataType.LessThan;
				}
				else if (theString.StartsWith(">") && double.TryParse(theString.Substring(1), out data_value))
				{
					_Value = data_value;
					_Type = DataType.GreaterThan;
				}
				else if (theString.StartsWith("~") && double.TryParse(theString.Substring(1), out data_value))
				{
					_Value = data_value;
					_Type = DataType.NonDetect;
				}
				else if (double.TryParse(theString, out data_value))
				{
					_Value = data_value;
					_Type = DataType.Data;
				}
				else
				{
					// Text left over here is treated as an alpha code; if ToAlphaCode returns the
					// blank sentinel, the type stays Blank.
					_Value = theString.ToAlphaCode();
					if (_Value != _blankValue)
					{
						_Type = DataType.AlphaCode;
					}
				}

				if (_Value == _maxValue || double.IsPositiveInfinity(_Value))
				{
					_Value = double.PositiveInfinity;
					_Type = DataType.GreaterThan;
				}
				else if (double.IsNegativeInfinity(_Value))
				{
					_Value = _blankValue;
					_Type = DataType.Blank;
				}
				else if (double.IsNaN(_Value))
				{
					_Value = double.PositiveInfinity;
					_Type = DataType.GreaterThan;
				}
			}
		}

		/// <summary>
		/// true maps to 1 and false to 0, both as Data.
		/// </summary>
		public TypedData(bool Value)
		{
			_Value = Value ? 1.0 : 0.0;
			_Type = DataType.Data;
		}

		/// <summary>
		/// The clone gets its own DataSource but shares the Tag object.
		/// </summary>
		public object Clone()
		{
			return new TypedData(this);
		}

		/// <summary>
		/// Returns a copy carrying the given source's fields and leaves the receiver unchanged.
		/// </summary>
		public TypedData WithSource(DataSource DataSource)
		{
			TypedData typedData = new TypedData(this);
			typedData.SetSource(DataSource);

			return typedData;
		}

        /// <summary>
        /// Fills gaps only: the three names are replaced together when any of them is null or
        /// empty, and the time only when it is the default. A reading with a facility and a
        /// location but no parameter takes all three names from the argument.
        /// </summary>
        public TypedData WithDefaultSource(TypedData.DataSource DataSource)
        {
            TypedData typedData = new TypedData(this);

            if (string.IsNullOrEmpty(typedData.Source.FacName) || string.IsNullOrEmpty(typedData.Source.LocName) || string.IsNullOrEmpty(typedData.Source.ParName))
            {
                typedData.Source.FacName = DataSource.FacName;
                typedData.Source.LocName = DataSource.LocName;
                typedData.Source.ParName = DataSource.ParName;
            }
            if (new DateTime().Equals(typedData.Source.DateTime))
            {
                typedData.Source.DateTime = new DateTime(DataSource.DateTime.Ticks);
            }

            return typedData;
        }


        public static explicit operator TypedData (double Value)
        {
            TypedData typedData = new TypedData(Value);

            return typedData;
        }

        public static explicit operator TypedData(int Value)
        {
            TypedData typedData = new TypedData((double)Value);

            return typedData;
        }

        public static explicit operator TypedData(string Value)
        {
            TypedData typedData = new TypedData(Value);

            return typedData;
        }


        /// <summary>
        /// Evaluates Value &gt; 0 against a Data zero. Null and blank give false. Any alpha code
        /// gives true because alpha codes sort above numbers. "&lt;0" gives false, since a
        /// less-than does not rank above a plain number of the same value.
        /// </summary>
        public static implicit operator bool(TypedData Value)
		{
			bool Result = Value > 0 ? true : false;

			return Result;
		}

		/// <summary>
		/// Null, blank and values outside the Int32 range (including TNTC's infinity) give
		/// Int32.MinValue. Otherwise Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5
		/// gives 4, whatever the type.
		/// </summary>
		public static implicit operator int(TypedData Value)
		{
			if (Value != null && !Value.IsBlank())
			{
				if (Value.Value >= Int32.MinValue && Value.Value <= Int32.MaxValue)
				{
					return Convert.ToInt32(Value.Value);
				}
				else
				{
					return Int32.MinValue;
				}
			}
			else
			{
				return Int32.MinValue;
			}
		}

		/// <summary>
		/// Returns the raw stored value for every non-blank type, alpha codes and dates included;
		/// null or blank gives the sentinel.
		/// </summary>
		public static implicit operator double(TypedData Value)
		{
			if (Value != null && !Value.IsBlank())
			{
				return Convert.ToDouble(Value.Value);
			}
			else
			{
				return _blankValue;
			}
		}

		/// <summary>
		/// Negates numeric types and maps the type through Invert; any other type becomes blank,
		/// and the source is carried over either way.
		/// </summary>
		public static TypedData operator -(TypedData Data)
		{
			return (Data.IsNumeric() ? new TypedData(-Data.Value, Data.Type.Invert()) : TypedData.Blank).WithSource(Data.Source);
		}

		/// <summary>
		/// Alpha codes, text notes and blank give the blank sentinel rather than their stored
		/// value.
		/// </summary>
		public double ToDouble()
		{
			if (!IsNumeric())
			{
				return Blank.Value;
			}

			return this.Value;
		}

		/// <summary>
		/// Non-numeric types give 0; the cast truncates toward zero, so -2.7 gives -2.
		/// </summary>
		public Int32 ToInt32()
		{
			if (!IsNumeric())
			{
				return 0;
			}

			return (int)this.Value;
		}

		public override string ToString()
		{
			string Format = null;

			// DecimalPlaces 2 yields format "F2"; without it, ToString(null) chooses the format.
			if (IsNumeric() && _ShowDecimalPlaces && _DecimalPlaces != int.MaxValue)
			{
				Format = "F" + _DecimalPlaces.ToString();
			}

			return ToString(Format);
		}

		/// <summary>
		/// Blank and text notes render as an empty string, since TextNote has no case below.
		/// </summary>
		public string ToString(string Format)
		{
			string theString = "";

			if (!IsBlank())
			{
				if (string.IsNullOrEmpty(Format))
				{
					// With no format, positive values whose base-10 magnitude lies between -10 and
					// 15 get up to 16 fraction digits without trailing zeros. For zero the
					// logarithm is negative infinity and for negatives it is NaN, so both fail the
					// test and pass a null format on.
					double Magnitude = Math.Log10(this.Value);
					if (Magnitude > -10.0 && Magnitude < 15.0)
					{
						Format = "0.################";
					}
				}

				switch (Type)
				{
					case DataType.Data:
						theString = Value.ToStringRounded(Format);
						break;
					case DataType.LessThan:
						theString = "<" + Value.ToStringRounded(Format);
						break;
					case DataType.GreaterThan:
						// A greater-than at positive infinity prints as "TNTC" rather than with a
						// > prefix.
						theString = IsTNTC() ? ("TNTC") : (">" + Value.ToStringRounded(Format));
						break;
					case DataType.NonDetect:
						theString = "~" + Value.ToStringRounded(Format);
						break;
					case DataType.AlphaCode:
						theString = Value.ToStringAlpha();
						break;
					case DataType.Time:
						// The cast drops any fraction of a minute before the TimeSpan is built.
						theString = TimeSpanEx.ToString(new TimeSpan(0, (int)Value, 0), null, true);
						break;
					case DataType.Date:
						theString = ((int)Value).ToDateTime().ToStringHourly();
						break;
				}
			}

			return theString;
		}

		public string ToStringFull()
		{
			// Uses the round-trip "r" format in place of the DecimalPlaces-based one.
			return ToString("r");
		}

		/// <summary>
		/// Each property builds a fresh instance, so a caller may change its DecimalPlaces or
		/// Source without affecting later reads.
		/// </summary>
		public static TypedData Blank => new TypedData(_blankValue, DataType.Blank);

		/// <summary>
		/// The constructor folds _maxValue into positive infinity, so MaxValue equals TNTC.
		/// </summary>
		public static TypedData MaxValue => new TypedData(_maxValue, DataType.GreaterThan);

		/// <summary>
		/// A non-detect just above the blank sentinel, so it sorts after Blank and below every
		/// other number.
		/// </summary>
		public static TypedData MinValue => new TypedData(_minValue, DataType.NonDetect);

		public static TypedData TNTC => new TypedData(double.PositiveInfinity, DataType.GreaterThan);

		public bool IsBlank()
		{
			// Compares value and type with a fresh Blank, so a TextNote, which also stores the
			// sentinel, is not blank.
			return Equals(Blank);
		}

		public bool IsNumeric()
		{
			return this._Type == DataType.Data
				|| this._Type == DataType.LessThan
				|| this._Type == DataType.GreaterThan
				|| this._Type == DataType.NonDetect
				|| this._Type == DataType.Time
				|| this._Type == DataType.Date;
		}

		public bool IsNumber()
		{
			// The limit checks use this test so that dates and times are not compared with numeric
			// limits.
			return this._Type == DataType.Data
				|| this._Type == DataType.LessThan
				|| this._Type == DataType.GreaterThan
				|| this._Type == DataType.NonDetect;
		}

		public bool IsTNTC()
		{
			// True for an alpha code whose text is TNTC in any letter case, or for the
			// greater-than at positive infinity that constructors produce from overflow and NaN.
			return this._Type == DataType.AlphaCode && DoubleEx.ToStringAlpha(this._Value).EqualsNoCase("TNTC") || Equals(TNTC);
		}

		/// <summary>
		/// The scalar is wrapped as Data, so data == 5 holds only for Data 5, not for "&lt;5";
		/// comparing with double.MinValue matches Blank, because the sentinel becomes blank.
		/// </summary>
		public static bool operator ==(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 == d2;
		}

		public static bool operator ==(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 == d2;
		}

		public static bool operator ==(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 == d2;
		}

		public static bool operator ==(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 == d2;
		}

		public static bool operator ==(TypedData Data1, TypedData Data2)
		{
			// The object casts keep the null checks from calling this operator again; equality
			// needs the same stored value and the same type.
			return (object)Data1 == null && (object)Data2 == null || (object)Data1 != null && (object)Data2 != null && Data1.Value == Data2.Value && Data1.Type == Data2.Type;
		}

		public static bool operator !=(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 != d2;
		}

		public static bool operator !=(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 != d2;
		}

		public static bool operator !=(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 != d2;
		}

		public static bool operator !=(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 != d2;
		}

		public static bool operator !=(TypedData Data1, TypedData Data2)
		{
			return !(Data1 == Data2);
		}

		public static bool operator >(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 > d2;
		}

		public static bool operator >(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 > d2;
		}

		public static bool operator >(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 > d2;
		}

		public static bool operator >(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 > d2;
		}

		/// <summary>
		/// Defined as the mirror of &lt;, so both share one ordering; a null operand gives false.
		/// </summary>
		public static bool operator >(TypedData Data1, TypedData Data2)
		{
			if ((object)Data1 == null || (object)Data2 == null)
			{
				return false;
			}

			return Data2 < Data1;
		}

		public static bool operator <(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 < d2;
		}

		public static bool operator <(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 < d2;
		}

		public static bool operator <(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 < d2;
		}

		public static bool operator <(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 < d2;
		}

		/// <summary>
		/// Alpha codes sort after all other types, and among themselves by case-insensitive text;
		/// everything else sorts by stored number. At equal numbers the tie order is NonDetect,
		/// LessThan, the other types, then GreaterThan: "~5" &lt; "&lt;5" &lt; "5" &lt; "&gt;5".
		/// Middle types such as Data and Time at the same number are neither less nor greater.
		/// </summary>
		public static bool operator <(TypedData Data1, TypedData Data2)
		{
			if ((object)Data1 == null || (object)Data2 == null)
			{
				return false;
			}

			if (Data1.Type == DataType.AlphaCode && Data2.Type == DataType.AlphaCode)
			{
				return String.Compare(Data1.ToString(), Data2.ToString(), true) < 0;
			}
			else if (Data1.Type != DataType.AlphaCode && Data2.Type == DataType.AlphaCode)
			{
				return true;
			}
			else if (Data1.Type == DataType.AlphaCode && Data2.Type != DataType.AlphaCode)
			{
				return false;
			}
			else if (Data1.Value < Data2.Value)
			{
				return true;
			}
			else if (Data1.Value == Data2.Value)
			{
				if (Data1.Type != Data2.Type && (Data1.Type == DataType.LessThan && Data2.Type != DataType.NonDetect
				|| Data1.Type == DataType.NonDetect
				|| Data2.Type == DataType.GreaterThan))
				{
					return true;
				}
			}
			return false;
		}

		public static bool operator >=(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 >= d2;
		}

		public static bool operator >=(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 >= d2;
		}

		public static bool operator >=(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 >= d2;
		}

		public static bool operator >=(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 >= d2;
		}

		/// <summary>
		/// Built from == and &gt;, so Data 5 and Time 5 are neither &gt;= nor &lt;= each other.
		/// </summary>
		public static bool operator >=(TypedData Data1, TypedData Data2)
		{
			return (Data1 == Data2) || (Data1 > Data2);
		}

		public static bool operator <=(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 <= d2;
		}

		public static bool operator <=(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 <= d2;
		}

		public static bool operator <=(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 <= d2;
		}

		public static bool operator <=(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 <= d2;
		}

		public static bool operator <=(TypedData Data1, TypedData Data2)
		{
			return (Data1 == Data2) || (Data1 < Data2);
		}

		public static TypedData operator *(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 * d2;
		}

		public static TypedData operator *(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 * d2 ;
		}

		public static TypedData operator *(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 * d2;
		}

		public static TypedData operator *(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 * d2;
		}

		/// <summary>
		/// Both operands are normalized with Default and the normalized values are multiplied. If
		/// either comes out blank (text notes, unrecognised alpha codes), the result is a Blank
		/// without a source. The type comes from the original types' flags; "&lt;2" * 3 gives 6
		/// typed from the LessThan and Data flags, with the left operand's source.
		/// </summary>
		public static TypedData operator *(TypedData Data1, TypedData Data2)
		{
			if (!Data1.Normalize(GenericMethod.Default).IsBlank() && !Data2.Normalize(GenericMethod.Default).IsBlank())
			{
				return new TypedData(Data1.Normalize(GenericMethod.Default).Value * Data2.Normalize(GenericMethod.Default).Value, (Data1.Type.ToResultType() | Data2.Type.ToResultType()).ToDataType()).WithSource(Data1.Source);
			}
			else
			{
				return TypedData.Blank;
			}
		}

		public static TypedData operator +(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 + d2;
		}

		public static TypedData operator +(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 + d2;
		}

		public static TypedData operator +(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 + d2;
		}

		public static TypedData operator +(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 + d2;
		}

		public static TypedData operator +(TypedData Data1, TypedData Data2)
		{
			// Same scheme as multiplication: Default normalization, Blank if either side is blank,
			// flags ORed, and the left operand's source.
			if (!Data1.Normalize(GenericMethod.Default).IsBlank() && !Data2.Normalize(GenericMethod.Default).IsBlank())
			{
				return new TypedData(Data1.Normalize(GenericMethod.Default).Value + Data2.Normalize(GenericMethod.Default).Value, (Data1.Type.ToResultType() | Data2.Type.ToResultType()).ToDataType()).WithSource(Data1.Source);
			}
			else
			{
				return TypedData.Blank;
			}
		}

		public static TypedData operator /(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 / d2;
		}

		public static TypedData operator /(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 / d2;
		}

		public static TypedData operator /(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 / d2;
		}

		public static TypedData operator /(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 / d2;
		}

		public static TypedData operator /(TypedData Data1, TypedData Data2)
		{
			// The divisor's type goes through Invert before its flag is ORed in, and a stored
			// divisor value of zero yields Blank instead of a quotient.
			if (!Data1.Normalize(GenericMethod.Default).IsBlank() && !Data2.Normalize(GenericMethod.Default).IsBlank() && Data2.Value != 0.0)
			{
				return new TypedData(Data1.Normalize(GenericMethod.Default).Value / Data2.Normalize(GenericMethod.Default).Value, (Data1.Type.ToResultType() | Data2.Type.Invert().ToResultType()).ToDataType()).WithSource(Data1.Source);
			}
			else
			{
				return TypedData.Blank;
			}
		}

		public static TypedData operator -(int Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData((double)Data1);
			TypedData d2 = Data2;

			return d1 - d2;
		}

		public static TypedData operator -(TypedData Data1, int Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData((double)Data2);

			return d1 - d2;
		}

		public static TypedData operator -(double Data1, TypedData Data2)
		{
			TypedData d1 = new TypedData(Data1);
			TypedData d2 = Data2;

			return d1 - d2;
		}

		public static TypedData operator -(TypedData Data1, double Data2)
		{
			TypedData d1 = Data1;
			TypedData d2 = new TypedData(Data2);

			return d1 - d2;
		}

		public static TypedData operator -(TypedData Data1, TypedData Data2)
		{
			if (!Data1.Normalize(GenericMethod.Default).IsBlank() && !Data2.Normalize(GenericMethod.Default).IsBlank())
			{
				// The subtrahend's type is inverted as in division; when the combined flags come
				// out as exactly Date or exactly Time, the difference is returned as plain Data.
				ResultType resultType = Data1.Type.ToResultType() | Data2.Type.Invert().ToResultType();
				if (resultType == ResultType.Date || resultType == ResultType.Time)
				{
					return new TypedData(Data1.Normalize(GenericMethod.Default).Value - Data2.Normalize(GenericMethod.Default).Value, DataType.Data).WithSource(Data1.Source);
				}
				else
				{
					return new TypedData(Data1.Normalize(GenericMethod.Default).Value - Data2.Normalize(GenericMethod.Default).Value, resultType.ToDataType()).WithSource(Data1.Source);
				}
			}
			else
			{
				return TypedData.Blank;
			}
		}

		public override bool Equals(object Object)
		{
			// Any argument that is not a TypedData becomes null through as, and == then returns
			// false because this is not null.
			return Equals(Object as TypedData);
		}

		public bool Equals(TypedData Data)
		{
			return this == Data;
		}

		public override int GetHashCode()
		{
            // Uses the same Type and Value that == compares, so equal readings hash alike; values
            // beyond ±Int32.MaxValue, such as the sentinel or infinity, contribute 0.
            return ((int)Type) ^ ((Value >= -Int32.MaxValue && Value <= Int32.MaxValue) ? Convert.ToInt32(Value) : 0);
		}

		public static int Compare(TypedData Data1, TypedData Data2)
		{
			// Data1 must not be null, because CompareTo is called on it.
			return Data1.CompareTo(Data2);
		}

		public int CompareTo(object Object)
		{
			return CompareTo(Object as TypedData);
		}

		/// <summary>
		/// Returns 0 for equal pairs and for pairs that neither &lt; nor &gt; orders, such as Data
		/// and Time at the same number or a null argument, so sorts treat those as ties.
		/// </summary>
		public int CompareTo(TypedData Data)
		{
			if (this == Data)
			{
				return 0;
			}
			else if (this < Data)
			{
				return -1;
			}
			else if (this > Data)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// A null or blank limit is never exceeded, and neither is a limit from the other family
		/// (numbers against times, dates or alpha codes). Otherwise the qualifier-aware &gt;
		/// decides: "&gt;10" exceeds 10, but "&lt;10" and plain 10 do not.
		/// </summary>
		public bool ExceedsUpperLimit(object Limit)
		{
			TypedData limitData = new TypedData(Limit);
			if (limitData.IsBlank())
			{
				return false;
			}
			if (IsNumber() != limitData.IsNumber())
			{
				return false;
			}

			return this > limitData;
		}

		/// <summary>
		/// Mirrors the upper check with &lt;: "~5" and "&lt;5" fall below a limit of 5, and plain 5
		/// does not.
		/// </summary>
		public bool ExceedsLowerLimit(object Limit)
		{
			TypedData limitData = new TypedData(Limit);
			if (limitData.IsBlank())
			{
				return false;
			}
			if (IsNumber() != limitData.IsNumber())
			{
				return false;
			}

			return this < limitData;
		}

		public bool ExceedsLimits(object LowerLimit, object UpperLimit)
		{
			// Each bound is skipped on its own when it is blank.
			return ExceedsLowerLimit(LowerLimit) || ExceedsUpperLimit(UpperLimit);
		}

		public TypedData Normalize()
		{
			// Keeps numeric and alpha types as they are (a text note still becomes blank) and
			// resets DecimalPlaces, ShowDecimalPlaces and Tag to their defaults.
			return Normalize(GenericMethod.Preserve);
		}

		/// <summary>
		/// Returns a new reading with the receiver's source. Data passes through, and each
		/// qualified, alpha, time or date type follows its own group of Method. Blank input, text
		/// notes and group values with no matching case yield a Blank that keeps the source.
		/// </summary>
		public TypedData Normalize(GenericMethod Method)
		{
			if (IsBlank())
			{
				return Blank.WithSource(Source);
			}

			switch (Type)
			{
				case DataType.Data:
					return new TypedData(Value, Type).WithSource(Source);

				case DataType.LessThan:
					switch (Method.ToLT())
					{
						case LTMethod.Blank:
							return Blank.WithSource(Source);

						case LTMethod.Zero:
							return new TypedData(0.0).WithSource(Source);

						// Under Half, "<4" becomes Data 2.
						case LTMethod.Half:
							return new TypedData(Value / 2.0).WithSource(Source);

						case LTMethod.Value:
							return new TypedData(Value).WithSource(Source);

						case LTMethod.Preserve:
							return new TypedData(Value, Type).WithSource(Source);
					}
					break;

				case DataType.GreaterThan:
					switch (Method.ToGT())
					{
						case GTMethod.Blank:
							return Blank.WithSource(Source);

						case GTMethod.Zero:
							return new TypedData(0.0).WithSource(Source);

						// Under Twice, ">4" becomes Data 8.
						case GTMethod.Twice:
							return new TypedData(Value * 2.0).WithSource(Source);

						case GTMethod.Value:
							return new TypedData(Value).WithSource(Source);

						case GTMethod.Preserve:
							return new TypedData(Value, Type).WithSource(Source);
					}
					break;

				case DataType.NonDetect:
					switch (Method.ToND())
					{
						case NDMethod.Blank:
							return Blank.WithSource(Source);

						case NDMethod.Zero:
							return new TypedData(0.0).WithSource(Source);

						case NDMethod.Half:
							return new TypedData(Value / 2.0).WithSource(Source);

						case NDMethod.Value:
							return new TypedData(Value).WithSource(Source);

						case NDMethod.Preserve:
							return new TypedData(Value, Type).WithSource(Source);
					}
					break;

				case DataType.AlphaCode:
					switch (Method.ToAA())
					{
						case AAMethod.Blank:
							return Blank.WithSource(Source);

						case AAMethod.Zero:
							// Only these stored codes convert: the first two become Data 1 and the
							// next three Data 0; any other alpha code becomes blank.
							if (Value == 0.5000000000000034
							|| Value == 0.500000000000004)
							{
								return new TypedData(1).WithSource(Source);
							}
							else if (Value == 0.5000000000000893
							|| Value == 0.5000000000000019
							|| Value == 0.5000000000000028)
							{
								return new TypedData(0.0).WithSource(Source);
							}
							else
							{
								return Blank.WithSource(Source);
							}

						case AAMethod.Preserve:
							return new TypedData(Value, Type).WithSource(Source);
					}
					break;

				// Time and Date share DTMethod; Value drops the type and keeps the minutes or the
				// Julian number as plain Data.
				case DataType.Time:
				case DataType.Date:
					switch (Method.ToDT())
					{
						case DTMethod.Blank:
							return Blank.WithSource(Source);

						case DTMethod.Value:
							return new TypedData(Value).WithSource(Source);

						case DTMethod.Preserve:
							return new TypedData(Value, Type).WithSource(Source);
					}
					break;
			}

			return Blank.WithSource(Source);
		}

		/// <summary>
		/// Non-generic comparer for mixed lists: strings are parsed into TypedData first, and a
		/// pair that is not two TypedData, nulls included, counts as equal.
		/// </summary>
		public class Comparer : System.Collections.IComparer
		{
			int System.Collections.IComparer.Compare(object x, object y)
			{
				if (x != null && x is string)
				{
					x = new TypedData((string)x);
				}
				if (y != null && y is string)
				{
					y = new TypedData((string)y);
				}
				if (x != null && x is TypedData && y != null && y is TypedData)
				{
					return TypedData.Compare((TypedData)x, (TypedData)y);
				}
				return 0;
			}
		}

		/// <summary>
		/// Orders by Source.DateTime alone, so readings with no time (the default DateTime) sort
		/// first; a null on either side compares as equal.
		/// </summary>
		public class CompareByDate : IComparer<TypedData>
		{
			int IComparer<TypedData>.Compare(TypedData x, TypedData y)
			{
				if (x != null && y != null)
				{
					return DateTime.Compare(x.Source.DateTime, y.Source.DateTime);
				}

				return 0;
			}
		}

	}
}
