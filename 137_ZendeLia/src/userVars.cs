/*
 * Process-wide settings held in static fields that the rest of the program reads directly.
 * Culture-based date, time and number formats are captured when the type is first used.
 * ReadRegistry then loads the connection settings (provider, server, database, port) and the
 * display options from the current user's registry, and WriteRegistry saves the connection
 * settings back. ReadOptions uses the loaded provider, server and database to fetch calculation
 * options, unit tables, parameter names and document logging choices from the database, then
 * initializes Storage. ReadRegistry must run before ReadOptions, because ReadOptions depends on
 * the connection values it sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using Microsoft.Win32;

namespace ZendeLia
{
	public static class userVars
	{
		// Begin local static class fields
		public static DBProviderType providerType = DBProviderType.SqlServer;
		public static string serverName = null;
		public static string serverPort = null;
		public static string dbName = null;
		public static string app = null;
		public static bool migrationState = false;
		/// <summary>
		/// These culture values are read once, when the class is first used. A later change to the
		/// thread culture does not update them.
		/// </summary>
		public static string dateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
		public static string monthFormat = CultureInfo.CurrentCulture.DateTimeFormat.YearMonthPattern;
		public static string longDateFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
		public static string monthDayFormat = CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern;
		public static string timeFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
		public static string longTimeFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
		/// <summary>
		/// Static initializers run in textual order, so dateFormat and timeFormat are already set
		/// here. The combined string is built once: if ReadRegistry later reassigns dateFormat or
		/// timeFormat, this value does not change.
		/// </summary>
		public static string dateTimeFormat = userVars.dateFormat + " " + userVars.timeFormat;
		public static string longDateTimeFormat = userVars.longDateFormat + " " + userVars.longTimeFormat;
		public static string percentSymbol = CultureInfo.CurrentUICulture.NumberFormat.PercentSymbol;
		public static string currencySymbol = CultureInfo.CurrentUICulture.NumberFormat.CurrencySymbol;
		public static string eDVEmailAddress = null;
		public static bool printRTFByAssociation = false;
		public static StDevType StDevType = StDevType.Population;
		public static GMeanType GMeanType = GMeanType.UseZero;
		public static RoundingRuleType RoundingRule = RoundingRuleType.Arithmetic;
		public static int DatabaseTimeout = 60;
		/// <summary>
		/// These start empty and case-insensitive. ReadOptions replaces them with whatever the
		/// database option lookups return.
		/// </summary>
		public static Dictionary<string, TypedData> Constants = new Dictionary<string, TypedData>(StringComparer.OrdinalIgnoreCase);
		public static Dictionary<string, double> FlowParNames = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
		public static Dictionary<string, double> ConcUnits = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
		public static Dictionary<string, double> BioUnits = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
		public static List<string> FecalParNames = new List<string>();
		public static Dictionary<string, string> ParNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public static DocumentLogStruct DocumentLogType;

		public static ZendeLiaStorage Storage = new ZendeLiaStorage();
		public static string StoragePath = null;
		public static string strKeyCode = null;

		/// <summary>
		/// Recomputed on every access as the common application data folder plus fixed subfolders
		/// and the application name.
		/// </summary>
		public static string appDataRoot { get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZendeLia", "Operator10", ZendeLia.dataFacilityEx.ToStringAppName(ZendeLiaLicense.AppSplit(false)) ); } }

		/// <summary>
		/// Starts as Error until some other code stores a validation result.
		/// </summary>
		public static ZendeLiaLicense.SeatValidation SeatValidationResult = ZendeLia.ZendeLiaLicense.SeatValidation.Error;
		public static ZendeLiaLoginlist LoginList = new ZendeLiaLoginlist();

		public static DateTime ReportDate = DateTime.Now;
		public static DateTime PrintDate = DateTime.Now;

		// Embedded Structures
		public struct DocumentLogStruct
		{
			public LoggedDocumentsLogType DataView;
			public LoggedDocumentsLogType Chart;
			public LoggedDocumentsLogType Report;
			public LoggedDocumentsLogType Sampling;
		}

		// Licensing
		public static bool DataPortLicense = false;
		public static bool AuditLicense = false;
		public static bool OPCDDELicense = false;
		public static bool BioSolidsLicense = false;
		public static bool WebLicense = false;
		public static bool OSIPILicense = false;
		public static bool WonderwareLicense = false;
		public static bool GEProficyLicense = false;

		public static bool ModeDebug = false;
		public static bool SendDebugOutput = false;

		public static IPAddress[] LocalIPs = null;

		// Begin local static class methods
		static userVars()
		{
			try
			{
				// If host name resolution fails, the exception is swallowed and LocalIPs stays
				// null. Readers must handle null.
				LocalIPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
			}
			catch
			{

			}
		}

		public static string dbLicenseName
		{
			get
			{
				// Returns null without opening a connection when either the server or the database
				// name is missing.
				if (string.IsNullOrEmpty(serverName) || string.IsNullOrEmpty(dbName)) return null;

				// Opens a new connection on every read of this property. It returns null if the
				// connection did not open.
				using (var sql = new ZendeLia.Sql(userVars.serverName, userVars.dbName, false))
				{
					if (sql != null && sql.ConnectionOpen)
					{
						return sql.dbLicenseNameFromDbName;
					}
				}
				return null;
			}
		}

		public static void ReadRegistry()
		{
			// CreateSubKey opens the key, or creates it if missing, so reading settings also
			// creates the key tree on first run.
			using (RegistryKey rootKey = Registry.CurrentUser.CreateSubKey(@"Software\ZendeLiaSoftware"))
			{
				if (rootKey == null)
					return;

				using (RegistryKey appKey = rootKey.CreateSubKey(ZendeLia.ZendeLiaLicense.AppSplit("Operator10")))
				{
					if (appKey == null)
						return;

					using (RegistryKey subKey = appKey.CreateSubKey("Main"))
					{
						// DATABASE VARIABLES
						// New database provider type
						object objProviderType = subKey.GetValue("ProviderType", 0);
						// A REG_DWORD value reads back as int, which is how WriteRegistry stores
						// it. Anything else, an undefined number, or a defined provider other than
						// the default or SqlServer leaves providerType unchanged.
						if (objProviderType is int && Enum.IsDefined(typeof(DBProviderType), (int)objProviderType))
						{
							DBProviderType type = (DBProviderType)(int)objProviderType;
							if (type == default(DBProviderType) || type == DBProviderType.SqlServer)
							{
								userVars.providerType = type;
							}
						}

						// The scheduler gets the same provider choice.
						SchedulerVars.ProviderType = userVars.providerType;

						// server name
						userVars.serverName = Sql.StandardizedServerName((string)subKey.GetValue("ServerName"));

						// Database
						userVars.dbName = (string)subKey.GetValue("DbName");

						// Server Port
						userVars.serverPort = (string)subKey.GetValue("serverPort");

						// Default to port 55301
						if (string.IsNullOrEmpty(serverPort))
							serverPort = "55301";

						// Check to see if print associated RTF is enabled
						using (var registryOptionALNEvents = Registry.CurrentUser.CreateSubKey(string.Format(@"Software\ZendeLiaSoftware\Operator10{0}\EventJournal", ZendeLiaLicense.AppSplit(""))))
						{
							if (registryOptionALNEvents != null)
							{
								// Enabled only when the ExternalEditor value's text is exactly
								// "1". A missing value gives "" and so false.
								userVars.printRTFByAssociation = registryOptionALNEvents.GetValue("ExternalEditor", "").ToString().Equals("1");
							}
						}

						using (RegistryKey subKeyOpts = appKey.CreateSubKey("Options"))
						{
							// EDV Email Address
							userVars.eDVEmailAddress = (string)subKeyOpts.GetValue("eDV_Address");

							// Date and Time Formats
							bool systemFormats = true;
							int useSystemFormat;
							// A missing or non-numeric value counts as using system formats, and
							// "1" is written back so the value exists from then on.
							if (Int32.TryParse((string)subKeyOpts.GetValue("UseSystemFormats"), out useSystemFormat))
							{
								systemFormats = useSystemFormat != 0;
							}
							else
							{
								subKeyOpts.SetValue("UseSystemFormats", "1");
							}

							// If using Operator 10 formats, load formats from registry
							if (!systemFormats)
							{
								// Any of these can come back null or empty. The blocks below fill
								// in date, month and time formats that are still blank.
								userVars.dateFormat = (string)subKeyOpts.GetValue("DateFormat");
								userVars.monthFormat = (string)subKeyOpts.GetValue("MonthFormat");
								userVars.timeFormat = (string)subKeyOpts.GetValue("TimeFormat");
							}

							// If using Operator 10 formats but the none were loaded in registry
							if (!systemFormats && (string.IsNullOrWhiteSpace(userVars.dateFormat) || string.IsNullOrWhiteSpace(userVars.monthFormat)))
							{
								// The field order is detected from the positions of the first 'y',
								// 'M' and 'd' in the culture's short date pattern. If any of the
								// three is absent, the date and month formats are left as they
								// are.
								string ShortDatePattern = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
								int yearIdx = ShortDatePattern.IndexOf('y');
								int monthIdx = ShortDatePattern.IndexOf('M');
								int dayIdx = ShortDatePattern.IndexOf('d');
								if (yearIdx >= 0 && monthIdx >= 0 && dayIdx >= 0)
								{
									string s = DateTimeFormatInfo.CurrentInfo.DateSeparator;

									// build Operator 10 date format if empty
									if (string.IsNullOrWhiteSpace(userVars.dateFormat))
									{
										// Date format matches Day Month Year
										if (dayIdx < monthIdx && monthIdx < yearIdx)
										{
											// Example: with "dd.MM.yyyy", day 0 < month 3 < year
											// 6, so this gives "dd.MMM.yy". MMM is the abbreviated
											// month name.
											userVars.dateFormat = "dd" + s + "MMM" + s + "yy";
										}
										// Date format matches Year Month Date
										else if (yearIdx < monthIdx && monthIdx < dayIdx)
										{
											userVars.dateFormat = "yyyy" + s + "MM" + s + "dd";
										}
										// Date format defaults to Month Day Year
										else
										{
											// Example: with "M/d/yyyy", month 0, day 2 and year 4
											// match neither order above, so this gives
											// "MM/dd/yyyy".
											userVars.dateFormat = "MM" + s + "dd" + s + "yyyy";
										}

										subKeyOpts.SetValue("DateFormat", userVars.dateFormat);
									}

									// build Operator 10 month format if empty
									if (string.IsNullOrWhiteSpace(userVars.monthFormat))
									{
										// Date format matches Day Month Year
										if (dayIdx < monthIdx && monthIdx < yearIdx)
										{
											// Each generated format is saved back, so later runs
											// read it from the registry instead of rebuilding it.
											userVars.monthFormat = "MM" + s + "yyyy";
										}
										// Date format matches Year Month Date
										else if (yearIdx < monthIdx && monthIdx < dayIdx)
										{
											userVars.monthFormat = "yyyy" + s + "MM";
										}
										// Date format defaults to Month Day Year
										else
										{
											userVars.monthFormat = "MM" + s + "yyyy";
										}

										subKeyOpts.SetValue("MonthFormat", userVars.monthFormat);
									}
								}
							}

							// If using Operator 10 formats but the none were loaded in registry
							if (!systemFormats && string.IsNullOrWhiteSpace(userVars.timeFormat))
							{
								// A blank time format becomes 24-hour hours and minutes using the
								// culture's time separator, for example "HH:mm", and is saved
								// back.
								string s = DateTimeFormatInfo.CurrentInfo.TimeSeparator;

								// build Operator 10 time format if empty
								userVars.timeFormat = "HH" + s + "mm";
								subKeyOpts.SetValue("TimeFormat", userVars.timeFormat);
							}
						}
					}
				}
			}
		}

		public static void WriteRegistry()
		{
			string mainPath = string.Format(@"Software\ZendeLiaSoftware\{0}\Main", ZendeLiaLicense.AppSplit("Operator10"));

			// Unlike ReadRegistry, this opens the key without creating it. If the key is missing,
			// nothing is written.
			using (var regMainKey = Registry.CurrentUser.OpenSubKey(mainPath, true))
			{
				// ProviderType is written as a DWORD so ReadRegistry's int check accepts it. An
				// empty database name or port deletes the value rather than storing an empty
				// string, and deleting a value that does not exist does not throw.
				if (regMainKey != null)
				{
					// Database Provider Type
					regMainKey.SetValue("ProviderType", (int)providerType, RegistryValueKind.DWord);

					// Database Server
					regMainKey.SetValue("ServerName", Sql.StandardizedServerName(serverName));

					// Database Name
					if (!string.IsNullOrEmpty(dbName))
						regMainKey.SetValue("DbName", dbName);
					else
						regMainKey.DeleteValue("DbName", false);

					// Databse Port
					if (!string.IsNullOrEmpty(serverPort))
						regMainKey.SetValue("serverPort", serverPort);
					else
						regMainKey.DeleteValue("serverPort", false);
				}
			}
		}

		public static void ReadOptions()
		{

			// GeoMean
			int opt = Sql.GetOptionInt32(providerType, serverName, dbName, "GMeanType");
			// A negative result is treated as no stored option and falls back to enum value 0. The
			// same rule applies to the other integer options below.
			GMeanType = (GMeanType)((opt >= 0) ? opt : 0);

			// StDev
			opt = Sql.GetOptionInt32(providerType, serverName, dbName, "StDevType");
			StDevType = (StDevType)((opt >= 0) ? opt : 0);

			// Rounding Rule
			opt = Sql.GetOptionInt32(providerType, serverName, dbName, "RoundingRule");
			RoundingRule = (RoundingRuleType)((opt >= 0) ? opt : 0);

			// Database Timeout
			opt = Sql.GetOptionInt32(providerType, serverName, dbName, "DatabaseTimeout");
			// A negative result, or any value outside 60 to 300, becomes 60. For example, 30
			// becomes 60 and 120 is kept.
			userVars.DatabaseTimeout = (opt >= 0) ? opt : 60;
			if (userVars.DatabaseTimeout < 60 || userVars.DatabaseTimeout > 300)
				userVars.DatabaseTimeout = 60;

			// Constants
			userVars.Constants = Sql.GetOptionDictionaryTypedData(providerType, serverName, dbName, "Constants");

			// Flow Parameter Names
			userVars.FlowParNames = Sql.GetOptionDictionaryDouble(providerType, serverName, dbName, "FlowParNames");

			// Concentration Units
			userVars.ConcUnits = Sql.GetOptionDictionaryDouble(providerType, serverName, dbName, "ConUnits");

			// Biological Units
			userVars.BioUnits = Sql.GetOptionDictionaryDouble(providerType, serverName, dbName, "BioUnits");

			// Fecal Parameter Names
			string fecalParNames = Sql.GetOptionString(providerType, serverName, dbName, "FecalParNames");
			// Split on commas with no trimming. For example, "E. coli, Enterococci" gives "E.
			// coli" and " Enterococci", with a leading space.
			userVars.FecalParNames = (!string.IsNullOrEmpty(fecalParNames)) ? new List<string>(fecalParNames.Split(',')) : new List<string>();

			userVars.ParNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			// The dictionary was just recreated and the four keys differ, so Add cannot hit a
			// duplicate. A missing option is stored as whatever GetOptionString returns.
			userVars.ParNames.Add("Par72013", Sql.GetOptionString(providerType, serverName, dbName, "Par72013"));
			userVars.ParNames.Add("Par00530", Sql.GetOptionString(providerType, serverName, dbName, "Par00530"));
			userVars.ParNames.Add("Par70318", Sql.GetOptionString(providerType, serverName, dbName, "Par70318"));
			userVars.ParNames.Add("Par70322", Sql.GetOptionString(providerType, serverName, dbName, "Par70322"));

			// Document Storage
			// DataView
			opt = Sql.GetOptionInt32(providerType, serverName, dbName, LoggedDocumentsOptionLabels.DocPromptDataView.ToString());
			// Each document kind defaults to Never when its option is absent or negative.
			userVars.DocumentLogType.DataView = (LoggedDocumentsLogType)((opt >= 0) ? opt : (int)LoggedDocumentsLogType.Never);
			// Chart
			opt = Sql.GetOptionInt32(providerType, serverName, dbName, LoggedDocumentsOptionLabels.DocPromptChart.ToString());
			userVars.DocumentLogType.Chart = (LoggedDocumentsLogType)((opt >= 0) ? opt : (int)LoggedDocumentsLogType.Never);
			// Report
			opt = Sql.GetOptionInt32(providerType, serverName, dbName, LoggedDocumentsOptionLabels.DocPromptReport.ToString());
			userVars.DocumentLogType.Report = (LoggedDocumentsLogType)((opt >= 0) ? opt : (int)LoggedDocumentsLogType.Never);
			// Sampling
			opt = Sql.GetOptionInt32(providerType, serverName, dbName, LoggedDocumentsOptionLabels.DocPromptSampling.ToString());
			userVars.DocumentLogType.Sampling = (LoggedDocumentsLogType)((opt >= 0) ? opt : (int)LoggedDocumentsLogType.Never);

			// Runs last, after all the other options have been loaded.
			userVars.Storage.Initialize();
		}
	}
}
