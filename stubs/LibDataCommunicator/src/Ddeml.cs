// Stand-in for LibDataCommunicator.Ddeml (the user32 DDEML wrapper): DDE with no partner. Instances, string handles and
// data handles are kept in this process; no other application is ever there to talk to, so DdeConnect fails with
// DMLERR_NO_CONV_ESTABLISHED as DDEML reports it. Only the members this project calls.
using System;
using System.Collections.Generic;
using System.Text;

namespace LibDataCommunicator
{
    public static class Ddeml
    {
        public delegate IntPtr DdeCallback(int uType, int uFmt, IntPtr hConv, IntPtr hsz1, IntPtr hsz2, IntPtr hData, IntPtr dwData1, IntPtr dwData2);

        public const int CF_TEXT = 1;
        public const int CP_WINANSI = 1004;
        public const int CPWIN1252 = CP_WINANSI;
        public const int DNS_REGISTER = 0x0001;
        public const int DNS_UNREGISTER = 0x0002;
        private const int DMLERR_NO_ERROR = 0;
        public const int DMLERR_FIRST = 0x4000;
        private const int DMLERR_DLL_NOT_INITIALIZED = 0x4003;
        private const int DMLERR_INVALIDPARAMETER = 0x4006;
        private const int DMLERR_NO_CONV_ESTABLISHED = 0x400a;
        public const int DataTypes_XTYPF_NODATA = 0x0004;
        public const int DataTypes_XTYP_ADVSTART = 0x1030;
        public const int DataTypes_XTYP_CONNECT = 0x1062;
        public const int DataTypes_XTYP_ADVREQ = 0x2022;
        public const int DataTypes_XTYP_REQUEST = 0x20B0;
        public const int DataTypes_XTYP_POKE = 0x4090;
        public const int DataTypes_XTYP_EXECUTE = 0x4050;
        public const int DataTypes_XTYP_ADVSTOP = 0x8040;

        private static readonly object _lock = new object();
        private static readonly Dictionary<int, int> _lastError = new Dictionary<int, int>();
        private static readonly Dictionary<string, IntPtr> _atoms = new Dictionary<string, IntPtr>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<IntPtr, string> _atomNames = new Dictionary<IntPtr, string>();
        private static readonly Dictionary<IntPtr, int> _atomRefs = new Dictionary<IntPtr, int>();
        private static readonly Dictionary<IntPtr, byte[]> _data = new Dictionary<IntPtr, byte[]>();
        private static int _nextInst;
        private static int _nextHandle;

        private static void Fail(int idInst, int error)
        {
            lock (_lock)
            {
                if (_lastError.ContainsKey(idInst))
                    _lastError[idInst] = error;
            }
        }

        private static bool Known(int idInst)
        {
            lock (_lock) return _lastError.ContainsKey(idInst);
        }

        public static int DdeInitialize(ref int idInst, DdeCallback pfnCallback, int afCmd, int ulRes)
        {
            if (pfnCallback == null)
                return DMLERR_INVALIDPARAMETER;
            lock (_lock)
            {
                if (idInst == 0)
                    idInst = ++_nextInst;
                _lastError[idInst] = DMLERR_NO_ERROR;
            }
            return DMLERR_NO_ERROR;
        }

        public static bool DdeUninitialize(int idInst)
        {
            lock (_lock) return _lastError.Remove(idInst);
        }

        public static int DdeGetLastError(int idInst)
        {
            lock (_lock)
            {
                int error;
                if (!_lastError.TryGetValue(idInst, out error))
                    return DMLERR_DLL_NOT_INITIALIZED;
                _lastError[idInst] = DMLERR_NO_ERROR;
                return error;
            }
        }

        /// <summary>Registering or unregistering a service name succeeds locally; nobody else will see it.</summary>
        public static IntPtr DdeNameService(int idInst, IntPtr hsz1, IntPtr hsz2, uint afCmd)
        {
            if (!Known(idInst))
                return IntPtr.Zero;
            return new IntPtr(1);
        }

