/*
 * Converts packed 64-bit values to DateTime and formats unsigned byte counts in 1000-based units.
 */
using System;

namespace ZendeLia
{
	public static class Int64Ex
	{
		/// <summary>
		/// Converts an Int64 holding a Julian date in the upper half and minutes in the lower half into a DateTime.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		/// <returns>DateTime value.</returns>
		public static DateTime ToDateTime(this Int64 value)
		{
			// get the date first
			int intDate = (int)(value >> 32);
			// The low 32 bits are taken as signed minutes. Unlike Int32Ex.ToDateTime(day,
			// minutes), they are neither clamped nor given an extra millisecond.
			int intTime = (int)value;
			return Int32Ex.ToDateTime(intDate).Add(Int32Ex.ToTimeSpan(intTime));
		}
	}

	public static class UInt64Ex
	{
		public static string ToStringMemory(this UInt64 value, int SignificantDigits)
		{
			double Tb = 1000.0 * 1000 * 1000 * 1000;
			double Gb = 1000.0 * 1000 * 1000;
			double Mb = 1000.0 * 1000;
			double Kb = 1000.0;
			string comTb = " TB";
			string comGb = " GB";
			string comMb = " MB";
			string comKb = " KB";
			string comB = " B";
			// Each unit applies only above its threshold, so exactly 1000 bytes prints "1000 B".
			// SignificantDigits sets the number of decimal places: 1500000 with 2 prints "1.50
			// MB".
			if (value > Tb)
			{
				return (value / Tb).ToString(String.Format("F{0}", SignificantDigits)) + comTb;
			}
			else if (value > Gb)
			{
				return (value / Gb).ToString(String.Format("F{0}", SignificantDigits)) + comGb;
			}
			else if (value > Mb)
			{
				return (value / Mb).ToString(String.Format("F{0}", SignificantDigits)) + comMb;
			}
			else if (value > Kb)
			{
				return (value / Kb).ToString(String.Format("F{0}", SignificantDigits)) + comKb;
			}
			return (0.0d + value).ToString("F0") + comB;
		}
	}
}
