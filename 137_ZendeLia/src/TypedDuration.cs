/*
 * Represents a span of time as a whole number of minutes in an immutable int, with 0 as blank.
 * TimeSpan, string and boxed inputs are rounded to minutes through Convert.ToInt32, and any
 * conversion failure is swallowed, which leaves the value blank. Plain int input is accepted only
 * inside the minimum and maximum range. Equality, ordering, hashing and the Comparer all work on
 * the minute count. ToString defaults to an hh:mm rendering.
 */
using System;
using System.Collections;

namespace ZendeLia {
    public class TypedDuration : IEquatable<TypedDuration>, IComparable<TypedDuration>, IComparable, ICloneable {
        #region Value
        private const int _blankValue = 0;
        private const int _minValue = 1;
        /// <summary>
        /// The upper limit is int.MaxValue, so any positive int is a valid duration.
        /// </summary>
        private const int _maxValue = 2147483647;
        readonly int _Value;
        public object Tag;
        public int Value { get { return _Value; } }
        #endregion

        #region Constructors
        public TypedDuration(TypedDuration TypedDuration) {
            _Value = TypedDuration.Value;
        }

        /// <summary>
        /// Convert.ToInt32 rounds half to even, so 1.5 minutes gives 2 and 2.5 minutes also gives
        /// 2. A span too large for an int throws OverflowException, and the empty catch leaves the
        /// value blank. Negative spans are not range-checked here, so they are stored as negative
        /// minutes.
        /// </summary>
        public TypedDuration(TimeSpan Value) {
            try {
                _Value = Convert.ToInt32(Value.TotalMinutes);
            } catch { }
        }

        /// <summary>
        /// Zero and negative ints leave the value blank.
        /// </summary>
        public TypedDuration(int Value) {
            if (Value >= _minValue && Value <= _maxValue)
                _Value = Value;
        }

        /// <summary>
        /// The int branch requires the range check, so an out-of-range int fails that test. It
        /// matches no later branch and ends up blank. Unmatched types and null also give a blank
        /// value.
        /// </summary>
        public TypedDuration(object Value) {
            if (Value is TypedDuration) {
                _Value = ((TypedDuration)Value).Value;
            } else if (Value is int && (int)Value >= _minValue && (int)Value <= _maxValue) {
                _Value = (int)Value;
            } else if (Value is TimeSpan) {
                try {
                    _Value = Convert.ToInt32(((TimeSpan)Value).TotalMinutes);
                } catch { }
            } else if (Value is string) {
                try {
                    _Value = Convert.ToInt32(((string)Value).ToTimeSpan(false).TotalMinutes);
                } catch { }
            }
        }

        public TypedDuration(string theString) {
            if (theString != null)
                theString = theString.Trim();

            if (!String.IsNullOrEmpty(theString))
                try {
                    // The false flag is passed to the ToTimeSpan extension, while TypedTimeOfDay
                    // parses with true. A parse or rounding exception is swallowed and leaves the
                    // value blank.
                    _Value = Convert.ToInt32(theString.ToTimeSpan(false).TotalMinutes);
                } catch { }
        }

        public object Clone() {
            return new TypedDuration(this);
        }
        #endregion

        #region Casting
        public static explicit operator TypedDuration(TimeSpan Value) {
            return new TypedDuration(Value);
        }

        public static explicit operator TypedDuration(int Value) {
            return new TypedDuration(Value);
        }

        public static explicit operator TypedDuration(string String) {
            return new TypedDuration(String);
        }
        #endregion

        #region String Conversion
        public override string ToString() {
            return this.ToString("hh:mm");
        }

        /// <summary>
        /// The output is empty for a blank duration. Otherwise the minute count goes through the
        /// ToTimeSpan extension and that extension's ToString overload with the false flag.
        /// </summary>
        public string ToString(string Format) {
            string theString = "";
            if (!this.IsBlank()) {
                theString = ((int)Value).ToTimeSpan().ToString(Format, false);
            }

            return theString;
        }
        #endregion

        #region Special Values
        public static TypedDuration Blank {
            get {
                return new TypedDuration(0);
            }
        }

        public static TypedDuration MinValue {
            get {
                return new TypedDuration(_minValue);
            }
        }

        public static TypedDuration MaxValue {
            get {
                return new TypedDuration(_maxValue);
            }
        }
        #endregion

        #region Functions
        public static bool IsBlank(TypedDuration Data) {
            return Data.IsBlank();
        }

        /// <summary>
        /// True only when the minute count is 0, since Blank is a new instance holding 0.
        /// </summary>
        public bool IsBlank() {
            return (Equals(Blank));
        }

        public bool IsNumeric() {
            return !this.IsBlank();
        }
        #endregion

        #region Logical Operators
        public static bool operator ==(TypedDuration Data1, TypedDuration Data2) {
            if (((object)(Data1) == null) && ((object)(Data2) == null)) return true;
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data1.Value == Data2.Value;
        }

        public static bool operator !=(TypedDuration Data1, TypedDuration Data2) {
            return !(Data1 == Data2);
        }

        /// <summary>
        /// Defined through &lt; with the operands swapped, so a null on either side gives false.
        /// </summary>
        public static bool operator >(TypedDuration Data1, TypedDuration Data2) {
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data2 < Data1;
        }

        public static bool operator <(TypedDuration Data1, TypedDuration Data2) {
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data1.Value < Data2.Value;
        }

        public static bool operator >=(TypedDuration Data1, TypedDuration Data2) {
            return (Data1 == Data2) || (Data1 > Data2);
        }

        public static bool operator <=(TypedDuration Data1, TypedDuration Data2) {
            return (Data1 == Data2) || (Data1 < Data2);
        }
        #endregion

        #region Computational Interfaces
        public override bool Equals(object Object) {
            return Equals(Object as TypedDuration);
        }

        public bool Equals(TypedDuration Data) {
            return (this == Data);
        }

        public override int GetHashCode() {
            return Value.GetHashCode();
        }

        public static int Compare(TypedDuration Data1, TypedDuration Data2) {
            return Data1.CompareTo(Data2);
        }

        public int CompareTo(object Object) {
            return CompareTo(Object as TypedDuration);
        }

        /// <summary>
        /// When Data is null, every check fails and the result is 0.
        /// </summary>
        public int CompareTo(TypedDuration Data) {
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
        /// Strings are parsed into TypedDuration first. A pair that is not two TypedDuration values
        /// compares as 0.
        /// </summary>
        public class Comparer : IComparer {
            int IComparer.Compare(object x, object y) {
                if (x != null && x is string) x = new TypedDuration((string)x);
                if (y != null && y is string) y = new TypedDuration((string)y);

                if (x != null && x is TypedDuration && y != null && y is TypedDuration)
                    return TypedDuration.Compare((TypedDuration)x, (TypedDuration)y);

                return 0;
            }
        }
        #endregion
    }
}
