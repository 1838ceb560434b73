/*
 * Integer helpers for clamping to a range, testing flag bits, turning Julian day numbers and
 * minute counts into DateTime and TimeSpan, and formatting through a 36-character digit table.
 * Both ToDateTime overloads use ValidateRange to keep their counts inside what DateTime can hold.
 */
using System;

namespace ZendeLia
{
	public static class Int32Ex
	{
		public static int ValidateRange(this int value, int low, int high)
		{
			return (value < low) ? low : (value > high) ? high : value;
		}

		/// <summary>
		/// Helper method to determine if value has ContainsFlag specified.
		/// </summary>
		/// <example>
		/// // Useful as bitwise flags
		/// [Flags]
		/// public enum Type {
		///		Person 		= 1,
		///		Machine 	= 2,
		///		Animal 		= 4,
		///		Alien 		= 8
		///	}
		///	public bool IsAlien() {
		///		return (this.Type.ContainsFlag(Type.Alien));
		///	}
		///</example>
		/// <param name="enu">The ContainsFlag to test.</param>
		/// <returns>True if first value ContainsFlag in second flag.</returns>
		public static bool ContainsFlag(this int value, object enu)
		{
			// Returns true only when every bit of enu is set in value. An enu of 0 is always
			// contained.
			int enuAsInt = Convert.ToInt32(enu);
			return ((value & enuAsInt) == enuAsInt);
		}

		/// <summary>
		/// Converts an Int32 representing a JulianDate into a DateTime struct.
		/// </summary>
		/// <param name="intJulian">Value to be converted</param>
		/// <returns>DateTime value</returns>
		public static DateTime ToDateTime(this Int32 intJulian)
		{
			DateTime jDate = new DateTime();
			// The day number is clamped to 1721426..5373484, and its offset from 1721426 is added
			// to DateTime's first day. So 1721426 maps to 1 January of year 1, and each further
			// unit adds one day.
			return jDate.AddDays(ValidateRange(intJulian, 1721426, 5373484) - 1721426);
		}

		/// <summary>
		/// Converts an Int32 representing a JulianDate into a DateTime struct.
		/// </summary>
		/// <param name="intJulian">Value to be converted</param>
		/// <returns>DateTime value</returns>
		public static DateTime ToDateTime(this Int32 intJulian, Int32 Minutes)
		{
			DateTime jDate = new DateTime();
			jDate = jDate.AddDays(ValidateRange(intJulian, 1721426, 5373484) - 1721426);
			// Minutes are clamped to 1..1440, so 0 counts as 1, and one millisecond is added to
			// every result.
			jDate = jDate.AddMinutes((double)ValidateRange(Minutes, 1, 1440));
			return jDate.AddMilliseconds(1);
		}

		/// <summary>
		/// Converts a number of minutes into a TimeSpan.
		/// </summary>
		/// <param name="intMinutes">Number of minutes.</param>
		/// <returns>TimeSpan of the given length.</returns>
		public static TimeSpan ToTimeSpan(this Int32 intMinutes)
		{
			// One minute is 600000000 ticks of 100 ns. The long cast keeps large counts from
			// overflowing int.
			return new TimeSpan((long)intMinutes * 600000000);
		}

		/// <summary>
		/// Converts an int to the corresponding text string
		/// </summary>
		/// <param name="theInt"></param>
		/// <param name="Radix"></param>
		/// <returns></returns>
		public static string Itoa(this Int32 theInt, int Radix)
		{
			if (theInt == 0) return "0";
			int index = 33;
			char[] buffer = new char[1 + index];
			string digits = "0123456789abcdefghijklmnopqrstuvwxyz";
			for (int index1 = Math.Abs(theInt); index1 > 0; )
			{
				int remainder;
				index1 = Math.DivRem(index1, Radix, out remainder);
				buffer[--index] = digits[remainder];
			}
			if (theInt < 0) buffer[--index] = '-';
			// Digits fill the buffer backwards from slot 32, leaving slot 33 as a null character
			// that Trim removes. For example, 255 in radix 16 writes 'f' twice and returns "ff".
			return new string(buffer, index, buffer.Length - index).Trim(new char[1]);
		}
	}
}
