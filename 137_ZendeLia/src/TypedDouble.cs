/*
 * Wraps one double with a display precision, using double.MinValue as a sentinel for "no value"
 * (blank). Constructors from int, double, string or object convert their input and leave the
 * instance blank when it can't be converted. ToString picks a fixed-decimals format when
 * DecimalPlaces is set, and otherwise a non-exponent pattern for mid-range magnitudes. Equality,
 * hashing and every comparison operator look only at Value, and CompareTo and the nested Comparer
 * are built on those operators.
 */
using System;
using System.Collections;

namespace ZendeLia
{
    public class TypedDouble : IEquatable<TypedDouble>, IComparable<TypedDouble>, IComparable, ICloneable
    {
        /// <summary>
        /// An instance holding double.MinValue counts as empty: IsBlank is true and ToString
        /// returns "". Being the lowest double, blank sorts before every other value.
        /// </summary>
        private const double _blankValue = double.MinValue;                             // set TypedDouble blank value
        /// <summary>
        /// This differs from the blank value, so TypedDouble.MinValue is numeric rather than blank.
        /// </summary>
        private const double _minValue = -1.7976931348623155e+308;                      // set TypedDouble min double value
        private const double _maxValue = double.MaxValue;                               // set TypedDouble max double value
        /// <summary>
        /// Not copied by the copy constructor or Clone, and not part of equality or hashing.
        /// </summary>
        public object Tag = null;                                                       // optional object tag
        public double Value
        {
            get
            {
                return _Value;
            }
        }                                                   // double value property

        public int DecimalPlaces
        {
            get
            {
                return _DecimalPlaces;
            }
            set
            {
                _DecimalPlaces = value;
            }
        }                        // number of decimal places

        public bool ShowDecimalPlaces
        {
            get
            {
                return _ShowDecimalPlaces;
            }
            set
            {
                _ShowDecimalPlaces = value;
            }
        }                  // is number of decimal places shown

        private readonly double _Value = _blankValue;                                    // double value member
        /// <summary>
        /// int.MaxValue means no fixed decimal places; ToString then falls back to the general
        /// formatting in ToString(string).
        /// </summary>
        private int _DecimalPlaces = int.MaxValue;                                       // number of decimal places
        private bool _ShowDecimalPlaces = true;                                         // is number of decimal places shown

        /// <summary>
        /// typedDouble must not be null, because its properties are read directly.
        /// </summary>
        public TypedDouble(TypedDouble typedDouble)
        { _Value = typedDouble.Value; _DecimalPlaces = typedDouble.DecimalPlaces; _ShowDecimalPlaces = typedDouble.ShowDecimalPlaces; }    // constructor - copy

        public TypedDouble(double Value)
        { _Value = Value; }																				// constructor - double

        /// <summary>
        /// Passing int.MaxValue means "not specified" and leaves the default in place.
        /// </summary>
        public TypedDouble(double Value, int DecimalPlaces)
        {
            _Value = Value;
            if (DecimalPlaces != int.MaxValue)
            {
                _DecimalPlaces = DecimalPlaces;
            }
        }											// constructor - double / number of decimal places

        public TypedDouble(int Value)
        { _Value = Value; }																				// constructor - int

        /// <summary>
        /// Null, or any type other than TypedDouble, int, double or a parseable string, leaves the
        /// instance blank. The TypedDouble branch copies DecimalPlaces but not ShowDecimalPlaces.
        /// </summary>
        public TypedDouble(object Value)
        {
            if (Value is TypedDouble)
            {
                _Value = ((TypedDouble)Value).Value;
                _DecimalPlaces = ((TypedDouble)Value).DecimalPlaces;
            }
            else 
            if ((Value is int) && ((int)Value >= _minValue) && ((int)Value <= _maxValue))
            {
                _Value = (int)Value;
            }
            else 
            if (Value is double)
            {
                _Value = (double)Value;
            }
            else 
            if ((Value is string) && (Double.TryParse((string)Value, out double d)))
            {
                // Double.TryParse here uses the current culture; an unparseable string keeps the
                // blank value.
                _Value = d;
            }
        }																		// constructor - object

        /// <summary>
        /// Only a double that is not the blank sentinel sets the value, so an int or string passed
        /// here gives a blank instance. Decimal places apply only when an int other than
        /// int.MaxValue is given.
        /// </summary>
        public TypedDouble(object Value, object DecimalPlaces)
        {
            if ((Value is double) && ((double)Value != _blankValue))
            {
                _Value = (double)Value;
            }
            if ((DecimalPlaces is int) && ((int)DecimalPlaces != int.MaxValue))
            {
                _DecimalPlaces = (int)DecimalPlaces;
            }
        }					// constructor - object / number of decimal places

        /// <summary>
        /// Null, whitespace-only or unparseable text yields blank; e.g. " 2.5 " trims to "2.5" and
        /// parses to 2.5.
        /// </summary>
        public TypedDouble(string theString)
        { if (theString != null) { theString = theString.Trim(); } if ((!string.IsNullOrEmpty(theString)) && (Double.TryParse(theString, out double d))) { _Value = d; } }           // constructor - string

        public object Clone()
        { return new TypedDouble(this); }                           // method - clone

        public static explicit operator TypedDouble(double Value)
        { return new TypedDouble(Value); }

        public static explicit operator TypedDouble(int Value)
        { return new TypedDouble(Value); }

        public static explicit operator TypedDouble(string String)
        { return new TypedDouble(String); }

