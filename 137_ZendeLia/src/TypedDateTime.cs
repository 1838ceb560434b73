/*
 * Stores a date-time as DateTime ticks in an immutable long, with 0 as blank. Normalize clamps the
 * ticks to fixed limits and then rounds them. A value that falls exactly on a midnight stays a
 * whole-day tick count. Any other value is floored to the minute and given a fixed 10000-tick
 * offset, so the date and time forms never collide. The Date and Time properties split a value
 * into a TypedDate and a TypedTimeOfDay. Equality, ordering, hashing, the Comparer and the string
 * TypeConverter all go through Value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Collections;
using System.Data.SqlTypes;

namespace ZendeLia {
    /// <summary>
    /// TypedDateTime is a DateTime with blanks and minimum/maximum values.  It is also able to format itself.
    /// </summary>
    [TypeConverter(typeof(Converter))]
    public class TypedDateTime : IEquatable<TypedDateTime>, IComparable<TypedDateTime>, IComparable, ICloneable {
        #region Value
        private const long _blankValue = 0;
        /// <summary>
        /// Equals one minute of ticks (600000000) plus the same 10000-tick offset that Normalize
        /// adds to time values.
        /// </summary>
        private const long _minValue = 600010000;
        private const long _maxValue = 3155378975400010000;
        readonly long _Value;
        public object Tag;
        public long Value { get { return _Value; } }

        /// <summary>
        /// A blank value maps to the blank TypedDate, not to the date of tick 0.
        /// </summary>
        public TypedDate Date { get { if (!this.IsBlank()) return new TypedDate(new DateTime(_Value)); else return TypedDate.Blank; } }
        public TypedTimeOfDay Time { get { if (!this.IsBlank()) return new TypedTimeOfDay(new DateTime(_Value)); else return TypedTimeOfDay.Blank; } }

        private long Normalize(long value) { return Normalize(value, false); }

        /// <summary>
        /// 864000000000 and 600000000 are the tick counts of one day and one minute. For example,
        /// one day plus 1.5 minutes (864900000000 ticks) is floored to minute 1441, giving
        /// 864600000000, and then becomes 864600010000 after the offset. A midnight with
        /// displayTime set still takes the minute form, so it reads as a time rather than a plain
        /// date.
        /// </summary>
        private long Normalize(long value, bool displayTime) {
            // enforces min & max values
            if (value <= _blankValue) return _blankValue;
            if (value <= _minValue) return _minValue;
            if (value >= _maxValue) return _maxValue;
            // strips ticks down to minutes
            // if displayTime, zero out seconds, else zero out hours
            if (displayTime || value % 864000000000 != 0) return (value / 600000000) * 600000000 + 10000;
            else return (value / 864000000000) * 864000000000;
        }
        #endregion

        #region Constructors
        public TypedDateTime(TypedDateTime typedDateTime) {
            _Value = typedDateTime.Value;
        }

        public TypedDateTime(DateTime Value) {
            _Value = Normalize(Value.Ticks);
        }

        /// <summary>
        /// Out-of-range input is left blank here rather than clamped. The object constructor's long
        /// branch clamps instead.
        /// </summary>
        public TypedDateTime(long Value) {
            if (Value >= _minValue && Value <= _maxValue)
                _Value = Normalize(Value);
        }

        /// <summary>
        /// The int goes through the ToDateTime extension, and the resulting ticks must fall inside
        /// the range or the value stays blank.
        /// </summary>
        public TypedDateTime(int Value) {
            long ticks = Value.ToDateTime().Ticks;
            if (ticks >= _minValue && ticks <= _maxValue)
                _Value = Normalize(ticks);
        }

        public TypedDateTime(object Value) {
            if (Value is TypedDateTime) {
                _Value = ((TypedDateTime)Value).Value;
            } else if (Value is long) {
                _Value = Normalize((long)Value);
            } else if (Value is DateTime) {
                _Value = Normalize(((DateTime)Value).Ticks);
            } else if (Value is SqlDateTime) {
                // A null SqlDateTime leaves the value blank. Input of an unmatched type, or null
                // input, does the same.
                if (!((SqlDateTime)Value).IsNull)
                    _Value = Normalize(((SqlDateTime)Value).Value.Ticks);
            } else if (Value is string) {
                // A trailing am, pm, " a" or " p", in any letter case, marks the text as a clock
                // time. It is parsed with ToDateTime(true) and normalized with displayTime set, so
                // the minute form is kept even for midnight.
                if (((string)Value).ToLower().EndsWith("am") || ((string)Value).ToLower().EndsWith("pm") || ((string)Value).ToLower().EndsWith(" a") || ((string)Value).ToLower().EndsWith(" p"))
                    _Value = Normalize((((string)Value).ToDateTime(true)).Ticks, true);
                else
                    _Value = Normalize((((string)Value).ToDateTime(false)).Ticks);
            } else if (Value is TypedDate) {
                // Converts the TypedDate's day number back to a DateTime and normalizes its ticks,
                // so the result is a whole-day value.
                _Value = Normalize(((int)((TypedDate)Value).Value).ToDateTime().Ticks);
            }
        }

        public TypedDateTime(string theString) {
            if (theString != null)
                theString = theString.Trim();

            // Unlike the object constructor, this path always parses with ToDateTime(false) and
            // never looks for an am/pm suffix.
            if (!String.IsNullOrEmpty(theString))
                _Value = Normalize((theString.ToDateTime(false)).Ticks);
        }

        public object Clone() {
            return new TypedDateTime(this);
        }
        #endregion

        #region Casting
        public static explicit operator TypedDateTime(DateTime Value) {
            return new TypedDateTime(Value);
        }

        public static explicit operator TypedDateTime(long Value) {
            return new TypedDateTime(Value);
        }

        public static explicit operator TypedDateTime(int Value) {
            return new TypedDateTime(Value);
        }

        public static explicit operator TypedDateTime(string String) {
            return new TypedDateTime(String);
        }

        public static explicit operator TypedDateTime(SqlDateTime Value) {
            return new TypedDateTime((object)Value);
        }
        #endregion

        #region String Conversion
        public override string ToString() {
            return ToString(null);
        }

        public string ToString(string Format) {
            string theString = string.Empty;
            if (!this.IsBlank()) {
                theString = new DateTime(Value).ToStringHourly();
            }

            return theString;
        }
        #endregion

        #region Special Values
        public static TypedDateTime Blank {
            get {
                return new TypedDateTime(0L);
            }
        }

        public static TypedDateTime MinValue {
            get {
                return new TypedDateTime(_minValue);
            }
        }

        public static TypedDateTime MaxValue {
            get {
                return new TypedDateTime(_maxValue);
            }
        }

        public static TypedDateTime Today {
            get {
                return new TypedDateTime(DateTime.Today);
            }
        }

        public static TypedDateTime Now {
            get {
                return new TypedDateTime(DateTime.Now);
            }
        }
        #endregion

        #region Functions
        public static bool IsBlank(TypedDateTime Data) {
            return Data.IsBlank();
        }

        public bool IsBlank() {
            return (Equals(Blank));
        }

        public bool IsNumeric() {
            return !this.IsBlank();
        }
        #endregion

        #region Logical Operators
        public static bool operator ==(TypedDateTime Data1, TypedDateTime Data2) {
            if (((object)(Data1) == null) && ((object)(Data2) == null)) return true;
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data1.Value == Data2.Value;
        }

        public static bool operator !=(TypedDateTime Data1, TypedDateTime Data2) {
            return !(Data1 == Data2);
        }

        /// <summary>
        /// Defined through &lt; with the operands swapped, so it shares &lt;'s rule that a null on
        /// either side gives false.
        /// </summary>
        public static bool operator >(TypedDateTime Data1, TypedDateTime Data2) {
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data2 < Data1;
        }

        public static bool operator <(TypedDateTime Data1, TypedDateTime Data2) {
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data1.Value < Data2.Value;
        }

        public static bool operator >=(TypedDateTime Data1, TypedDateTime Data2) {
            return (Data1 == Data2) || (Data1 > Data2);
        }

        public static bool operator <=(TypedDateTime Data1, TypedDateTime Data2) {
            return (Data1 == Data2) || (Data1 < Data2);
        }
        #endregion

        #region Computational Interfaces
        public override bool Equals(object Object) {
            return Equals(Object as TypedDateTime);
        }

        public bool Equals(TypedDateTime Data) {
            return (this == Data);
        }

        public override int GetHashCode() {
            // The unchecked long-to-int cast keeps only the low 32 bits. Equal values still hash
            // alike, but values that differ only in their high bits collide.
            return (int)Value;
        }

        public static int Compare(TypedDateTime Data1, TypedDateTime Data2) {
            return Data1.CompareTo(Data2);
        }

        public int CompareTo(object Object) {
            return CompareTo(Object as TypedDateTime);
        }

        /// <summary>
        /// A null Data makes ==, &lt; and &gt; all false, so the method returns 0.
        /// </summary>
        public int CompareTo(TypedDateTime Data) {
            if (this == Data)
                return 0;
            if (this < Data)
                return -1;
            if (this > Data)
                return 1;
            return 0;
        }
        #endregion

        #region Converter Class
        public class Converter : TypeConverter {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
                if (sourceType == typeof(string))
                    return true;
                else
                    return base.CanConvertFrom(context, sourceType);
            }

            /// <summary>
            /// Strings go through the string constructor, so surrounding whitespace is trimmed and
            /// blank text gives a blank value. Every other source type is left to the base
            /// TypeConverter.
            /// </summary>
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
                if (value is string)
                    return new TypedDateTime((string)value);
                else
                    return base.ConvertFrom(context, culture, value);
            }

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
                if (destinationType == typeof(string))
                    return true;
                else
                    return base.CanConvertTo(context, destinationType);
            }

            /// <summary>
            /// Adds nothing of its own. Conversion to string, which CanConvertTo advertises, is
            /// carried out by the base TypeConverter.
            /// </summary>
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
        #endregion

        #region Comparer Class
        /// <summary>
        /// Strings are parsed into TypedDateTime before comparing. A pair that is not two
        /// TypedDateTime values, including one with a null, compares as 0.
        /// </summary>
        public class Comparer : IComparer {
            int IComparer.Compare(object x, object y) {
                if (x != null && x is string) x = new TypedDateTime((string)x);
                if (y != null && y is string) y = new TypedDateTime((string)y);

                if (x != null && x is TypedDateTime && y != null && y is TypedDateTime)
                    return TypedDateTime.Compare((TypedDateTime)x, (TypedDateTime)y);

                return 0;
            }
        }
        #endregion
    }
}
