/*
 * Applies the 25.02 schema changes after setting userVars.StoragePath. It widens
 * LoggedDocs.Description to varchar(50), then adds a ChartPrintPrefs column to Charts. On
 * Pervasive the new column is LONGVARCHAR and on SqlServer it is XML. Other providers change
 * nothing and report success. In this file Success turns false only when Execute throws, because
 * the bool results are not read. The column is added only if the widening did not throw, and the
 * log always receives a header, the outcome and a footer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public sealed class Update_2502
	{
		/// <summary>
		/// Overload for callers with no progress display.
		/// </summary>
		public Update_2502(Sql sql, UpdateLog logFile) : this(sql, logFile, "", null) { }

		#region Constructor

		/// <summary>
		/// Composite format string for the progress status; {0} receives
		/// Resources.RequiredDbVersion.
		/// </summary>
		string	_strProgress = "";
		public Update_2502(Sql sql, UpdateLog logFile, string strProgress="", ZendeLiaProgress progress=null)
		{
			if (sql == null || !sql.ConnectionOpen)
				throw new ArgumentNullException("sql", "Sql object must be valid and connected.");

			// Assigns logFile, or throws when it is null, in one statement.
			_logFile = logFile ?? throw new ArgumentNullException("logFile", "UpdateLog object cannot be null.");

			_sql = sql;

			if (!string.IsNullOrWhiteSpace(strProgress))
				_strProgress = strProgress;

			if (progress != null)
				_progress = progress;
		}

		#endregion

		public bool DoUpdate()
		{
			bool Success = true;

			_logFile.WriteHeader($"Begin release 25.02 database update for '{_sql.DatabaseName}'");

			if (Success)
			{
				if (_progress != null)
					_progress.Status = string.Format(_strProgress, Resources.RequiredDbVersion) + $"\nStep:  25.02\nIncreasing LoggedDocs description length...";

				// Set before either ALTER runs, the same way as in the 25.01 update.
				userVars.StoragePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"ZendeLia\Operator10\" + dataFacilityEx.ToStringAppName(ZendeLiaLicense.AppSplit(false)));

				// Providers other than Pervasive and SqlServer skip both changes and keep Success
				// true.
				if (userVars.providerType == DBProviderType.Pervasive)
				{
					// increase the size of the LoggedDocs Description
					try { _sql.Execute("ALTER TABLE LoggedDocs ALTER COLUMN Description varchar(50)"); }
					catch (Exception ex)
					{
						_logFile.WriteError($"Error occured when altering LoggedDocs Description column to VARCHAR(50), nullable, case-insensitive:\n{ex}");
						Success = false;
					}

					// add printing preferences to charts
					if (Success)
					{
						// Updates the status so the second step is visible on its own.
						if (_progress != null)
							_progress.Status = string.Format(_strProgress, Resources.RequiredDbVersion) + $"\nStep:  25.02\nAdding printing preferences to Chart table...";

						// No FieldExists check precedes this add; if Execute throws because the
						// column exists, the whole update is logged as unsuccessful.
						try { _sql.Execute("ALTER TABLE Charts ADD ChartPrintPrefs LONGVARCHAR"); }
						catch (Exception ex)
						{
							_logFile.WriteError($"Error while altering Charts table to add ChartPrintPrefs column of type LONGVARCHAR, nullable, case-insensitive:\n{ex}");
							Success = false;
						}
					}

				}
				else if (userVars.providerType == DBProviderType.SqlServer)
				{
					// increase the size of the LoggedDocs Description
					try { _sql.Execute("ALTER TABLE LoggedDocs ALTER COLUMN Description varchar(50)"); }
					catch (Exception ex)
					{
						_logFile.WriteError($"Error occured when altering LoggedDocs Description column to VARCHAR(50), nullable:\n{ex}");
						Success = false;
					}

					// add printing preferences to charts
					if (Success)
					{
						if (_progress != null)
							_progress.Status = string.Format(_strProgress, Resources.RequiredDbVersion) + $"\nStep:  25.02\nAdding printing preferences to Chart table...";

						// XML here stands in for the LONGVARCHAR used on Pervasive.
						try { _sql.Execute("ALTER TABLE Charts ADD ChartPrintPrefs XML"); }
						catch (Exception ex)
						{
							_logFile.WriteError($"Error while altering Charts table to add ChartPrintPrefs column of type XML, nullable:\n{ex}");
							Success = false;
						}
					}
				}
			}

			// The outcome reflects only the exceptions caught above.
			if (Success)
				_logFile.WriteInformation("Database update to 25.02 was successful.");
			else
				_logFile.WriteWarning("Database update to 25.02 was unsuccessful.");

			_logFile.WriteFooter($"End release 25.02 database update for '{_sql.DatabaseName}'");

			return Success;
		}

		#region Data members

		Sql						_sql;
		ZendeLiaProgress			_progress;
		UpdateLog				_logFile;

		#endregion
	}
}
