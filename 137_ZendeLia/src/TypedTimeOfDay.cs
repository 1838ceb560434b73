/*
 * Represents a clock time as minutes into the day in an immutable int, with 0 as blank and 1 to
 * 1440 as the accepted range for plain ints. DateTime input goes through the TimeOfDayHourly
 * extension, and TimeSpan and string input are converted by their total minutes. Every such
 * conversion is rounded by Convert.ToInt32, and any failure is swallowed, which leaves the value
 * blank. Equality, ordering, hashing and the nested Comparer all compare the minute count.
 * ToString renders through the ToTimeSpan extension with the time-of-day flag set.
 */
using System;
using System.Collections;

namespace ZendeLia {
    public class TypedTimeOfDay : IEquatable<TypedTimeOfDay>, IComparable<TypedTimeOfDay>, IComparable, ICloneable {
        #region Value
        private const int _blankValue = 0;
        private const int _minValue = 1;
        /// <summary>
        /// 1440 is the number of minutes in 24 hours, so a plain int can express any minute up to
        /// the end of the day.
        /// </summary>
        private const int _maxValue = 1440;
        readonly int _Value;
        public object Tag;
        public int Value { get { return _Value; } }
        #endregion

        #region Constructors
        public TypedTimeOfDay(TypedTimeOfDay TypedTimeOfDay) {
            _Value = TypedTimeOfDay.Value;
        }

        /// <summary>
        /// Takes the total minutes of the TimeSpan that TimeOfDayHourly returns. If that conversion
        /// throws, the empty catch leaves the value blank.
        /// </summary>
        public TypedTimeOfDay(DateTime Value) {
            try {
                _Value = Convert.ToInt32(Value.TimeOfDayHourly().TotalMinutes);
            } catch { }
        }

        /// <summary>
        /// No range check is made here, so a TimeSpan of 0 gives a blank value, and spans longer
        /// than a day or negative spans are stored as they are.
        /// </summary>
        public TypedTimeOfDay(TimeSpan Value) {
            try {
                _Value = Convert.ToInt32(Value.TotalMinutes);
            } catch { }
        }

        /// <summary>
        /// Values outside 1 to 1440 leave the value blank, including 0 itself.
        /// </summary>
        public TypedTimeOfDay(int Value) {
            if (Value >= _minValue && Value <= _maxValue)
                _Value = Value;
        }

        /// <summary>
        /// An int outside the range fails its branch, matches no later one and stays blank, as do
        /// unmatched types and null.
        /// </summary>
        public TypedTimeOfDay(object Value) {
            if (Value is TypedTimeOfDay) {
                _Value = ((TypedTimeOfDay)Value).Value;
            } else if (Value is int && (int)Value >= _minValue && (int)Value <= _maxValue) {
                _Value = (int)Value;
            } else if (Value is DateTime) {
                try {
                    _Value = Convert.ToInt32(((DateTime)Value).TimeOfDayHourly().TotalMinutes);
                } catch { }
            } else if (Value is TimeSpan) {
                try {
                    _Value = Convert.ToInt32(((TimeSpan)Value).TotalMinutes);
                } catch { }
            } else if (Value is string) {
                try {
                    _Value = Convert.ToInt32(((string)Value).ToTimeSpan(true).TotalMinutes);
                } catch { }
            }
        }

        public TypedTimeOfDay(string theString) {
            if (theString != null)
                theString = theString.Trim();

            if (!String.IsNullOrEmpty(theString))
                try {
                    // Parses with the true flag of the ToTimeSpan extension, unlike TypedDuration.
                    // A parse or rounding exception leaves the value blank.
                    _Value = Convert.ToInt32(theString.ToTimeSpan(true).TotalMinutes);
                } catch { }
        }

        public object Clone() {
            return new TypedTimeOfDay(this);
        }
        #endregion

        #region Casting
        public static explicit operator TypedTimeOfDay(DateTime Value) {
            return new TypedTimeOfDay(Value);
        }

        public static explicit operator TypedTimeOfDay(TimeSpan Value) {
            return new TypedTimeOfDay(Value);
        }

        public static explicit operator TypedTimeOfDay(int Value) {
            return new TypedTimeOfDay(Value);
        }

