/*
 * Holds a date as an int day number, taken from the ToJulian extension, in an immutable Value.
 * Zero means blank, and every other value is clamped into a fixed range. Each constructor funnels
 * its input, whether a DateTime, int, string or boxed object, through Normalize. Equality,
 * ordering, hashing and the nested Comparer then work on Value alone, so two instances are equal
 * exactly when their day numbers match. Tag is a free, mutable slot that plays no part in
 * comparison and is not carried over by the copy constructor or Clone.
 */
using System;
using System.Collections;

namespace ZendeLia {
    public class TypedDate : IEquatable<TypedDate>, IComparable<TypedDate>, IComparable, ICloneable {
        #region Value
        /// <summary>
        /// Value 0 is the blank marker that IsBlank tests for and that unmatched constructor input
        /// leaves behind.
        /// </summary>
        private const int _blankValue = 0;
        private const int _minValue = 1;
        private const int _maxValue = 5373484;
        readonly int _Value;
        public object Tag;
        public int Value { get { return _Value; } }

        /// <summary>
        /// Zero and negative inputs become blank, and values at or past the ends are pinned to the
        /// limits. For example, -5 gives 0 and 9999999 gives 5373484.
        /// </summary>
        private int Normalize(int value) {
            // enforces min & max values
            if (value <= _blankValue) return _blankValue;
            if (value <= _minValue) return _minValue;
            if (value >= _maxValue) return _maxValue;
            return value;
        }
        #endregion

        #region Constructors
        public TypedDate(TypedDate typedDate) {
            _Value = typedDate.Value;
        }

        public TypedDate(DateTime Value) {
            _Value = Normalize(Value.ToJulian());
        }

        public TypedDate(int Value) {
            _Value = Normalize(Value);
        }

        /// <summary>
        /// Input of any other type, including null, matches no branch and leaves _Value at 0, so
        /// the result is blank.
        /// </summary>
        public TypedDate(object Value) {
            if (Value is TypedDate) {
                _Value = ((TypedDate)Value).Value;
            } else if (Value is int) {
                _Value = Normalize((int)Value);
            } else if (Value is DateTime) {
                _Value = Normalize(((DateTime)Value).ToJulian());
            } else if (Value is string) {
                _Value = Normalize((((string)Value).ToDateTime(false)).ToJulian());
            }
        }

        /// <summary>
        /// A null, empty or whitespace-only string skips parsing and yields a blank date.
        /// </summary>
        public TypedDate(string theString) {
            if (theString != null)
                theString = theString.Trim();

            if (!String.IsNullOrEmpty(theString))
                _Value = Normalize(theString.ToDateTime(false).ToJulian());
        }

        public object Clone() {
            return new TypedDate(this);
        }
        #endregion

        #region Casting
        public static explicit operator TypedDate(DateTime Value) {
            return new TypedDate(Value);
        }

        public static explicit operator TypedDate(int Value) {
            return new TypedDate(Value);
        }

        public static explicit operator TypedDate(string String) {
            return new TypedDate(String);
        }
        #endregion

        #region String Conversion
        public override string ToString() {
            return ToString(null);
        }

        /// <summary>
        /// The output is empty for a blank date. Otherwise the day number goes through the
        /// ToDateTime and ToStringHourly extensions.
        /// </summary>
        public string ToString(string Format) {
            string theString = "";
            if (!this.IsBlank()) {
                theString = ((int)Value).ToDateTime().ToStringHourly();
            }

            return theString;
        }
        #endregion

        #region Special Values
        public static TypedDate Blank {
            get {
                return new TypedDate(0);
            }
        }

        public static TypedDate MinValue {
            get {
                return new TypedDate(_minValue);
            }
        }

        public static TypedDate MaxValue {
            get {
                return new TypedDate(_maxValue);
            }
        }

        public static TypedDate Today {
            get {
                return new TypedDate(DateTime.Today);
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Data must not be null, because the call dereferences it.
        /// </summary>
        public static bool IsBlank(TypedDate Data) {
            return Data.IsBlank();
        }

        public bool IsBlank() {
            // Blank builds a new instance with Value 0, so this test is a value comparison against
            // 0.
            return (Equals(Blank));
        }

        public bool IsNumeric() {
            return !this.IsBlank();
        }
        #endregion

        #region Logical Operators
        /// <summary>
        /// Casting to object makes these null checks reference tests instead of recursive calls
        /// into this operator.
        /// </summary>
        public static bool operator ==(TypedDate Data1, TypedDate Data2) {
            if (((object)(Data1) == null) && ((object)(Data2) == null)) return true;
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data1.Value == Data2.Value;
        }

        public static bool operator !=(TypedDate Data1, TypedDate Data2) {
            return !(Data1 == Data2);
        }

        /// <summary>
        /// A null on either side makes both &lt; and &gt; false. &gt;= and &lt;= still return true
        /// for two nulls, because they test == first.
        /// </summary>
        public static bool operator >(TypedDate Data1, TypedDate Data2) {
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data2.Value < Data1.Value;
        }

        public static bool operator <(TypedDate Data1, TypedDate Data2) {
            if (((object)(Data1) == null) || ((object)(Data2) == null)) return false;
            return Data1.Value < Data2.Value;
        }

        public static bool operator >=(TypedDate Data1, TypedDate Data2) {
            return (Data1 == Data2) || (Data1 > Data2);
        }

        public static bool operator <=(TypedDate Data1, TypedDate Data2) {
            return (Data1 == Data2) || (Data1 < Data2);
        }
        #endregion

        #region Computational Interfaces
        public override bool Equals(object Object) {
            return Equals(Object as TypedDate);
        }

        public bool Equals(TypedDate Data) {
            return (this == Data);
        }

        public override int GetHashCode() {
            // Only instances with equal Value are equal, and the hash is taken from Value alone.
            return Value.GetHashCode();
        }

        public static int Compare(TypedDate Data1, TypedDate Data2) {
            return Data1.CompareTo(Data2);
        }

        public int CompareTo(object Object) {
            return CompareTo(Object as TypedDate);
        }

        /// <summary>
        /// Comparing with null reaches none of the first three returns, because == and the ordering
        /// operators are all false. The result is 0, so null sorts as equal to any instance.
        /// </summary>
        public int CompareTo(TypedDate Data) {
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
        /// Strings are parsed into TypedDate before comparing, so string and TypedDate items can be
        /// sorted together. Any pair that is not two TypedDates after that step, including one with
        /// a null, compares as 0.
        /// </summary>
        public class Comparer : IComparer {
            int IComparer.Compare(object x, object y) {
                if (x != null && x is string) x = new TypedDate((string)x);
                if (y != null && y is string) y = new TypedDate((string)y);

                if (x != null && x is TypedDate && y != null && y is TypedDate)
                    return TypedDate.Compare((TypedDate)x, (TypedDate)y);

                return 0;
            }
        }
        #endregion
    }
}
