/*
 * Holds one block of print settings for a view: header and footer texts for each side, first-page
 * and last-page flags, scaling, offsets, orientation and font. The fields are laid out in sequence
 * with no padding, so Marshal can copy the struct to or from a flat, fixed-size byte record.
 */
using System;
using System.Runtime.InteropServices;

namespace ZendeLia
{
	public partial class DatabaseTables
	{
		/// <summary>
		/// Pack = 1 removes alignment gaps, so each field starts right after the previous one;
		/// moving, adding or resizing a field shifts every later offset.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct DVPrintDetail
		{
			/// <summary>
			/// U1 stores each bool as one byte rather than the four-byte Win32 BOOL default.
			/// </summary>
			[MarshalAs(UnmanagedType.U1)]
			public bool HeaderFirstPageOnly;
			/// <summary>
			/// Each text is a fixed 451-character slot that includes the terminator, so longer
			/// strings are cut when marshaled.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 451)]
			public string HeaderLeft;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 451)]
			public string HeaderCenter;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 451)]
			public string HeaderRight;
			[MarshalAs(UnmanagedType.U1)]
			public bool HeaderDateRange;
			[MarshalAs(UnmanagedType.U1)]
			public bool HeaderPrintDate;
			[MarshalAs(UnmanagedType.U1)]
			public bool FooterLastPageOnly;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 451)]
			public string FooterLeft;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 451)]
			public string FooterCenter;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 451)]
			public string FooterRight;
			[MarshalAs(UnmanagedType.U1)]
			public bool PageNumber;
			[MarshalAs(UnmanagedType.U1)]
			public bool inColor;
			[MarshalAs(UnmanagedType.U1)]
			public bool Summaries;
			[MarshalAs(UnmanagedType.U1)]
			public bool Worksheet;
			[MarshalAs(UnmanagedType.U1)]
			public bool GridLines;
			[MarshalAs(UnmanagedType.U1)]
			public bool SplitPages;
			[MarshalAs(UnmanagedType.I4)]
			public int Range;
			[MarshalAs(UnmanagedType.R8)]
			public double Percent;
			[MarshalAs(UnmanagedType.R8)]
			public double XOffset;
			[MarshalAs(UnmanagedType.R8)]
			public double YOffset;
			[MarshalAs(UnmanagedType.U1)]
			public bool Landscape;
			[MarshalAs(UnmanagedType.I4)]
			public int FontSize;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string FontName;
			[MarshalAs(UnmanagedType.U1)]
			public bool FontBold;
			[MarshalAs(UnmanagedType.U1)]
			public bool FontItalic;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			private byte[] reserved1;
		}
	}
}
