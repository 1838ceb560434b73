/*
 * Declares a COM enumerator over GUIDs, reached through IUnknown, that callers step through with
 * Next, Skip, Reset and Clone.
 */
using System;
using System.Runtime.InteropServices;
using InteropSystemRuntime = System.Runtime;

namespace ZendeLia
{
	[ComImport]
	[Guid("0002E000-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	internal interface IEnumGUID
	{
		/// <summary>
		/// Writes up to celt items into unmanaged memory at rgelt and returns through pceltFetched
		/// how many were written.
		/// </summary>
		void Next([In] int celt, [In] IntPtr rgelt, out int pceltFetched);
		void Skip([In] int celt);
		void Reset();
		void Clone([MarshalAs(UnmanagedType.IUnknown)] out object ppUnk);
	}
}
