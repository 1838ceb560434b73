// Stand-in for OpcComRcw.dll (the OPC Foundation DA wrappers, namespaces OpcRcw.Da and OpcRcw.Comn): the interfaces,
// structures and enums the code uses, and OpcMemoryServer, an in-process OPC DA server that answers reads, writes and
// browsing from item values held in memory (OpcMemoryServer.Items, a static store a test can set). Values are handed
// out as text, the type the code asks for (VT_BSTR). Windows OPC servers (COM/DCOM) have no counterpart here. Only the
// members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace OpcRcw.Comn
{
    public interface IEnumString
    {
        void RemoteNext(int celt, IntPtr rgelt, out int pceltFetched);

        void Reset();
    }
}

namespace OpcRcw.Da
{
    using OpcRcw.Comn;

    public enum OPCSERVERSTATE
    {
        OPC_STATUS_RUNNING = 1
    }

    public enum OPCBROWSETYPE
    {
        OPC_FLAT = 3
    }

    public enum OPCDATASOURCE
    {
        OPC_DS_DEVICE = 2
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct OPCSERVERSTATUS
    {
        public OPCSERVERSTATE dwServerState;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct OPCITEMDEF
    {
        [MarshalAs(UnmanagedType.LPWStr)] public string szAccessPath;
        [MarshalAs(UnmanagedType.LPWStr)] public string szItemID;
        public int bActive;
        public int hClient;
        public int dwBlobSize;
        public IntPtr pBlob;
        public short vtRequestedDataType;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct OPCITEMRESULT
    {
        public int hServer;
        public short vtCanonicalDataType;
        public int dwAccessRights;
    }

    /// <summary>hClient is followed by the time stamp at offset 4, as the code reads it.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct OPCITEMSTATE
    {
        public int hClient;
        public ComTypes.FILETIME ftTimeStamp;
        public short wQuality;
        public short wReserved;
        [MarshalAs(UnmanagedType.LPWStr)] public string vDataValue;
    }

    public interface IOPCServer
    {
        void AddGroup(string szName, int bActive, int dwRequestedUpdateRate, int hClientGroup, IntPtr pTimeBias, IntPtr pPercentDeadband,
            int dwLCID, out int phServerGroup, out int pRevisedUpdateRate, ref Guid riid, out object ppUnk);

        void GetErrorString(int dwError, int dwLocale, out string ppString);

        void GetStatus(out IntPtr ppServerStatus);

        void RemoveGroup(int hServerGroup, int bForce);
    }

    public interface IOPCBrowseServerAddressSpace
    {
        void BrowseOPCItemIDs(OPCBROWSETYPE dwBrowseFilterType, string szFilterCriteria, short vtDataTypeFilter, int dwAccessRightsFilter, out IEnumString ppIEnumString);
    }

    public interface IOPCItemMgt
    {
        void AddItems(int dwCount, OPCITEMDEF[] pItemArray, out IntPtr ppAddResults, out IntPtr ppErrors);
    }

    public interface IOPCSyncIO
    {
        void Read(OPCDATASOURCE dwSource, int dwCount, int[] phServer, out IntPtr ppItemValues, out IntPtr ppErrors);

        void Write(int dwCount, int[] phServer, object[] pItemValues, out IntPtr ppErrors);
    }

    /// <summary>An OPC DA server in this process. Results are returned in CoTaskMem blocks, as from a COM server.</summary>
    public sealed class OpcMemoryServer : IOPCServer, IOPCBrowseServerAddressSpace
    {
        private const int S_OK = 0;
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private const int OPC_E_INVALIDHANDLE = unchecked((int)0xC0040001);
        private const int OPC_E_UNKNOWNITEMID = unchecked((int)0xC0040007);
        private const short QualityGood = 0xC0;

        /// <summary>The item values the server answers with, by item ID. Access is locked on the dictionary.</summary>
        public static readonly Dictionary<string, object> Items = new Dictionary<string, object>();

        private readonly Dictionary<int, Group> _groups = new Dictionary<int, Group>();
        private int _nextGroup;

        public void AddGroup(string szName, int bActive, int dwRequestedUpdateRate, int hClientGroup, IntPtr pTimeBias, IntPtr pPercentDeadband,
            int dwLCID, out int phServerGroup, out int pRevisedUpdateRate, ref Guid riid, out object ppUnk)
        {
            Group group = new Group();
            phServerGroup = ++_nextGroup;
            pRevisedUpdateRate = dwRequestedUpdateRate;
            _groups[phServerGroup] = group;
            ppUnk = group;
        }

        public void GetErrorString(int dwError, int dwLocale, out string ppString)
        {
            switch (dwError)
            {
                case S_OK: ppString = "The operation succeeded."; break;
                case OPC_E_INVALIDHANDLE: ppString = "The handle is not valid."; break;
                case OPC_E_UNKNOWNITEMID: ppString = "The item ID is not in the server address space."; break;
                default: ppString = string.Format("OPC error 0x{0:X8}.", dwError); break;
            }
        }

        public void GetStatus(out IntPtr ppServerStatus)
        {
            ppServerStatus = ToCoTaskMem(new[] { new OPCSERVERSTATUS { dwServerState = OPCSERVERSTATE.OPC_STATUS_RUNNING } });
        }

        public void RemoveGroup(int hServerGroup, int bForce)
        {
            if (!_groups.Remove(hServerGroup))
                throw new COMException("The group handle is not valid.", E_INVALIDARG);
        }

        public void BrowseOPCItemIDs(OPCBROWSETYPE dwBrowseFilterType, string szFilterCriteria, short vtDataTypeFilter, int dwAccessRightsFilter, out IEnumString ppIEnumString)
        {
            lock (Items)
                ppIEnumString = new StringEnumerator(Items.Keys.OrderBy(k => k, StringComparer.Ordinal).ToArray());
        }

        private static IntPtr ToCoTaskMem<T>(T[] values)
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr p = Marshal.AllocCoTaskMem(size * Math.Max(1, values.Length));
            for (int i = 0; i < values.Length; i++)
                Marshal.StructureToPtr(values[i], new IntPtr(p.ToInt64() + i * size), false);
            return p;
        }

        private static short VarType(object value)
        {
            switch (Convert.GetTypeCode(value))
            {
                case TypeCode.Boolean: return (short)VarEnum.VT_BOOL;
                case TypeCode.Int16: return (short)VarEnum.VT_I2;
                case TypeCode.Int32: return (short)VarEnum.VT_I4;
                case TypeCode.Single: return (short)VarEnum.VT_R4;
                case TypeCode.Double: return (short)VarEnum.VT_R8;
                case TypeCode.DateTime: return (short)VarEnum.VT_DATE;
                case TypeCode.String: return (short)VarEnum.VT_BSTR;
                default: return (short)VarEnum.VT_VARIANT;
            }
        }

        private sealed class Group : IOPCItemMgt, IOPCSyncIO
        {
            private readonly List<OPCITEMDEF> _items = new List<OPCITEMDEF>();

            public void AddItems(int dwCount, OPCITEMDEF[] pItemArray, out IntPtr ppAddResults, out IntPtr ppErrors)
            {
                OPCITEMRESULT[] results = new OPCITEMRESULT[dwCount];
                int[] errors = new int[dwCount];
                for (int i = 0; i < dwCount; i++)
                {
                    object value;
                    lock (Items)
                    {
                        if (!Items.TryGetValue(pItemArray[i].szItemID ?? "", out value))
                        {
                            errors[i] = OPC_E_UNKNOWNITEMID;
                            continue;
                        }
                    }
                    _items.Add(pItemArray[i]);
                    results[i] = new OPCITEMRESULT { hServer = _items.Count, vtCanonicalDataType = VarType(value), dwAccessRights = 3 };
                }
                ppAddResults = ToCoTaskMem(results);
                ppErrors = ToCoTaskMem(errors);
            }

            public void Read(OPCDATASOURCE dwSource, int dwCount, int[] phServer, out IntPtr ppItemValues, out IntPtr ppErrors)
            {
                OPCITEMSTATE[] states = new OPCITEMSTATE[dwCount];
                int[] errors = new int[dwCount];
                long now = DateTime.UtcNow.ToFileTimeUtc();
                for (int i = 0; i < dwCount; i++)
                {
                    int h = phServer[i];
                    object value;
                    lock (Items)
                    {
                        if (h < 1 || h > _items.Count || !Items.TryGetValue(_items[h - 1].szItemID, out value))
                        {
                            errors[i] = h < 1 || h > _items.Count ? OPC_E_INVALIDHANDLE : OPC_E_UNKNOWNITEMID;
                            continue;
                        }
                    }
                    states[i] = new OPCITEMSTATE
                    {
                        hClient = _items[h - 1].hClient,
                        ftTimeStamp = new ComTypes.FILETIME { dwLowDateTime = (int)now, dwHighDateTime = (int)(now >> 32) },
                        wQuality = QualityGood,
                        vDataValue = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)
                    };
                }
                ppItemValues = ToCoTaskMem(states);
                ppErrors = ToCoTaskMem(errors);
            }

            public void Write(int dwCount, int[] phServer, object[] pItemValues, out IntPtr ppErrors)
            {
                int[] errors = new int[dwCount];
                for (int i = 0; i < dwCount; i++)
                {
                    int h = phServer[i];
                    if (h < 1 || h > _items.Count)
                        errors[i] = OPC_E_INVALIDHANDLE;
                    else
                        lock (Items)
                            Items[_items[h - 1].szItemID] = pItemValues[i];
                }
                ppErrors = ToCoTaskMem(errors);
            }
        }

        private sealed class StringEnumerator : IEnumString
        {
            private readonly string[] _values;
            private int _next;

            public StringEnumerator(string[] values)
            {
                _values = values;
            }

            public void RemoteNext(int celt, IntPtr rgelt, out int pceltFetched)
            {
                pceltFetched = 0;
                while (pceltFetched < celt && _next < _values.Length)
                {
                    Marshal.WriteIntPtr(rgelt, pceltFetched * IntPtr.Size, Marshal.StringToCoTaskMemUni(_values[_next++]));
                    pceltFetched++;
                }
            }

            public void Reset()
            {
                _next = 0;
            }
        }
    }
}
