/*
 * Builds a case-insensitively sorted list of computer names seen on the network, which callers
 * read through the plain IEnumerable. The constructor calls the Windows NetServerEnum API for
 * workstations and servers at info level 100 and copies each returned name out of the unmanaged
 * buffer. It then adds the local machine name if it is missing. A nonzero API result or an
 * exception adds no network names, but the local name is still added.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;

namespace ZendeLia
{
	public sealed class NetworkBrowser : IEnumerable
	{
		/// <summary>
		/// Matches the level-100 record that NetServerEnum writes, a platform id followed by a
		/// pointer to a wide-character name, so the field order and types must stay as they are.
		/// </summary>
		public struct _SERVER_INFO_100
		{
			internal int sv100_platform_id;
			[MarshalAs(UnmanagedType.LPWStr)] internal string sv100_name;
		}

		[DllImport("Netapi32", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		public static extern int NetServerEnum(string ServerName, int dwLevel, ref IntPtr pBuf, int dwPrefMaxLen, out int dwEntriesRead, out int dwTotalEntries, int dwServerType, string domain, out int dwResumeHandle);

		[DllImport("Netapi32", SetLastError = true), SuppressUnmanagedCodeSecurity]
		public static extern int NetApiBufferFree(IntPtr pBuf);

		private ArrayList aData = new ArrayList();

		public int Count
		{
			get { return aData.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return aData.GetEnumerator();
		}

		public NetworkBrowser()
		{
			GetNetworkComputers();
			string name = System.Environment.MachineName;
			if (!string.IsNullOrEmpty(name))
			{
				if ((aData.Count == 0) || (!aData.Cast<string>().Contains(name)))
				{
					aData.Add(name);
				}
			}
			
			aData.Sort(StringComparer.OrdinalIgnoreCase);
		}

		public void GetNetworkComputers()
		{
			// A value of -1 lets the API allocate a buffer as large as the whole result needs. The
			// buffer is released in the finally block.
			int MAX_PREFERRED_LENGTH = -1;
			int SV_TYPE_WORKSTATION = 1;
			int SV_TYPE_SERVER = 2;
			IntPtr buffer = IntPtr.Zero;
			int entriesRead = 0;
			int totalEntries = 0;
			int resHandle = 0;
			int sizeofINFO = Marshal.SizeOf(typeof(_SERVER_INFO_100));
			try
			{
				int ret = NetServerEnum(null, 100, ref buffer, MAX_PREFERRED_LENGTH, out entriesRead, out totalEntries, SV_TYPE_WORKSTATION | SV_TYPE_SERVER, null, out resHandle);
				
				if (ret == 0)
				{
					// The loop runs to entriesRead, not totalEntries.
					for (int i = 0; i < entriesRead; i++)
					{
						// Records lie back to back, so entry i starts at buffer + i * sizeofINFO.
						// For example, with a 16-byte record the third entry starts 32 bytes in.
						_SERVER_INFO_100 svrInfo100 = (_SERVER_INFO_100)Marshal.PtrToStructure(new IntPtr((long)buffer + i * sizeofINFO), typeof(_SERVER_INFO_100));
						aData.Add(svrInfo100.sv100_name);
					}
				}
			}
			catch(Exception)
			{
				return;
			}
			finally
			{
				NetApiBufferFree(buffer);
			}
		}
	}
}
