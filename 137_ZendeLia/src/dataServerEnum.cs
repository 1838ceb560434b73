/*
 * Builds a case-insensitively sorted list of server names that callers read through the plain
 * IEnumerable. It first walks the Windows network resource tree with WNetOpenEnum and
 * WNetEnumResource, going into every container and keeping entries whose display type is server.
 * Only if that finds nothing does it fall back to listing computer objects through the WinNT
 * provider for the user's domain or the machine's workgroup. The local machine name is added if it
 * is missing.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.DirectoryServices;
using System.Management;
using System.Linq;

namespace ZendeLia
{
	public class dataServerEnum : IEnumerable
	{
		private ArrayList aData = new ArrayList();

		public int Count
		{
			get { return aData.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return aData.GetEnumerator();
		}

		public dataServerEnum()
		{
			NativeMethods.NETRESOURCE pRsrc = new NativeMethods.NETRESOURCE();

			EnumerateServers(pRsrc,
						 NativeMethods.ResourceScope.RESOURCE_GLOBALNET,
						 NativeMethods.ResourceType.RESOURCETYPE_DISK,
						 NativeMethods.ResourceUsage.RESOURCEUSAGE_CONTAINER,
						 NativeMethods.ResourceDisplayType.RESOURCEDISPLAYTYPE_SERVER);

			if (aData.Count == 0)
			{
				EnumerateServers();
			}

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

		private void EnumerateServers()
		{
			try
			{
				DirectoryEntry root = new DirectoryEntry();
				string domain = System.Environment.UserDomainName;
				string workGroup = "";
				ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystem");
				foreach (ManagementObject mo in mos.Get())
				{
					object workgroup = null;
					try { workgroup = mo.GetPropertyValue("Workgroup"); }
					catch { }
					if (workgroup != null) { workGroup = workgroup.ToString(); }
				}

				// The workgroup is used when there is no domain name, or when the domain name
				// equals the machine name and a workgroup was found. Otherwise the domain is used.
				if (((domain == null) || (domain == string.Empty)) ||
					(domain.Equals(System.Environment.MachineName, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(workGroup)))
				{
					root.Path = "WinNT://" + workGroup;
				}
				else
				{
					root.Path = "WinNT://" + domain;
				}

				foreach (DirectoryEntry child in root.Children)
				{
					// The schema entry and any child whose schema class is not computer are
					// skipped.
					if ((child.Name.Equals("schema", StringComparison.OrdinalIgnoreCase)) ||
						(!child.SchemaClassName.Equals("computer", StringComparison.OrdinalIgnoreCase)))
					{
						continue;
					}

					aData.Add(child.Name);
				}
			}
			catch (Exception Error)
			{
				ErrorHandler.WriteError("Error enumerating servers:\n" + Error);
			}
		}

		private void EnumerateServers(NativeMethods.NETRESOURCE pRsrc, NativeMethods.ResourceScope scope, NativeMethods.ResourceType type, NativeMethods.ResourceUsage usage, NativeMethods.ResourceDisplayType displayType)
		{
			UInt32 dwResult;
			UInt32 dwResultEnum;
			IntPtr hEnum;
			// One 16 KB buffer serves every read at this level. Setting cEntries to
			// UInt32.MaxValue asks for as many entries as will fit.
			UInt32 cbBuffer = 16384;
			UInt32 cEntries;
			IntPtr buffer = Marshal.AllocHGlobal((int)cbBuffer);

			dwResult = (UInt32)NativeMethods.WNetOpenEnum(scope, type, usage, pRsrc, out hEnum);
			if (dwResult == (UInt32)NativeMethods.Error.NO_ERROR)
			{
				while (true)
				{
					cEntries = UInt32.MaxValue;
					UInt32 cbSize = cbBuffer;
					dwResultEnum = (UInt32)NativeMethods.WNetEnumResource(hEnum, ref cEntries, buffer, ref cbSize);

					// Any result other than NO_ERROR, including the end-of-list code, ends the
					// loop, and the handle is then closed.
					if (dwResultEnum != (UInt32)NativeMethods.Error.NO_ERROR)
					{
						break;
					}

					for (UInt32 i = 0; i < cEntries; i++)
					{
						// Each entry is copied into pRsrc, and that same object is passed to the
						// recursive call as the container to open, so it is overwritten from one
						// level to the next.
						Marshal.PtrToStructure(((IntPtr)buffer + (int)(i * Marshal.SizeOf(typeof(NativeMethods.NETRESOURCE)))), pRsrc);
						if (pRsrc.dwDisplayType == displayType)
						{
							// Leading backslashes are removed, so a remote name made of two
							// backslashes followed by SRV1 is stored as SRV1.
							aData.Add(pRsrc.lpRemoteName.TrimStart(new char[] { '\\' }));
						}
						if ((pRsrc.dwUsage & NativeMethods.ResourceUsage.RESOURCEUSAGE_CONTAINER) == NativeMethods.ResourceUsage.RESOURCEUSAGE_CONTAINER)
						{
							EnumerateServers(pRsrc, scope, type, usage, displayType);
						}
					}
				}

				NativeMethods.WNetCloseEnum(hEnum);
			}

			Marshal.FreeHGlobal(buffer);
		}
	}
}
