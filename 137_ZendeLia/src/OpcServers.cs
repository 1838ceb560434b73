using System;

namespace ZendeLia
{
    /// <summary>
    /// One OPC server that OpcServerList found: its user name, ProgID and class id.
    /// </summary>
    public class OpcServers
    {
        public string ServerName;
        public string ProgID;
        public Guid ClsID;
    }
}
