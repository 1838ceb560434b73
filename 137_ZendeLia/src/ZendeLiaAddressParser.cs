using System;
using System.Net;
using System.Linq;

namespace ZendeLia
{
    public class ZendeLiaAddressParser
    {
        //Invalid characters for a server name: https://msdn.microsoft.com/en-us/library/aa365247.aspx
        public static string CharsNotAllowed_ConduitName = "~`!@#$%^&*()+=<>,?{}[]|/\\:;\"\'"; //not allowing colon as that could be part of a port number, 255.255.255.255:1024 or 255.255.255.255

        /// <summary>
        /// Same as the full overload with secured URLs disallowed.
        /// </summary>
        public static bool ParseAddress(string originalAddress, out string Server, out int Port, out bool IsWebAddress)
        {
            return ParseAddress(originalAddress, false, out Server, out Port, out IsWebAddress);
        }

        public static bool ParseAddress(string originalAddress, bool AllowSecuredUrl, out string Server, out int Port, out bool IsWebAddress)
        {
            // Defaults hold whenever parsing fails or finds no port: no server, port -1, not a web
            // address.
            Server = null;
            Port = -1;
            IsWebAddress = false;

            // Any exception, including a null address, turns into a false result.
            try
            {
                // Does not allow HttpS or FtpS
                if (!AllowSecuredUrl)
                {
                    // With secured URLs disallowed, any scheme not starting with "http", any
                    // "ftp." host and any "https" prefix are rejected before splitting.
                    if (originalAddress.Contains("://") && !originalAddress.StartsWith("http", StringComparison.OrdinalIgnoreCase) ||
                        originalAddress.StartsWith("ftp.", StringComparison.OrdinalIgnoreCase) ||
                        originalAddress.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }
                }

                string serverWithoutPort = originalAddress;
                Int32 indexOfColon;

                if (originalAddress.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                    originalAddress.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ||
                    originalAddress.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
                {
                    var hostStart = originalAddress.IndexOf("://") + 3;
                    var slashIndex = originalAddress.IndexOf("/", hostStart);
                    if (slashIndex == -1)
                    {
                        serverWithoutPort = originalAddress.Substring(hostStart);
                    }
                    else
                    {
                        serverWithoutPort = originalAddress.Substring(hostStart, slashIndex - hostStart);
                    }

                    if (!AllowSecuredUrl && serverWithoutPort.StartsWith("ftp."))
                    {
                        return false;
                    }

                    IsWebAddress = true;
                }
                else if (originalAddress.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ||
                    originalAddress.StartsWith("ftp.", StringComparison.OrdinalIgnoreCase))
                {
                    var slashIndex = originalAddress.IndexOf("/");
                    if (slashIndex == -1)
                    {
                        serverWithoutPort = originalAddress;
                    }
                    else
                    {
                        serverWithoutPort = originalAddress.Substring(0, slashIndex);
                    }

                    IsWebAddress = true;
                }

                // UNC form: leading backslashes are removed and only the machine name up to the
                // next backslash or slash is kept, e.g. "\\srv\share" gives "srv".
                if (serverWithoutPort.StartsWith(@"\"))
                {
                    serverWithoutPort = serverWithoutPort.TrimStart(new char[] { '\\' });

                    if (serverWithoutPort.Contains(@"\"))
                    {
                        var slashIndex = serverWithoutPort.IndexOf(@"\");
                        if (slashIndex != -1)
                        {
                            serverWithoutPort = serverWithoutPort.Substring(0, slashIndex);
                        }
                    }

                    if (serverWithoutPort.Contains(@"/"))
                    {
                        var IndexOf = serverWithoutPort.IndexOf(@"/");
                        if (IndexOf >= 0)
                        {
                            serverWithoutPort = serverWithoutPort.Substring(0, IndexOf);
                        }
                    }
                }

                indexOfColon = serverWithoutPort.IndexOf(':');

                // Exactly one colon is read as host:port; two or more, as in an IPv6 address,
                // leave the whole string as the server.
                Int32 IndexOfColon = serverWithoutPort.ToCharArray().Count(f => f == ':');
                if (IndexOfColon == 1 && indexOfColon != -1)
                {
                    int portNumber;
                    Server = serverWithoutPort.Substring(0, indexOfColon);
                    // A port that does not parse leaves Port at -1 while the host part is still
                    // used; the range is not checked here.
                    if (Int32.TryParse(serverWithoutPort.Substring(indexOfColon + 1), out portNumber)) Port = portNumber;
                }

                // Covers both the no-colon case and an input like ":80" whose host part is empty.
                if (String.IsNullOrEmpty(Server)) Server = serverWithoutPort;

                // Server string cannot contain ANY invalid characters!
                if (StringEx.ContainsAny(Server, CharsNotAllowed_ConduitName.ToCharArray()))
                {
                    return false;
                }

                IPAddress IP;
                if (IPAddress.TryParse(Server, out IP))
                {
                    // Only non-private IP literals count as web addresses; loopback, 10/8,
                    // 172.16/12 and 192.168/16 are treated as local even if a URL prefix set the
                    // flag earlier.
                    IsWebAddress = !IPAddress.IsLoopback(IP) &&  //Computer Hardware
                                        !IPAddressEx.IsIPAddressInRange(IP, IPAddress.Parse("10.0.0.0"), IPAddress.Parse("10.255.255.255")) && //Class A (255.0.0.0)
                                        !IPAddressEx.IsIPAddressInRange(IP, IPAddress.Parse("172.16.0.0"), IPAddress.Parse("172.31.255.255")) && //Class B (255.255.0.0)
                                        !IPAddressEx.IsIPAddressInRange(IP, IPAddress.Parse("192.168.0.0"), IPAddress.Parse("192.168.255.255")); //Class C (255.255.255.0) 

                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Detect if input contains a valid server with or without port -- Handles everything, including checking if the port is valid.
        /// </summary>
        /// <param name="originalAddress"></param>
        /// <returns></returns>
        public static string GetServer(string originalAddress)
        {
            string Server;
            Int32 Port;
            bool IsWebAddress;

            if (ParseAddress(originalAddress, out Server, out Port, out IsWebAddress))
            {
                return Server;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the entire Int32 port number upto 65535
        /// </summary>
        /// <param name="originalAddress"></param>
        /// <returns></returns>
        public static Int32 GetPort(string originalAddress)
        {
            string Server;
            Int32 Port;
            bool IsWebAddress;

            if (ParseAddress(originalAddress, out Server, out Port, out IsWebAddress))
            {
                return Port;
            }
            else
            {
                // Int32.MinValue marks a failed parse, distinct from -1, which means parsed but no
                // port.
                return Int32.MinValue;
            }
        }

        /// <summary>
        /// (eg. google.com) or if it detects if an IPAddress is not a LAN address (i.e. 192.16.x.x or 10.x.x.x) or Loopback (i.e 127.x.x.x)
        /// </summary>
        /// <param name="originalAddress"></param>
        /// <returns></returns>
        public static bool ContainsWebAddress(string originalAddress)
        {
            return ContainsWebAddress(originalAddress, false);
        }


        /// <summary>
        /// Detects if input stars starts with a syntax similiar to a web URL (eg. google.com) or if it detects if an IPAddress is not a LAN address (i.e. 192.16.x.x or 10.x.x.x) or Loopback (i.e 127.x.x.x)
        /// </summary>
        /// <param name="originalAddress"></param>
        /// <param name="AllowSecuredUrl"></param>
        /// <returns></returns>
        public static bool ContainsWebAddress(string originalAddress, bool AllowSecuredUrl)
        {
            string Server;
            Int32 Port;
            bool IsWebAddress;

            if (ParseAddress(originalAddress, AllowSecuredUrl, out Server, out Port, out IsWebAddress))
            {
                return IsWebAddress;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Detects if it contains an IPAddress
        /// </summary>
        /// <param name="originalAddress"></param>
        /// <returns></returns>
        public static bool ContainsIPAddress(string originalAddress)
        {
            string Server;
            Int32 Port;
            bool IsWebAddress;
            IPAddress IP;

            if (ParseAddress(originalAddress, out Server, out Port, out IsWebAddress) && IPAddress.TryParse(Server, out IP))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Retrieves an IP address from the input entry. It also parses the servername if that'sisn't an IP Address but only exists in the hosts file
        /// </summary>
        /// <param name="originalAddress"></param>
        /// <returns></returns>
        public static IPAddress GetIPAddress(string originalAddress)
        {
            string Server;
            Int32 Port;
            bool IsWebAddress;
            IPAddress IP;

            if (ParseAddress(originalAddress, out Server, out Port, out IsWebAddress) && IPAddress.TryParse(Server, out IP))
            {
                return IP;
            }
            else
            {
                // IPAddress.None is returned both for a failed parse and for a host name that is
                // not an IP literal; no name lookup happens here.
                return IPAddress.None;
            }
        }

        /// <summary>
        /// Retrieves a machine name or a device's logical name on a network such as domain/server.local for a IP address 
        /// from the hosts file or via a lookup from the DNS Service
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static string GetMachineNameFromIPAddress(IPAddress ipAddress)
        {
            // Dns.GetHostEntry throws when the lookup fails; this method does not catch it.
            IPHostEntry serverAddr = Dns.GetHostEntry(ipAddress);

            if (serverAddr != null)
            {
                return serverAddr.HostName;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an IP Address from a machine name or a device's logical name 
        /// on a network such as domain/server.local from the hosts file or via a lookup from the DNS Service
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public static IPAddress GetIPAddressFromMachineName(string serverName)
        {
            IPAddress[] serverAddr = Dns.GetHostAddresses(serverName);
            if (serverAddr.Length != 0)
            {
                // Only the first address the resolver returns is used.
                return serverAddr[0];
            }
            else
            {
                return IPAddress.None;
            }
        }
    }
}
