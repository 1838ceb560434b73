/*
 * Extension methods on double for display and rounding. ToStringRounded reads the precision from
 * an F format and rounds with Rounded before formatting. Rounded applies the rule held in
 * userVars.RoundingRule. ToStringAlpha packs a value's exponent and significand into a short
 * base-66 string. TypedData.Blank.Value is passed through untouched by both formatting and
 * rounding.
 */
using System;

namespace ZendeLia
{
	public static class DoubleEx
	{
		/// <summary>
		/// String Formatter takes into account Significant Figures.
		/// </summary>
		/// <param name="Value">Object to override.</param>
		/// <param name="Format">A format string containing formatting specifications.</param>
		/// <returns>A String containing an F based format string will round according to the Significant Digits again
		/// this will override the formatting string.  If this is not the desired result then call the normal ToSring.
		/// call the system ToString method and for rounding acording to Sig Figs call this method.</returns>
		public static string ToStringRounded(this double Value, string Format)
		{
			// The blank marker formats as an empty string rather than as a number.
			if (Value == TypedData.Blank.Value)
				return String.Empty;
			if (!String.IsNullOrEmpty(Format))
			{
				int myF = 0;
				// Precision is whatever follows the first F, in either case. With "F2", Rounded(2)
				// runs first and the value is then formatted, so the configured rounding rule
				// decides the last digit instead of ToString. Formats such as "N2" or "0.00" fall
				// through to a plain ToString.
				int F = Format.IndexOf("F", StringComparison.OrdinalIgnoreCase);
				if (F >= 0 && int.TryParse(Format.Substring(F + 1), out myF))
				{
					return Value.Rounded(myF).ToString(Format);
				}
			}
			return Value.ToString(Format);
		}

		/// <summary>
		/// Turns a number into a shortened string of base 66 digits.
		/// </summary>
		/// <param name="Value">Double to be converted.</param>
		/// <returns>string</returns>
		public static string ToStringAlpha(this double Value)
		{
			string Result = String.Empty;
			// Values below 0.5, including zero and negatives, yield an empty string.
			if (Value >= 0.5)
			{
				IntPtr exp;
				// frexp splits Value into a fraction in [0.5, 1) and a power-of-two exponent.
				// Scaling the fraction by 2^53 and masking to 52 bits keeps the significand
				// without its leading bit, and the exponent is then placed above those bits.
				ulong SignificandBits = ((ulong)(NativeMethods.frexp(Value, out exp) * (Math.Pow(2, 53)))) & ((System.UInt64)(Math.Pow(2, 52) - 1));
				ulong CompositeBits = (((ulong)exp.ToInt32()) << 52) | SignificandBits;
				UInt32 Temp;
				int PointPos = 0;
				// When the quotient exceeds 66, the surplus becomes PointPos, and that many
				// multiples plus 66 are subtracted before digits are extracted.
				if ((CompositeBits / 23762680013799936) > 66)
				{
					PointPos = (int)((CompositeBits / 23762680013799936) - 66);
					CompositeBits -= ((ulong)PointPos + 66) * 23762680013799936;
				}
				else
				{
					PointPos = 0;
				}

				Temp = 0;
				uint count;
				// Digits come out least significant first, at most ten of them. A zero digit ends
				// the string, 1 becomes a space, 2-11 map to '0'-'9', 12-37 map to 'A'-'Z', and
				// higher values map to lower-case letters from 'a'.
				for (count = 0; count < 10; count++)
				{
					Temp = (UInt32)(CompositeBits % 66);
					if (Temp == 0)
						break;
					else if (Temp == 1)
						Result += " ";
					else if (Temp < 12)
						Result += ((char)(((Temp - 2) + (UInt32)'0'))).ToString();
					else if (Temp < 38)
						Result += ((char)(((Temp - 12) + (UInt32)'A'))).ToString();
					else
						Result += ((char)(((Temp - 38) + (UInt32)'a'))).ToString();
					CompositeBits /= 66;
				}
				// count equals the number of characters produced, so the point is inserted after
				// PointPos characters only when that many exist.
				if (PointPos > 0)
				{
					if (PointPos <= count)
						Result = Result.Substring(0, PointPos) + "." + Result.Substring(PointPos);
				}
			}

			return Result;
		}

		/// <summary>
		/// Rounds the specified double to the specified number of decimal places, based upon the system rounding rule.
		/// 
		/// Values within the decimal range are rounded as decimals, which avoids the binary
		/// representation hard cases (2.135 is stored as 2.13499999999999979).
		/// If no known rounding rule is set, the value is returned unchanged.
		/// </summary>
		/// <param name="Value">Value to round.</param>
		/// <param name="Decimal">Number of decimal places to round off to.</param>
		/// <returns>Rounded number.</returns>
		public static double Rounded(this double Value, Int32 Decimal)
		{
			if (Value == TypedData.Blank.Value)
				return Value;

			RoundingRuleType theRounding = userVars.RoundingRule;
			switch (theRounding)
			{
				case RoundingRuleType.Arithmetic:
					// Midpoints go away from zero: at 2 places 0.125 gives 0.13 and -0.125 gives
					// -0.13. Values outside decimal's range use the double overload.
					if (Value >= (double)(decimal.MinValue) && Value <= (double)(decimal.MaxValue))
						return (double)(Decimal)Math.Round((decimal)Value, Decimal, MidpointRounding.AwayFromZero);
					return Math.Round(Value, Decimal, MidpointRounding.AwayFromZero);
				case RoundingRuleType.Even_Biased:
					// Midpoints go to the even neighbour: at 2 places 0.125 gives 0.12 and 0.135
					// gives 0.14.
					if (Value >= (double)(decimal.MinValue) && Value <= (double)(decimal.MaxValue))
						return (double)(Decimal)Math.Round((decimal)Value, Decimal, MidpointRounding.ToEven);
					return Math.Round(Value, Decimal, MidpointRounding.ToEven);
				case RoundingRuleType.Truncated:
					double theValue; // Value scaled by the number of decimal places
					double Sign = 1;
					// Truncation works on the magnitude, so negatives move toward zero: -2.679 at
					// 2 places scales to 267.9, floors to 267 and returns -2.67.
					if (Value < 0)
					{
						Value = Math.Abs(Value);
						Sign = -1;
					}

					// scale the value by the number of decimal places
					double Factor = Math.Pow(10, Decimal);
					theValue = Value * Factor;

					// truncate the absolute value; the sign is restored afterwards
					theValue = Math.Floor(theValue);

					// return the rounded value.
					return (Sign * theValue) / Factor;
				default:
					return Value;
			}
		}

		/// <summary>
		/// Return a value that will guarantee a round trip back to this number
		/// </summary>
		/// <param name="Value">Number to round.</param>
		/// <returns>Rounded/Retruned</returns>
		public static string ToStringFull(this double Value) { return Value.ToString("r"); } // "r' Guarantees round trip.

		/// <summary>
		/// Uses the below conversion to change the value.
		/// </summary>
		/// <param name="Degrees">Value to convert degrees to radians</param>
		/// <returns>Converted value.</returns>
		public static double DegreesToRadians(this double Degrees) { return (Math.PI * Degrees) / 180.0; }

		/// <summary>
		/// Uses the below conversion to change the value.
		/// </summary>
		/// <param name="Radians">Value to convert radians to degrees</param>
		/// <returns>Converted value.</returns>
		public static double RadiansToDegrees(this double Radians) { return Radians * (180.0 / Math.PI); }
	}
}