        public static explicit operator TypedTimeOfDay(string String) {
            return new TypedTimeOfDay(String);
        }
        #endregion

        #region String Conversion
        public override string ToString() {
            return ToString(null);
        }

        /// <summary>
        /// The output is empty for a blank value. Otherwise the minute count is rendered through
        /// the ToTimeSpan extension's ToString overload with the true flag.
        /// </summary>
        public string ToString(string Format) {
            string theString = "";
            if (!this.IsBlank()) {
                theString = ((int)Value).ToTimeSpan().ToString(Format, true);
            }

            return theString;
        }
        #endregion

        #region Special Values
        public static TypedTimeOfDay Blank {
            get {
                return new TypedTimeOfDay(0);
            }
        }

        public static TypedTimeOfDay MinValue {
            get {
                return new TypedTimeOfDay(_minValue);
            }
        }

        public static TypedTimeOfDay MaxValue {
            get {
                return new TypedTimeOfDay(_maxValue);
            }
        }

        /// <summary>
        /// Built from the current local DateTime through the DateTime constructor, so it follows
        /// TimeOfDayHourly's handling of the clock.
        /// </summary>
        public static TypedTimeOfDay Now {
            get {
                return new TypedTimeOfDay(DateTime.Now);
            }
        }
        #endregion

        #region Functions
        public static bool IsBlank(TypedTimeOfDay Data) {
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
        public static bool operator ==(TypedTimeOfDay Data1, TypedTimeOfDay Data2) {
            if (((object)(Data1) == null) && ((object)(Data2) == null)) return true;
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data1.Value == Data2.Value;
        }

        public static bool operator !=(TypedTimeOfDay Data1, TypedTimeOfDay Data2) {
            return !(Data1 == Data2);
        }

        /// <summary>
        /// Delegates to &lt; with the operands swapped, so a null on either side gives false.
        /// </summary>
        public static bool operator >(TypedTimeOfDay Data1, TypedTimeOfDay Data2) {
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data2 < Data1;
        }

        public static bool operator <(TypedTimeOfDay Data1, TypedTimeOfDay Data2) {
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data1.Value < Data2.Value;
        }

        public static bool operator >=(TypedTimeOfDay Data1, TypedTimeOfDay Data2) {
            return (Data1 == Data2) || (Data1 > Data2);
        }

        public static bool operator <=(TypedTimeOfDay Data1, TypedTimeOfDay Data2) {
            return (Data1 == Data2) || (Data1 < Data2);
        }
        #endregion

        #region Computational Interfaces
        public override bool Equals(object Object) {
            return Equals(Object as TypedTimeOfDay);
        }

        public bool Equals(TypedTimeOfDay Data) {
            return (this == Data);
        }

        public override int GetHashCode() {
            return Value.GetHashCode();
        }

        public static int Compare(TypedTimeOfDay Data1, TypedTimeOfDay Data2) {
            return Data1.CompareTo(Data2);
        }

        public int CompareTo(object Object) {
            return CompareTo(Object as TypedTimeOfDay);
        }

        /// <summary>
        /// A null Data leaves ==, &lt; and &gt; all false, so the method falls through to 0.
        /// </summary>
        public int CompareTo(TypedTimeOfDay Data) {
            if (this == Data)
                return 0;
            if (this < Data)
                return -1;
            if (this > Data)
                return 1;
            return 0;
        }
        #endregion

        #region Comparer Class
        /// <summary>
        /// Strings are parsed into TypedTimeOfDay before comparing. A pair that is not two
        /// TypedTimeOfDay values, including one with a null, compares as 0.
        /// </summary>
        public class Comparer : IComparer {
            int IComparer.Compare(object x, object y) {
                if (x != null && x is string) x = new TypedTimeOfDay((string)x);
                if (y != null && y is string) y = new TypedTimeOfDay((string)y);

                if (x != null && x is TypedTimeOfDay && y != null && y is TypedTimeOfDay)
                    return TypedTimeOfDay.Compare((TypedTimeOfDay)x, (TypedTimeOfDay)y);

                return 0;
            }
        }
        #endregion
    }
}
