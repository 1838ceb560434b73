/*
 * Formats a byte count with decimal units, dividing by powers of 1000 from KB up to TB.
 */
namespace ZendeLia {
	public static class UInt64Ex {

		public static string ToStringMemory(this ulong value, int SignificantDigits) {
			double tb = 1e+12;
			double gb = 1e+9;
			double mb = 1e+6;
			double kb = 1e+3;
			string strTb = " TB";
			string strGb = " GB";
			string strMb = " MB";
			string strKb = " KB";
			string strB = " B";

			// Strict comparisons send exact boundaries to the smaller unit: 1000 prints as "1000
			// B"; 1500 with 2 digits prints "1.50 KB".
			if (value > tb) {
				return (value / tb).ToString(string.Format("F{0}", SignificantDigits)) + strTb;
			} else if (value > gb) {
				return (value / gb).ToString(string.Format("F{0}", SignificantDigits)) + strGb;
			} else if (value > mb) {
				return (value / mb).ToString(string.Format("F{0}", SignificantDigits)) + strMb;
			} else if (value > kb) {
				return (value / kb).ToString(string.Format("F{0}", SignificantDigits)) + strKb;
			}
			return ((double)value).ToString("F0") + strB;
		}
	}
}