        public override string ToString()
        {
            string format = null;
            // Example: 3.14159 with DecimalPlaces 2 gives format "F2" and text "3.14". With
            // ShowDecimalPlaces false or no decimal places set, the format stays null.
            if (IsNumeric() && _ShowDecimalPlaces && _DecimalPlaces != int.MaxValue)
            { 
                format = "F" + _DecimalPlaces; 
            }
            return this.ToString(format);
        }                                                  // method - override - to string

        public string ToString(string Format)
        {
            string s = "";
            // A blank instance renders as an empty string whatever the format.
            if (!IsBlank())
            {
                if (string.IsNullOrEmpty(Format))
                {
                    // With no format, values whose base-10 log lies between -10 and 15 use a fixed
                    // pattern with up to 16 fractional digits, avoiding exponent notation; e.g.
                    // 1234.5 has log about 3.09 and prints "1234.5". Zero (log -Infinity) and
                    // negatives (log NaN) fail the range test and use default double formatting.
                    double log = Math.Log10(this.Value);
                    if (log > -10d && log < 15d)
                    { Format = "0.################"; }
                }
                s = this.Value.ToString(Format);
            }
            return s;
        }

        /// <summary>
        /// "r" is the round-trip format, so the text parses back to the same double.
        /// </summary>
        public string ToStringFull()
        { return ToString("r"); }

        /// <summary>
        /// Each access builds a new instance, so test with == or IsBlank rather than by reference.
        /// </summary>
        public static TypedDouble Blank
        { get { return new TypedDouble(_blankValue); } }                // property - blank TypedDouble

        public static TypedDouble MinValue
        { get { return new TypedDouble(_minValue); } }             // property - min TypedDouble value

        public static TypedDouble MaxValue
        { get { return new TypedDouble(_maxValue); } }              // property - max TypedDouble value

        public static bool IsBlank(TypedDouble Data)
        { return Data.IsBlank(); }                                  // method - is blank TypedDouble

        /// <summary>
        /// Equality is by Value, so any instance holding double.MinValue counts as blank, whatever
        /// its decimal places.
        /// </summary>
        public bool IsBlank()
        { return this.Equals(TypedDouble.Blank); }                                    // method - is blank TypedDouble

        public bool IsNumeric()
        { return !IsBlank(); }                                      // method - is numeric TypedDouble

        /// <summary>
        /// Two nulls are equal and one null is unequal. Otherwise only Value is compared, so
        /// instances that differ only in DecimalPlaces are equal, and NaN never equals NaN.
        /// </summary>
        public static bool operator ==(TypedDouble Data1, TypedDouble Data2) // comparer - equal
        {
            return (((object)Data1 == null) && ((object)Data2 == null)) || (((object)Data1 != null) && ((object)Data2 != null) && (Data1.Value == Data2.Value));
        }

        public static bool operator !=(TypedDouble Data1, TypedDouble Data2) // comparer - not equal
        {
            return !(Data1 == Data2);
        }

        public static bool operator >(TypedDouble Data1, TypedDouble Data2) // comparer - greater
        {
            if (((object)Data1 == null) || ((object)Data2 == null))
            {
                return false;
            }
            // Greater is the reversed less-than, so both share the null handling and return false
            // when either side is null.
            return Data2 < Data1;
        }

        public static bool operator <(TypedDouble Data1, TypedDouble Data2) // comparer - less
        {
            if (((object)Data1 == null) || ((object)Data2 == null))
            {
                return false;
            }
            return (Data1.Value < Data2.Value);
        }

        public static bool operator >=(TypedDouble Data1, TypedDouble Data2) // comparer - greater or equal
        {
            // With one null side, both parts are false. Two nulls satisfy >= and <= through ==.
            return (Data1 == Data2 || Data1 > Data2);
        }

        public static bool operator <=(TypedDouble Data1, TypedDouble Data2) // comparer - less or equal
        {
            return (Data1 == Data2 || Data1 < Data2);
        }

        public override bool Equals(object Object)
        {
            return this.Equals(Object as TypedDouble);
        }                          // method - equals - override - object

        public bool Equals(TypedDouble Data)
        {
            return (this == Data);
        }                         // method - equals - override - TypedDouble

        /// <summary>
        /// Hashes only Value, consistent with == ignoring decimal places and Tag.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        public static int Compare(TypedDouble Data1, TypedDouble Data2)        // static compare method
        {
            return Data1.CompareTo(Data2);
        }

        public int CompareTo(object Object) // compare method
        {
            return CompareTo(Object as TypedDouble);
        }

        /// <summary>
        /// Returns 0 when Data is null or a value is NaN, because every operator is then false.
        /// </summary>
        public int CompareTo(TypedDouble Data) // compare method
        {
            if (this == Data) { return 0; }
            if (this < Data) { return -1; }
            if (this > Data) { return 1; }
            return 0;
        }

        public class Comparer : IComparer // used for sorting TypedDoubles
        {
            /// <summary>
            /// Strings are parsed into TypedDoubles first, so numeric text sorts by value: "10"
            /// comes after "9". A pair that is not both convertible returns 0 and gets no defined
            /// order.
            /// </summary>
            int IComparer.Compare(object x, object y)
            {
                // convert to TypedDoubles
                if (x != null && x is string) { x = new TypedDouble((string)x); }
                if (y != null && y is string) { y = new TypedDouble((string)y); }

                if (x != null && x is TypedDouble && y != null && y is TypedDouble)
                {
                    return TypedDouble.Compare((TypedDouble)x, (TypedDouble)y);
                }
                else
                {
                    return 0; // don't sort
                }
            }
        }
    }
}