        /// <summary>There is no DDE partner here, so no conversation can be established.</summary>
        public static IntPtr DdeConnect(int idInst, IntPtr hszService, IntPtr hszTopic, IntPtr pCC)
        {
            Fail(idInst, Known(idInst) ? DMLERR_NO_CONV_ESTABLISHED : DMLERR_DLL_NOT_INITIALIZED);
            return IntPtr.Zero;
        }

        public static bool DdeDisconnect(IntPtr hConv)
        {
            return false;
        }

        public static IntPtr DdeClientTransaction(IntPtr pData, int cbData, IntPtr hConv, IntPtr hszItem, int wFmt, int wType, int dwTimeout, ref int pdwResult)
        {
            return IntPtr.Zero;
        }

        public static IntPtr DdeClientTransaction(byte[] pData, int cbData, IntPtr hConv, IntPtr hszItem, int wFmt, int wType, int dwTimeout, ref int pdwResult)
        {
            return IntPtr.Zero;
        }

        /// <summary>With no conversations there are no advise loops to post to.</summary>
        public static bool DdePostAdvise(int idInst, IntPtr hszTopic, IntPtr hszItem)
        {
            return Known(idInst);
        }

        /// <summary>String handles behave like DDEML's: one case-insensitive handle per string, reference counted.</summary>
        public static IntPtr DdeCreateStringHandle(int idInst, string psz, int iCodePage)
        {
            if (!Known(idInst) || psz == null)
                return IntPtr.Zero;
            lock (_lock)
            {
                IntPtr h;
                if (!_atoms.TryGetValue(psz, out h))
                {
                    h = new IntPtr(++_nextHandle);
                    _atoms[psz] = h;
                    _atomNames[h] = psz;
                    _atomRefs[h] = 0;
                }
                _atomRefs[h]++;
                return h;
            }
        }

        public static bool DdeFreeStringHandle(int idInst, IntPtr hsz)
        {
            lock (_lock)
            {
                string name;
                if (!_atomNames.TryGetValue(hsz, out name))
                    return false;
                if (--_atomRefs[hsz] == 0)
                {
                    _atoms.Remove(name);
                    _atomNames.Remove(hsz);
                    _atomRefs.Remove(hsz);
                }
                return true;
            }
        }

        public static int DdeQueryString(int idInst, IntPtr hsz, StringBuilder psz, int cchMax, int iCodePage)
        {
            string name;
            lock (_lock)
            {
                if (!_atomNames.TryGetValue(hsz, out name))
                    return 0;
            }
            if (psz == null)
                return name.Length;
            psz.Length = 0;
            psz.Append(name.Length < cchMax ? name : name.Substring(0, Math.Max(0, cchMax - 1)));
            return psz.Length;
        }

        public static IntPtr DdeCreateDataHandle(int idInst, byte[] pSrc, int cb, int cbOff, IntPtr hszItem, int wFmt, int afCmd)
        {
            if (!Known(idInst))
                return IntPtr.Zero;
            byte[] copy = new byte[cb];
            if (pSrc != null)
                Array.Copy(pSrc, cbOff, copy, 0, Math.Min(cb, pSrc.Length - cbOff));
            lock (_lock)
            {
                IntPtr h = new IntPtr(++_nextHandle);
                _data[h] = copy;
                return h;
            }
        }

        public static int DdeGetData(IntPtr hData, byte[] pDst, int cbMax, int cbOff)
        {
            byte[] data;
            lock (_lock)
            {
                if (!_data.TryGetValue(hData, out data))
                    return 0;
            }
            if (pDst == null)
                return data.Length - cbOff;
            int n = Math.Min(cbMax, data.Length - cbOff);
            Array.Copy(data, cbOff, pDst, 0, n);
            return n;
        }

        public static bool DdeFreeDataHandle(IntPtr hData)
        {
            lock (_lock) return _data.Remove(hData);
        }
    }
}
