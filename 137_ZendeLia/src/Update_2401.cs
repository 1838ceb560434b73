/*
 * Applies the 24.01 schema changes to an open database. The constructor checks and stores the
 * connection, the log and an optional progress target. DoUpdate writes a log header, shows a
 * progress status, runs ModifyTables, and logs the outcome and a footer. ModifyTables branches on
 * userVars.providerType. For Pervasive and SqlServer it rebuilds the Index__1 index on
 * ReportGroups over FacDir and GroupName, and adds the HourlySum and HourlyCount columns to
 * OpcDdeLinks when they are missing. The MySql and SQLite branches change nothing and return true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public sealed class Update_2401
	{
		/// <summary>
		/// Overload for callers with no progress display; an empty format string leaves
		/// _strProgress at "".
		/// </summary>
		public Update_2401(Sql sql, UpdateLog logFile) : this(sql, logFile, "", null) { }

		#region Constructor
		/// <summary>
		/// Composite format string shown in the progress status, formatted with
		/// Resources.RequiredDbVersion as argument {0}. It is replaced only by a non-blank value.
		/// </summary>
		string	_strProgress = "";
		public Update_2401(Sql sql, UpdateLog logFile, string strProgress="", ZendeLiaProgress progress=null)
		{
			// A closed connection is rejected with the same ArgumentNullException as a null one,
			// so callers must open the connection first.
			if (sql == null || !sql.ConnectionOpen)
				throw new ArgumentNullException("sql", "Sql object must be valid and connected.");

			if (logFile == null)
				throw new ArgumentNullException("logFile", "UpdateLog object cannot be null.");

			_sql = sql;

			if (!string.IsNullOrWhiteSpace(strProgress))
				_strProgress = strProgress;

			if (progress != null)
				_progress = progress;

			_logFile = logFile;
		}
		#endregion

		public bool DoUpdate()
		{
			bool Success = true;

			_logFile.WriteHeader($"Begin release 24.01 database update for '{_sql.DatabaseName}'");

			if (Success)
			{
				if (_progress != null)
					_progress.Status = string.Format(_strProgress, Resources.RequiredDbVersion) + $"\nStep:  24.01\nModifying table structures in preparation for update...";

				// Success is still true at this point, so ModifyTables always runs.
				Success = Success && ModifyTables();
			}

			if (Success)
				_logFile.WriteInformation("Update to 11.24 rev 1 was successful.");
			else
				_logFile.WriteWarning("Update to 11.24 rev 1 was unsuccessful.");

			_logFile.WriteFooter($"End release 24.01 database update for '{_sql.DatabaseName}'");

			return Success;
		}

		private bool ModifyTables( )
		{
			bool Success = true;

			switch (userVars.providerType)
			{
				case DBProviderType.Pervasive:
				{
					if (_sql.TableExists("ReportGroups"))
					{
						// Lists the indexes on ReportGroups so that an existing Index__1 can be
						// dropped before the CREATE below reuses that name.
						DataTable tbl = _sql.ReadDataTable("call psp_indexes(,'ReportGroups')");

						foreach (DataRow row in tbl.Rows)
							if (row["INDEX_NAME"] as string == "Index__1")
							{
								// The result of this drop is not checked; a failed drop shows up
								// only when the CREATE that follows fails.
								_sql.Execute("ALTER TABLE ReportGroups DROP CONSTRAINT Index__1");
								break;
							}

						// The && short-circuits: once Success is false, every later tracked
						// Execute in this method is skipped.
						Success = Success && _sql.Execute(@"CREATE INDEX ""Index__1"" ON ""ReportGroups""(""FacDir"", ""GroupName"")");
					}

					if (_sql.TableExists("OpcDdeLinks"))
					{
						// The FieldExists checks let this update run again on a table that already
						// has the columns without adding them twice.
						if (!_sql.FieldExists("OpcDdeLinks", "HourlySum"))
							Success = Success && _sql.Execute("ALTER TABLE OpcDdeLinks ADD HourlySum DOUBLE DEFAULT 0");

						if (!_sql.FieldExists("OpcDdeLinks", "HourlyCount"))
							Success = Success && _sql.Execute("ALTER TABLE OpcDdeLinks ADD HourlyCount INTEGER DEFAULT 0");
					}

				} break;

				case DBProviderType.SqlServer:
				{
					if (_sql.TableExists("ReportGroups"))
					{
						string	strSql = @"SELECT 1 FROM sys.indexes AS t1 INNER JOIN sys.tables AS t2 ON t2.object_id = t1.object_id WHERE t2.name = 'ReportGroups' AND t1.name = 'Index__1'";
						DataTable tbl = _sql.ReadDataTable(strSql);

						// Same drop-then-create as the Pervasive branch, but the existence test
						// joins sys.indexes to sys.tables by object_id.
						if (tbl.Rows.Count > 0)
							_sql.Execute(@"DROP INDEX Index__1 ON ReportGroups");

						Success = Success && _sql.Execute(@"CREATE INDEX ""Index__1"" ON ""ReportGroups""(""FacDir"", ""GroupName"")");
					}

					if (_sql.TableExists("OpcDdeLinks"))
					{
						if (!_sql.FieldExists("OpcDdeLinks", "HourlySum"))
							Success = Success && _sql.Execute("ALTER TABLE OpcDdeLinks ADD HourlySum FLOAT DEFAULT 0");

						if (!_sql.FieldExists("OpcDdeLinks", "HourlyCount"))
							Success = Success && _sql.Execute("ALTER TABLE OpcDdeLinks ADD HourlyCount INTEGER DEFAULT 0");
					}

				} break;

				// Success stays true, so DoUpdate reports success for these providers.
				case DBProviderType.MySql:
				{
				} break;

				case DBProviderType.SQLite:
				{
				} break;
			}

			return Success;
		}

		#region Private data members
		Sql						_sql;
		ZendeLiaProgress			_progress;
		UpdateLog				_logFile;
		#endregion
	}
}
