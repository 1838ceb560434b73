/*
 * Splits a long: the high 32 bits give a day number and the low 32 bits give minutes.
 */
using System;

namespace ZendeLia {
	public static class Int64Ex {

		public static DateTime ToDateTime(this long value) {
			int high = (int)(value >> 32);
			int low = (int)value;
			return high.ToDateTime().Add(low.ToTimeSpan());
		}
	}
}
