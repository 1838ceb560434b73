/*
 * Declares an IUnknown-based COM interface that lists server classes by component category, reads
 * a class's ProgID and user-type name, and maps a ProgID to its CLSID. The methods must stay in
 * native vtable order. A failing HRESULT from any of them surfaces as an exception.
 */
using System;

using System.Management;

using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ServiceProcess;





namespace ZendeLia
{
    [ComImportAttribute()]
    [ComVisible(true)]
    [GuidAttribute("13486D50-4821-11D2-A494-3CB306C10000")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    interface IOPCServerList
    {
        /// <summary>
        /// ppUnk comes back as a raw IUnknown that the caller must cast to the interface it needs.
        /// </summary>
        void EnumClassesOfCategories([In] Int32 cImplemented,
                                            [In] ref Guid catidImpl,
                                            [In] Int32 cRequired,
                                            [In] ref Guid catidReq,
                                            [MarshalAs(UnmanagedType.IUnknown)] out Object ppUnk);

        void GetClassDetails([In] ref Guid clsid,
                                    [MarshalAs(UnmanagedType.LPWStr)] out string ppszProgID,
                                    [MarshalAs(UnmanagedType.LPWStr)] out string ppszUserType);

        /// <summary>
        /// The ProgID is passed to native code as a wide string.
        /// </summary>
        void CLSIDFromProgID([In, MarshalAs(UnmanagedType.LPWStr)] string szProgId,
                                                                out Guid clsid);
    }
}
