using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZendeLia
{
    /// <summary>
    /// Lists the OPC DA 2.0 servers registered on a machine through its OPC server list object
    /// (OPCEnum). With no server name the local machine is asked.
    /// </summary>
    public class OpcServerList
    {
        private static readonly Guid CLSID_OpcServerList = new Guid("13486D51-4821-11D2-A494-3CB306C10000");
        private static readonly Guid CATID_OPCDAServer20 = new Guid("63D5F432-CFE4-11D1-B2C8-0060083BA1FB");
        private readonly string _serverName;

        public OpcServerList(string ServerName)
        {
            _serverName = string.IsNullOrEmpty(ServerName) ? "localhost" : ServerName;
        }

        /// <summary>
        /// Fills Servers with every OPC DA 2.0 server of the machine; throws when the server list
        /// object cannot be created there.
        /// </summary>
        public void ListAllData20(out OpcServers[] Servers)
        {
            var found = new List<OpcServers>();
            Type type = Type.GetTypeFromCLSID(CLSID_OpcServerList, _serverName, true);
            var list = (IOPCServerList)Activator.CreateInstance(type);
            try
            {
                Guid catid = CATID_OPCDAServer20;
                object unknown;
                list.EnumClassesOfCategories(1, ref catid, 0, ref catid, out unknown);
                var enumGuids = (IEnumGUID)unknown;
                IntPtr buffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Guid)));
                try
                {
                    int fetched;
                    enumGuids.Next(1, buffer, out fetched);
                    while (fetched == 1)
                    {
                        Guid clsid = (Guid)Marshal.PtrToStructure(buffer, typeof(Guid));
                        string progID, userType;
                        list.GetClassDetails(ref clsid, out progID, out userType);
                        found.Add(new OpcServers { ServerName = userType, ProgID = progID, ClsID = clsid });
                        enumGuids.Next(1, buffer, out fetched);
                    }
                }
                finally
                {
                    Marshal.FreeCoTaskMem(buffer);
                    Marshal.ReleaseComObject(enumGuids);
                }
            }
            finally
            {
                Marshal.ReleaseComObject(list);
            }
            Servers = found.ToArray();
        }
    }
}
