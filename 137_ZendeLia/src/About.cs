/*
 * Gathers the facts an About view shows: application, license and database locations, key code
 * status, seat use, database engine, and this machine's OS, memory, hardware and CPU load. The
 * constructor does the one-time work. It resolves the license database name, reads and validates
 * the key code, and looks up the license and data file paths for the current provider. Every
 * property after that computes its text each time it is read. Most of them query WMI, the
 * registry, native disk APIs or a fresh database connection, and return null or an empty string
 * instead of throwing. ToString reads most properties in turn to build one plain-text report.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Management;
using System.Threading;

namespace ZendeLia
{
    /// <summary>
    /// Holds the state gathered once by the constructor; reading a property never changes that
    /// state, but many properties redo slow lookups on every read.
    /// </summary>
    public class About
    {
        /// <summary>
        /// Result of validating the stored key code against this build's package type and major
        /// release; KeyCode, KeyCodeStatus, Expiration, Seats and Other all read from it.
        /// </summary>
        private ZendeLiaLicense.KeyCodeMembers KeyCodeMembers;
		/// <summary>
		/// _strKeyCode stays null when the license database cannot be opened, and that null is
		/// still passed to KeyCodeValidate.
		/// </summary>
		private string _serverName, _dbLicenseName, _dbName, _strKeyCode;
		/// <summary>
		/// Set by the constructor only for the Pervasive and SqlServer providers; under SqlServer
		/// it receives the same value as dbPath.
		/// </summary>
		private string licPath;
		private string dbPath;

		/// <summary>
		/// The order matters: the license database name must be known before the key code can be
		/// read, and the key code must be read before it is validated.
		/// </summary>
		public About(string serverName, string dbLicenseName, string dbName)
		{
			_serverName = serverName;
			_dbLicenseName = dbLicenseName;
			_dbName = dbName;
			// With no license database name given, it is derived through a connection to the data
			// database; if that connection does not open, _dbLicenseName stays empty and the key
			// code read below has nothing to connect to.
			if (string.IsNullOrEmpty(_dbLicenseName))
			{
                using (Sql oSql = new Sql(serverName, dbName, false))
                {
                    if (oSql != null && oSql.ConnectionOpen)
                    {
                        _dbLicenseName = oSql.dbLicenseNameFromDbName;
                    }
                }
			}
			
			// The key code comes from the License table of the license database, not the data
			// database.
			using (Sql oSql = new Sql(_serverName, _dbLicenseName, false))
			{
				if (oSql != null && oSql.ConnectionOpen)
				{
					_strKeyCode = oSql.ReadString("SELECT KeyCode from License");
				}
			}

			// Validation runs even when no key code was read, so KeyCodeMembers is always assigned
			// for the properties that use it.
			KeyCodeMembers = ZendeLiaLicense.KeyCodeValidate(_strKeyCode, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
			
			switch (userVars.providerType)
			{
				case DBProviderType.Pervasive:
					// The Pervasive lookup is passed the constructor argument dbLicenseName, not
					// the name resolved above, and fills licPath through the ref parameter.
					new PervasiveDti().GetDbPath(serverName, dbLicenseName, ref licPath);
					new PervasiveDti().GetDbPath(serverName, dbName, ref dbPath);
					break;

				case DBProviderType.SqlServer:
					using (Sql oSql = new Sql(_serverName, _dbName, false))
					{
						if(oSql!=null && oSql.ConnectionOpen)
						{
							// Under SQL Server both paths come from the physical file of type ROWS
							// in the data database, so LicenseDetail and DatabaseDetail report the
							// same file.
							licPath = dbPath = oSql.ReadString("SELECT physical_name FROM sys.database_files WHERE type_desc = 'ROWS'");
						}
					}
					break;
					
			}
		}

		/// <summary>
		/// Declared without override, so it hides Object.ToString: only calls made through an About
		/// reference reach it. Building the text reads each listed property in turn, which opens
		/// database connections, runs several WMI queries and sleeps about 200 ms while sampling
		/// processor load.
		/// </summary>
		public string ToString()
		{
            return "Application: " + ApplicationTitle + "\n"
                + "ApplicationPath: " + ApplicationPath + "\n"
                + "ApplicationPathUri: " + ApplicationPathUri + "\n"
                + "LicenseName: " + LicenseName + "\n"
                + "LicensePath: " + LicenseDetail + "\n"
                + "DatabaseName: " + DatabaseName + "\n"
                + "DatabaseDetail: " + DatabaseDetail + "\n"
                + "DatabaseVersion: " + DatabaseVersion + "\n"
                + "Auditing: " + Auditing + "\n"
                + "KeyCode: " + KeyCode + "\n"
                + "KeyCode Status: " + KeyCodeStatus + "\n"
                + "Expiration: " + Expiration + "\n"
                + "Seats: " + Seats + "\n"
                + "Version: " + Version + "\n"
                + "AppType: " + AppType + "\n"
                + "Other: " + Other + "\n"
                + "User: " + User + "\n"
                + "IPv4: " + IPv4 + "\n"
                + "IPv6: " + IPv6 + "\n"
                + "DbEngine: " + DbEngine + "\n"
                + "DbEngineLicense: " + DbEngineLicense + "\n"
                + "OS: " + OS + "\n"
                + "DotNet: " + DotNet + "\n"
                + "Memory: " + Memory + "\n"
                + "Hardware: " + Hardware + "\n"
                + "ProcessorUsage: " + ProcessorUsage + "\n";
        }
        
        #region "Application"
        public string ApplicationTitle
        {
            get
            {
                // The resource key is passed through AppSplit before the lookup, so the title
                // depends on that mapping.
                return PrivateResources.GetString(ZendeLiaLicense.AppSplit("app_Title"));
            }
        }

        public string ApplicationPath
        {
            get
            {
                return Application.StartupPath.ToLower();
            }
        }

		/// <summary>
		/// Returns the network form of the startup folder. A UNC path is returned unescaped and
		/// lowercased. For a drive path, WMI is asked for the drive's ProviderName, which is set
		/// only for mapped network drives, and the rest of the path is appended. For example,
		/// Z:\apps\zl on a drive mapped to \\srv\share gives \\srv\share\apps\zl. A local drive, or
		/// any WMI error, gives null.
		/// </summary>
		public string ApplicationPathUri
		{
			get
			{
				string path = null;
				Uri uri = new Uri(Application.StartupPath);

				if (uri.IsUnc)
				{
					path = Uri.UnescapeDataString(uri.LocalPath).ToLower();
				}
				else
				{
					// Unmapped drive
					try
					{
						// The first two characters of the local path, such as "Z:", are the
						// DeviceID WMI expects.
						ManagementObject mo = new ManagementObject(string.Format("Win32_LogicalDisk.DeviceID='{0}'", Uri.UnescapeDataString(uri.LocalPath).Substring(0, 2)));
						if (mo["ProviderName"] != null)
						{
							path = (Convert.ToString(mo["ProviderName"]) + Uri.UnescapeDataString(uri.LocalPath).Remove(0, 2)).ToLower();
						}
					}
					catch
					{
					}
				}

				return path;
			}
		}

        /// <summary>
        /// Reports free and total space where the application runs, formatted as "x of y". When the
        /// native call fails on a UNC path the result is an empty string, but when DriveInfo throws
        /// on a drive path it is null.
        /// </summary>
        public string ApplicationPathSize
        {
            get
            {
                Uri uri = new Uri(Application.StartupPath);
                if (uri.IsUnc)
                {
                    ulong freeBytesAvailable = 0;
                    ulong totalBytes = 0;
                    ulong totalFreeBytes = 0;
                    // GetDiskFreeSpaceEx accepts a UNC directory; totalFreeBytes is used rather
                    // than freeBytesAvailable, so per-user quotas are not applied.
                    if (NativeMethods.GetDiskFreeSpaceEx(Application.StartupPath, ref freeBytesAvailable, ref totalBytes, ref totalFreeBytes))
                    {
                        return string.Format(PrivateResources.GetResourceString("|.frm_About_x_of_x"), totalFreeBytes.ToStringMemory(2), totalBytes.ToStringMemory(2));
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    try
                    {
                        DriveInfo dInfo = new DriveInfo(Application.StartupPath);
                        return string.Format(PrivateResources.GetResourceString("|.frm_About_x_of_x"), ((ulong)dInfo.TotalFreeSpace).ToStringMemory(2), ((ulong)dInfo.TotalSize).ToStringMemory(2));
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
        }
        #endregion
        #region "License"
        public string LicenseName
        {
            get
            {
                return _dbLicenseName;
            }
        }

        public string LicenseDetail
        {
            get
            {
                return licPath;
            }
        }

		/// <summary>
		/// Returns a UNC form of licPath. The local path is lowercased first, and that lowercased
		/// value is what is returned if DriveInfo throws. On a mapped network drive the WMI
		/// ProviderName is joined to the rest of the path without lowercasing, and a WMI failure
		/// there leaves null. On a local drive FindUncShare is tried, and if it returns null the
		/// local path is returned unlowercased.
		/// </summary>
		public string LicenseDetailUri
		{
			get
			{
				string path = licPath;
				Uri uri = new Uri(path);
				path = uri.LocalPath.ToLower();

				if (uri.IsUnc)
				{
					path = Uri.UnescapeDataString(uri.LocalPath).ToLower();
				}
				else
				{
					try
					{
						DriveInfo dInfo = new DriveInfo(path);
						if (dInfo.DriveType == DriveType.Network)
						{
							// Reset before the lookup so that a WMI failure returns null instead
							// of the drive-letter path.
							path = null;

							// Unmapped drive
							try
							{
								ManagementObject mo = new ManagementObject(string.Format("Win32_LogicalDisk.DeviceID='{0}'", uri.LocalPath.Substring(0, 2)));
								path = Convert.ToString(mo["ProviderName"]) + uri.LocalPath.Remove(0, 2);
							}
							catch
							{
							}
						}
						else
						{
							path = uri.FindUncShare();
							if (path == null)
							{
								path = uri.LocalPath;
							}
						}
					}
					catch
					{
					}
				}

				return path;
			}
		}
		
		/// <summary>
		/// Free and total space of the volume holding the license file, as "x of y"; an empty
		/// licPath returns an empty string before any Uri is built.
		/// </summary>
		public string LicenseDetail2
        {
            get
            {
                if (string.IsNullOrEmpty(licPath))
                {
                    return string.Empty;
                }
                
                Uri uri = new Uri(licPath);
                if (uri.IsUnc)
                {
                    ulong freeBytesAvailable = 0;
                    ulong totalBytes = 0;
                    ulong totalFreeBytes = 0;
                    if (NativeMethods.GetDiskFreeSpaceEx(licPath, ref freeBytesAvailable, ref totalBytes, ref totalFreeBytes))
                    {
                        return string.Format(PrivateResources.GetResourceString("|.frm_About_x_of_x"), totalFreeBytes.ToStringMemory(2), totalBytes.ToStringMemory(2));
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    try
                    {
                        DriveInfo dInfo = new DriveInfo(licPath);
                        return string.Format(PrivateResources.GetResourceString("|.frm_About_x_of_x"), ((ulong)dInfo.TotalFreeSpace).ToStringMemory(2), ((ulong)dInfo.TotalSize).ToStringMemory(2));
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
        }

        public string LicenseLocation
        {
            get
            {
                return licPath;
            }
        }
        #endregion
        #region "Database"
        /// <summary>
        /// The data database name as passed to the constructor; unlike LicenseName it is never
        /// derived.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return _dbName;
            }
        }

        public string DatabaseDetail
        {
            get
            {
                return dbPath;
            }
        }

		/// <summary>
		/// Same steps as LicenseDetailUri, but applied to dbPath. It also takes the plain unescaped
		/// branch when the server name differs from this machine's name, so drive information from
		/// this machine is never used for a path reported by another server. The comparison with !=
		/// is ordinal and case-sensitive, so a server name that differs only in case also takes
		/// that branch.
		/// </summary>
		public string DatabaseDetailUri
		{
			get
			{
				string path = dbPath;
				Uri uri = new Uri(path);
				path = uri.LocalPath.ToLower();

				if (uri.IsUnc || _serverName != ZendeLiaLicense.MachineName)
				{
					path = Uri.UnescapeDataString(uri.LocalPath).ToLower();
				}
				else
				{
					try
					{
						DriveInfo dInfo = new DriveInfo(path);
						if (dInfo.DriveType == DriveType.Network)
						{
							path = null;

							// Unmapped drive
							try
							{
								ManagementObject mo = new ManagementObject(string.Format("Win32_LogicalDisk.DeviceID='{0}'", uri.LocalPath.Substring(0, 2)));
								path = Convert.ToString(mo["ProviderName"]) + uri.LocalPath.Remove(0, 2);
							}
							catch
							{
							}
						}
						else
						{
							path = uri.FindUncShare();
							if (path == null)
							{
								path = uri.LocalPath;
							}
						}
					}
					catch
					{
					}
				}

				return path;
			}
		}
        
        /// <summary>
        /// Same volume space report as LicenseDetail2, applied to dbPath.
        /// </summary>
        public string DatabaseDetail2
        {
            get
            {
                if (string.IsNullOrEmpty(dbPath))
                {
                    return string.Empty;
                }
                
                Uri uri = new Uri(dbPath);
                if (uri.IsUnc)
                {
                    ulong freeBytesAvailable = 0;
                    ulong totalBytes = 0;
                    ulong totalFreeBytes = 0;
                    if (NativeMethods.GetDiskFreeSpaceEx(dbPath, ref freeBytesAvailable, ref totalBytes, ref totalFreeBytes))
                    {
                        return string.Format(PrivateResources.GetResourceString("|.frm_About_x_of_x"), totalFreeBytes.ToStringMemory(2), totalBytes.ToStringMemory(2));
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    try
                    {
                        DriveInfo dInfo = new DriveInfo(dbPath);
                        return string.Format(PrivateResources.GetResourceString("|.frm_About_x_of_x"), ((ulong)dInfo.TotalFreeSpace).ToStringMemory(2), ((ulong)dInfo.TotalSize).ToStringMemory(2));
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Reports the required version from the shared resources, not a value read from the
        /// database. It is formatted with two decimals, so 10.5 becomes "10.50".
        /// </summary>
        public string DatabaseVersion
        {
            get
            {
                double ver = 0;
                
                ver = SharedResources.Properties.Resources.RequiredDbVersion;
                return ver.ToString("F2");
            }
        }

        public string DatabaseLocation
        {
            get
            {
                return dbPath;
            }
        }
        #endregion
        #region "Security"
        /// <summary>
        /// The text follows whatever dataAudit.IsActive reports when the property is read.
        /// </summary>
        public string Auditing
        {
            get
            {
                if (!dataAudit.IsActive())
                {
                    return PrivateResources.GetResourceString("|.frm_About_Audit_Off");
                }
                return PrivateResources.GetResourceString("|.frm_About_Audit_On");
            }
        }
        #endregion
        #region "License"
        public string KeyCode
        {
            get
            {
                return KeyCodeMembers.ValidatedKeyCodeDisplay;
            }
        }

        public string KeyCodeStatus
        {
            get
            {
                return KeyCodeMembers.ToString();
            }
        }

        /// <summary>
        /// Null when validation gave None. Otherwise the expiration type picks a support, expiry or
        /// evaluation message around the same date, and any other type shows the bare date.
        /// </summary>
        public string Expiration
        {
            get
            {
                if (KeyCodeMembers.ValidationResult != ZendeLiaLicense.KeyCodeValidation.None)
                {
                    switch (KeyCodeMembers.ExpirationType)
                    {
                        case ZendeLiaLicense.ExpirationType.Purchase:
                            return string.Format(PrivateResources.GetResourceString("|.txt_License_Support"), KeyCodeMembers.ExpirationDate.ToStringHourly());
                        case ZendeLiaLicense.ExpirationType.Renewable:
                            return string.Format(PrivateResources.GetResourceString("|.txt_License_Expires"), KeyCodeMembers.ExpirationDate.ToStringHourly());
                        case ZendeLiaLicense.ExpirationType.Evaluation:
                            return string.Format(PrivateResources.GetResourceString("|.txt_License_Evaluation"), KeyCodeMembers.ExpirationDate.ToStringHourly());
                        default:
                            return KeyCodeMembers.ExpirationDate.ToStringHourly();
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds "active of allowed" seats, then adds a second line when this user's own seat
        /// check is not OK.
        /// </summary>
        public string Seats
        {
            get
            {
                string str = "";

                // Passing null machine and user names makes this call yield a count, which the
                // cast turns into the number of active seats; int.MaxValue is passed for both
                // limits.
                int active = (int)ZendeLiaLicense.SeatValidate(ZendeLiaLicense.SeatType.Application, _serverName, null, null, int.MaxValue, int.MaxValue);

                if (KeyCodeMembers.ValidationResult != ZendeLiaLicense.KeyCodeValidation.None)
                {
                    // A UserCount of byte.MaxValue (255) is shown as "Unlimited". For example, 3
                    // active seats with a count of 10 give "3 of 10" in the resource's pattern.
                    string added = KeyCodeMembers.UserCount == byte.MaxValue ? "Unlimited" : KeyCodeMembers.UserCount.ToString();
                    str = string.Format(PrivateResources.GetResourceString("|.frm_About_x_of_x"), active, added);
                }
                else
                {
                    str = active.ToString();
                }

                // The same check with this machine and user gives a status rather than a count.
                ZendeLiaLicense.SeatValidation val = ZendeLiaLicense.SeatValidate(ZendeLiaLicense.SeatType.Application, _serverName, ZendeLiaLicense.MachineName, ZendeLiaLicense.UserName, int.MaxValue, int.MaxValue);

                if (val != ZendeLiaLicense.SeatValidation.OK)
                {
                    switch (val)
                    {
                        case ZendeLiaLicense.SeatValidation.Error:
                        case ZendeLiaLicense.SeatValidation.Seat_Nag:
                        case ZendeLiaLicense.SeatValidation.Seat_Exceeded:
                        case ZendeLiaLicense.SeatValidation.Dual_Exceeded:
                            str += "\n" + ZendeLiaLicense.ToStatusString(val);
                            break;
                        // Dual_Nag shows the Seat_Nag wording. Any non-OK status not listed here
                        // adds nothing.
                        case ZendeLiaLicense.SeatValidation.Dual_Nag:
                            str += "\n" + ZendeLiaLicense.ToStatusString(ZendeLiaLicense.SeatValidation.Seat_Nag);
                            break;
                    }
                }

                return str;
            }
        }
        #endregion
        #region "Version"
        public string Version
        {
            get
            {
                // Initialization runs before the version string is read, on every access.
                ZendeLiaLicense.AssureInitialized();
                return ZendeLiaLicense.ActualVersionString;
            }
        }
        #endregion
        #region "System"

		public string BuildNumber
		{
			get
			{
				return SharedResources.Properties.Resources.Operator10BuildNumber.ToString();
			}
		}

		public string AppType
		{
			get
			{
				return dataFacilityEx.ToStringAppName(ZendeLiaLicense.AppSplit(false));
			}
		}
		
		/// <summary>
		/// Lists the enabled license features in a fixed order, joined by ", ". Because features
		/// starts as null, the first name gets no leading comma; for example, only Feature2 and
		/// Feature4 give "DataPort-text, Auditing-text" from the resources. The result is null when
		/// validation gave None or when no flag is set.
		/// </summary>
		public string Other
		{
			get
			{
				if (KeyCodeMembers.ValidationResult != ZendeLiaLicense.KeyCodeValidation.None)
				{
					string features = null;
					if (KeyCodeMembers.Feature1)
					{
						if (features != null)
						{
							features += ", ";
						}
						features += PrivateResources.GetResourceString("|.txt_License_SingleUser");
					}
					if (KeyCodeMembers.Feature2)
					{
						if (features != null)
						{
							features += ", ";
						}
						features += PrivateResources.GetResourceString("|.txt_License_DataPort");
					}
					if (KeyCodeMembers.Feature3)
					{
						if (features != null)
						{
							features += ", ";
						}
						features += PrivateResources.GetResourceString("|.txt_License_Dongle");
					}
					if (KeyCodeMembers.Feature4)
					{
						if (features != null)
						{
							features += ", ";
						}
						features += PrivateResources.GetResourceString("|.txt_License_Auditing");
					}
					if (KeyCodeMembers.Feature5)
					{
						if (features != null)
						{
							features += ", ";
						}
						features += PrivateResources.GetResourceString("|.txt_License_OpcDde");
					}
                    if (KeyCodeMembers.Feature6)
                    {
                        if (features != null)
                        {
                            features += ", ";
                        }
                        features += PrivateResources.GetResourceString("|.txt_License_Server");
                    }
                    if (KeyCodeMembers.Feature7)
                    {
                        if (features != null)
                        {
                            features += ", ";
                        }
                        features += PrivateResources.GetResourceString("|.txt_License_BioSolids");
                    }
                    if (KeyCodeMembers.Feature8)
                    {
                        if (features != null)
                        {
                            features += ", ";
                        }
                        features += PrivateResources.GetResourceString("|.txt_License_Web");
                    }
                    if (KeyCodeMembers.OSIPI)
                    {
                        if (features != null)
                        {
                            features += ", ";
                        }
                        features += PrivateResources.GetResourceString("|.txt_License_OSIPI");
                    }
                    if (KeyCodeMembers.Wonderware)
                    {
                        if (features != null)
                        {
                            features += ", ";
                        }
                        features += PrivateResources.GetResourceString("|.txt_License_Wonderware");
                    }
                    if (KeyCodeMembers.GEProficy)
                    {
                        if (features != null)
                        {
                            features += ", ";
                        }
                        features += PrivateResources.GetResourceString("|.txt_License_GEProficy");
                    }
					return features;
				}
				
				return null;
			}
		}

        public string User
        {
            get
            {
                string rStr = ZendeLiaLicense.DomainUserName;
                rStr = rStr + " (" + ((string.Equals(System.Environment.MachineName, ZendeLiaLicense.MachineName, StringComparison.OrdinalIgnoreCase)) ? null : System.Environment.MachineName + ", ") + ZendeLiaLicense.MachineName + ")";

                // A second line names the application login only when a login prompt is in use.
                if (ZendeLiaLicense.UseLoginPrompt)
                {
                    rStr = rStr + "\n  Logged in as '" + ZendeLiaLicense.UserName + "'";
                }

                return rStr;
            }
        }

        /// <summary>
        /// The first IPv4 address in userVars.LocalIPs, in list order; null if the list is null or
        /// has none.
        /// </summary>
        public string IPv4
        {
            get
            {
                string ip = null;

				if (userVars.LocalIPs != null)
				{
					foreach (IPAddress address in userVars.LocalIPs)
					{
						if ((address.AddressFamily == AddressFamily.InterNetwork))
						{
							ip = address.ToString();
							break;
						}
					}
				}

				return ip;
            }
        }

        /// <summary>
        /// The first IPv6 address with ScopeId 0, so addresses carrying a nonzero scope id are
        /// skipped; null if none match.
        /// </summary>
        public string IPv6
        {
            get
            {
				string ip = null;

				if (userVars.LocalIPs != null)
				{
					foreach (IPAddress address in userVars.LocalIPs)
					{
						if ((address.AddressFamily == AddressFamily.InterNetworkV6 && address.ScopeId == 0))
						{
							ip = address.ToString();
							break;
						}
					}
				}

				return ip;
            }
        }

        public string DateTimeFormat
        {
            get
            {
                return userVars.dateTimeFormat;
            }
        }
        #endregion
        #region "DbEngine"
        /// <summary>
        /// Pervasive engine details come from PervasiveDti. For SQL Server, one query on master
        /// gives edition, service level, server name and product version, joined as "Edition Level
        /// (server) Version". Any exception, an unopened connection or a row count other than one
        /// gives null.
        /// </summary>
        public string DbEngine
        {
            get
            {
				switch (userVars.providerType)
				{
					case DBProviderType.Pervasive:
						return new PervasiveDti().GetEngineInformation(_serverName);

					case DBProviderType.SqlServer:
						try
						{
							using (Sql oSql = new Sql(_serverName, "master", false))
							{
								if(oSql!=null && oSql.ConnectionOpen)
								{
									// CAST AS CHAR without a length yields a fixed-width value
									// padded with spaces, which is why each column is trimmed
									// below.
									DataTable dTable = oSql.ReadDataTable("SELECT CAST(SERVERPROPERTY('Edition') AS CHAR) AS Edition, CAST(SERVERPROPERTY('ProductLevel') AS CHAR) AS ProductLevel, @@SERVERNAME AS ServerName, CAST(SERVERPROPERTY('ProductVersion') AS CHAR) AS ProductVersion");
								
									if (dTable.Rows.Count==1)
									{
										return ((string)dTable.Rows[0]["Edition"]).Trim() + " " + ((string)dTable.Rows[0]["ProductLevel"]).Trim() + " (" + ((string)dTable.Rows[0]["ServerName"]).Trim().ToLower() + ") " + ((string)dTable.Rows[0]["ProductVersion"]).Trim();
									}
								}
							}
						}
						catch (Exception)
						{
						}
						break;
				}
                return null;
            }
        }

        /// <summary>
        /// Only Pervasive has an engine license text. It is built from GetLicenseCount with
        /// arguments 0, 1 and 2: the first two fill the "x" part as "a (b)", the third fills the
        /// "of y" part, and the seat word is appended. SQL Server and other providers give null.
        /// </summary>
        public string DbEngineLicense
        {
            get
            {
				switch (userVars.providerType)
				{
					case DBProviderType.Pervasive:
						PervasiveDti pervasiveDti = new PervasiveDti();
						return string.Format(PrivateResources.GetResourceString("|.frm_About_x_of_x"), pervasiveDti.GetLicenseCount(_serverName, 0).ToString() + " (" + pervasiveDti.GetLicenseCount(_serverName, 1).ToString() + ")", pervasiveDti.GetLicenseCount(_serverName, 2).ToString()) + " " + PrivateResources.GetResourceString("|.dataSeat_Text");

					case DBProviderType.SqlServer:
					    break;
				}
                return null;
            }
        }


        /// <summary>
        /// The Pervasive branch passes userVars.serverName, not the server given to this instance.
        /// The SQL Server branch reads only ProductVersion from master and returns null on any
        /// failure or a row count other than one.
        /// </summary>
        public string DbEngineVersion
        {
            get
            {
				switch (userVars.providerType)
				{
					case DBProviderType.Pervasive:
						return new PervasiveDti().GetMkdeVersion(userVars.serverName, false);

					case DBProviderType.SqlServer:
						try
						{
							using (Sql oSql = new Sql(_serverName, "master", false))
							{
								if(oSql!=null && oSql.ConnectionOpen)
								{
									DataTable dTable = oSql.ReadDataTable("SELECT CAST(SERVERPROPERTY('ProductVersion') AS CHAR) AS ProductVersion");
									
									if (dTable.Rows.Count==1)
									{
										return ((string)dTable.Rows[0]["ProductVersion"]).Trim();
								   }
								}
							}
						}
						catch
						{
						}
						break;
				}
                return null;
            }
        }

        /// <summary>
        /// Uses only the first Win32_OperatingSystem instance and joins Caption, Version and
        /// CSDVersion, giving text such as "Caption, Version ServicePack". A WMI failure returns
        /// whatever was built up to that point, possibly empty.
        /// </summary>
        public string OS
        {
            get
            {
                string os = "";
                try
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_OperatingSystem");
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        object o = queryObj.GetPropertyValue("Caption");
                        if (o is string)
                        {
                            os = ((string)o).Trim();
                        }

                        if (!string.IsNullOrEmpty(os))
                        {
                            os += ", ";
                        }

                        o = queryObj.GetPropertyValue("Version");
                        if (o is string)
                        {
                            os = os + ((string)o).Trim();
                        }

                        if (!string.IsNullOrEmpty(os))
                        {
                            os += " ";
                        }

                        o = queryObj.GetPropertyValue("CSDVersion");
                        if (o is string)
                        {
                            os = os + ((string)o).Trim();
                        }
                        break;
                    }
                }
                catch
                {
                }
                return os;
            }
        }

        /// <summary>
        /// The registry keys are tried in the fixed order v3.5, v2.0.50727, v3.0\Setup, v1.1.4322,
        /// and only the first key with a nonzero install flag sets the prefix. The running CLR
        /// version is always appended. When no key matches, net is still null and concatenation
        /// yields just the version, such as "2.0.50727.8000".
        /// </summary>
        public string DotNet
        {
            get
            {
				string net = null;
				
				RegistryKey oInstallKey = null;
				RegistryKey baseKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
				if ((((oInstallKey = baseKey.OpenSubKey(@"v3.5")) != null) && ((int)oInstallKey.GetValue("Install") != 0)))
				{
					net = ".Net v3.5, ";
				}
				else if ((((oInstallKey = baseKey.OpenSubKey(@"v2.0.50727")) != null) && ((int)oInstallKey.GetValue("Install") != 0)))
				{
					net = ".Net v2.0, ";
                }
				else if ((((oInstallKey = baseKey.OpenSubKey(@"v3.0\Setup")) != null) && ((int)oInstallKey.GetValue("InstallSuccess") != 0)))
				{
					net = ".Net v3.0, ";
                }
				else if ((((oInstallKey = baseKey.OpenSubKey(@"v1.1.4322")) != null) && ((int)oInstallKey.GetValue("Install") != 0)))
				{
					net = ".Net v1.1, ";
                }
				net += System.Environment.Version.ToString();

                
                return net;
            }
        }

       
        /// <summary>
        /// The Win32_OperatingSystem memory values are in kilobytes and are multiplied by 1024 to
        /// get bytes. For example, 4,000,000 KB free becomes 4,096,000,000 bytes. If WMI fails,
        /// both stay 0 and the text reports 0 of 0.
        /// </summary>
        public string Memory
        {
            get
            {
                ulong available = 0;
                ulong total = 0;
                try
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_OperatingSystem");
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        object o = queryObj.GetPropertyValue("FreePhysicalMemory");
                        if (o is ulong)
                        {
                            available = (ulong)o * 1024;
                        }

                        o = queryObj.GetPropertyValue("TotalVisibleMemorySize");
                        if (o is ulong)
                        {
                            total = (ulong)o * 1024;
                        }
                        break;
                    }
                }
                catch
                {
                }
                return string.Format(PrivateResources.GetResourceString("|.frm_About_x_of_x"), available.ToStringMemory(2), total.ToStringMemory(2));
            }
        }

		

        /// <summary>
        /// Manufacturer and model from the first Win32_ComputerSystem instance, then ", " and the
        /// name of the first Win32_Processor only; other processors are not listed. An exception
        /// keeps whatever text was built before it.
        /// </summary>
        public string Hardware
        {
            get
            {
                string hw = "";
				
                try
                {
                    ManagementObjectSearcher mbs = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystem");
                    foreach (ManagementObject mbo in mbs.Get())
                    {
                        object o = mbo.GetPropertyValue("Manufacturer");
                        if (o is string)
                        {
                            hw = ((string)o).Trim();
                        }
                        if (!string.IsNullOrEmpty(hw))
                        {
                            hw += " ";
                        }
                        o = mbo.GetPropertyValue("Model");
                        if (o is string)
                        {
                            hw += ((string)o).Trim();
                        }
                        break;
                    }

                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        if (!string.IsNullOrEmpty(hw))
                        {
                            hw += ", ";
                        }

                        object o = queryObj.GetPropertyValue("Name");
                        if (o is string)
                        {
                            hw += ((string)o).Trim();
                        }

                        break;
                    }
                }
                catch
                {
                }
                return hw;
            }
        }

        /// <summary>
        /// Takes three LoadPercentage samples from the first processor, 100 ms apart, and averages
        /// them with integer division. For example, samples of 10, 20 and 31 give 61 / 3 = 20. Any
        /// exception resets the total, so the report then shows 0.
        /// </summary>
        public string ProcessorUsage
        {
            get
            {
                ushort proc = 0;
                try
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        object o = queryObj.GetPropertyValue("LoadPercentage");
                        if (o is ushort)
                        {
                            proc += (ushort)o;
                        }
                        break;
                    }
                    // The pause lets each new query see a fresh load value instead of repeating
                    // the previous one.
                    Thread.Sleep(100);
                    searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        object o = queryObj.GetPropertyValue("LoadPercentage");
                        if (o is ushort)
                        {
                            proc += (ushort)o;
                        }
                        break;
                    }
                    Thread.Sleep(100);
                    searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        object o = queryObj.GetPropertyValue("LoadPercentage");
                        if (o is ushort)
                        {
                            proc += (ushort)o;
                        }
                        break;
                    }
                }
                catch
                {
                    proc = 0;
                }
				// The sum stays at or below 300, so ushort cannot overflow; the division truncates
				// rather than rounds.
				return string.Format(PrivateResources.GetResourceString("|.frm_About_PercentUsage"), (proc / 3).ToString());
            }
        }
        #endregion
    }
}
