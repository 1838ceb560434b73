using System;

namespace ZendeLia {

	public static class Int32Ex {

		/// <summary>
		/// Clamps the value to the inclusive range [low, high].
		/// </summary>
		public static int ValidateRange(this int value, int low, int high) {
			if (value < low) {
				return low;
			} else if (value > high) {
				return high;
			}
			return value;
		}
		/// <summary>
		/// True only when every bit of the flag is set; a zero flag always returns true.
		/// </summary>
		public static bool ContainsFlag(this int value, object enu) {
			int intEnum = Convert.ToInt32(enu);
			return (value & intEnum) == intEnum;
		}

		/// <summary>
		/// The Julian day number 1721426 maps to DateTime.MinValue (1 Jan 0001); the input is
		/// clamped so that AddDays stays within DateTime's range.
		/// </summary>
		public static DateTime ToDateTime(this int intJulian) {
			DateTime newDate = new DateTime();
			return newDate.AddDays(ValidateRange(intJulian, 1721426, 5373484) - 1721426);
		}

		public static DateTime ToDateTime(this int intJulian, int Minutes) {
			DateTime newDate = new DateTime();
			newDate = newDate.AddDays(ValidateRange(intJulian, 1721426, 5373484) - 1721426);
			// The minutes are clamped to 1..1440, so 0 becomes 1.
			newDate = newDate.AddMinutes(ValidateRange(Minutes, 1, 1440));
			// One more millisecond added to make entire minutes add up.
			return newDate.AddMilliseconds(1);
		}

		public static TimeSpan ToTimeSpan(this int intMinutes) {
			// 600000000 ticks make one minute (100 ns per tick). Example: 90 gives 1h30m.
			return new TimeSpan(intMinutes * 600000000L);
		}

		/// <summary>
		/// Writes the value in bases up to 36 using lowercase digits. The buffer holds 33
		/// characters; the sign takes one of them.
		/// </summary>
		public static string Itoa(this int theInt, int Radix) {
			if (theInt == 0) {
				return "0";
			}
			int i = 33;
			char[] buf = new char[1 + i];
			string digits = "0123456789abcdefghijklmnopqrstuvwxyz";
			int num = Math.Abs(theInt);
			while (num > 0) {
				int num2 = Math.DivRem(num, Radix, out num);
				buf[--i] = digits[num];
				num = num2;
			}
			if (theInt < 0) {
				buf[--i] = '-';
			}
			// Trims unused NUL characters from the buffer.
			return new string(buf, i, buf.Length - i).Trim(new char[1]);
		}

	}
}
