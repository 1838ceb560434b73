using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
	public partial class frmDBMigrate : ZendeLiaForm
	{
		/// <summary>
		/// Copies every selected database to the destination provider and server. The user first
		/// picks a storage folder for each database (frmDBMigrateStart). Each database is created at
		/// the destination (a Pervasive database in "destination path\name"), gets the shared and
		/// facility tables without default records, and every row of the source tables; its
		/// documents go to "destination path\name" and its sync, import and reporting folders to the
		/// chosen storage folder. The log is "migrate.log" in the destination path. When the user
		/// continues on frmDBMigrateComplete, the license database is created at the destination
		/// with the new keycode and the program switches to the destination; otherwise the new
		/// databases and folders are removed.
		/// </summary>
		private void DoMigration()
		{
			var rows = flexGrid.Rows.Cast<Row>().Where(r => r.Index >= flexGrid.Rows.Fixed && r.AllowEditing).ToList();
			Dictionary<string, string> storage;
			using (var start = new frmDBMigrateStart("Select the folder that will hold the sync, import and reporting files of each migrated database.", rows.Where(r => (bool)r["Selected"]).Select(r => r["DestName"] as string).ToList()))
			{
				if (FormEx.ShowDialog(start, this) != DialogResult.Yes) return;
				storage = start.StoragePaths;
			}

			_migrationInfo.Statuses.Clear();
			foreach (Row r in rows)
				_migrationInfo.Statuses.Add(new StatusInfo { Row = r.Index, State = (bool)r["Selected"] ? MigrationState.Waiting : MigrationState.Skipped, SourceDatabase = r["SourceName"] as string, DestDatabase = r["DestName"] as string });
			flexGrid.Refresh();

			DBProviderType srcProvider = userVars.providerType, destProvider = _keycodeMembers.ProviderType;
			string srcServer = userVars.serverName, destServer = atbDestServer.Text, destPath = atbDestPath.Text;
			string logPath = Path.Combine(destPath, "migrate.log");
			var created = new List<StatusInfo>();
			bool success = true;
			using (StreamWriter log = new StreamWriter(logPath, true))
			{
				foreach (StatusInfo info in _migrationInfo.Statuses.Where(s => s.State == MigrationState.Waiting))
				{
					info.State = MigrationState.Migrating;
					flexGrid.Refresh();
					bool ok = false;
					info.OutputText.AppendLine(string.Format("{0}  Migrating '{1}' ({2}, {3}) to '{4}' ({5}, {6})", DateTime.Now, info.SourceDatabase, srcProvider.GetDescription(), srcServer, info.DestDatabase, destProvider.GetDescription(), destServer));
					try
					{
						using (Sql src = new Sql(srcProvider, srcServer, info.SourceDatabase, false))
						{
							userVars.providerType = destProvider;
							string dbFolder = Path.Combine(destPath, info.DestDatabase);
							Directory.CreateDirectory(dbFolder);
							created.Add(info);
							if (!src.ConnectionOpen || !Sql.CreateDatabase(destProvider, destServer, info.DestDatabase, dbFolder, false))
								throw new Exception("The source database could not be opened or the destination database could not be created.");
							using (Sql dest = new Sql(destProvider, destServer, info.DestDatabase, false))
								ok = MigrateDatabase(src, dest, info, storage[info.DestDatabase]);
						}
					}
					catch (Exception ex)
					{
						info.OutputText.AppendLine("ERROR:  " + ex.Message);
					}
					finally
					{
						userVars.providerType = srcProvider;
					}
					info.State = ok ? MigrationState.Complete : MigrationState.Failed;
					success &= ok;
					log.Write(info.OutputText.ToString());
					flexGrid.Refresh();
				}
			}

			using (var complete = new frmDBMigrateComplete(success, logPath))
			{
				if (FormEx.ShowDialog(complete, this) == DialogResult.Yes && success)
				{
					userVars.providerType = destProvider;
					string licName = dataDbName.LicenseNumToDbLicenseName(ZendeLiaLicense.AppSplit(_keycodeMembers.LicenseNum));
					string licPath = Path.Combine(destPath, "License");
					if (destProvider == DBProviderType.Pervasive) Directory.CreateDirectory(licPath);
					if (Sql.DatabaseExists(destProvider, destServer, licName) || Sql.CreateDatabase(destProvider, destServer, licName, licPath, true))
						using (Sql lic = new Sql(destProvider, destServer, licName, true))
							if (lic.ConnectionOpen && new DatabaseTables(null).CreateLicenseTables(lic) && lic.Execute("DELETE FROM License"))
								lic.Execute("INSERT INTO License VALUES (@keycode, NULL, 0, @path)", new SqlParams(new ZendeLiaSqlParam("@keycode", _keycodeMembers.ValidatedKeyCode, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@path", destPath, SqlDbType.VarChar, false)));
					userVars.serverName = DestinationServer = destServer;
					userVars.StoragePath = destPath;
					return;
				}
			}

			// Revert: the new databases and their folders are removed.
			foreach (StatusInfo info in created)
			{
				Sql.DeleteDatabase(destProvider, destServer, info.DestDatabase, false);
				try { Directory.Delete(Path.Combine(destPath, info.DestDatabase), true); } catch (Exception) { }
			}
		}

		/// <summary>
		/// Creates the tables in dest and copies the rows of every table of src into it, then the
		/// documents and storage folders. Errors are written to info.OutputText as "ERROR:" lines.
		/// </summary>
		private bool MigrateDatabase(Sql src, Sql dest, StatusInfo info, string storagePath)
		{
			Version sqlVersion = dest.ProviderType == DBProviderType.SqlServer ? new Version(Sql.GetSqlVersion(dest.ServerName)) : null;
			var dbTables = new DatabaseTables(sqlVersion);
			var facDirs = src.ReadDataTable("SELECT Directory FROM Facility").Rows.Cast<DataRow>().Select(r => r["Directory"] as string).ToList();
			bool ok = dest.ConnectionOpen && dbTables.CreateDatabaseTables(dest, false);
			foreach (string facDir in facDirs) ok = ok && dbTables.CreateFacilityTables(dest, facDir, false);
			if (!ok) { info.OutputText.AppendLine("ERROR:  Failed to create the tables: " + dest.LastError?.Message); return false; }

			var tables = DatabaseTables.DatabaseTableList.ToList();
			foreach (string facDir in facDirs) tables.AddRange(DatabaseTables.FacilityTableList.Select(t => facDir + "_" + t));
			info.TotalSteps = tables.Count;
			foreach (string table in tables)
			{
				info.Step++;
				if (!src.TableExists(table)) continue;
				DataTable dt = src.ReadDataTable(string.Format("SELECT * FROM \"{0}\"", table));
				if (dt == null) { info.OutputText.AppendLine(string.Format("ERROR:  Failed to read table '{0}': {1}", table, src.LastError?.Message)); ok = false; continue; }
				dest.Execute(string.Format("DELETE FROM \"{0}\"", table));
				var columns = dt.Columns.Cast<DataColumn>().ToList();
				string cmd = string.Format("INSERT INTO \"{0}\" ({1}) VALUES ({2});", table, string.Join(", ", columns.Select(c => "\"" + c.ColumnName + "\"")), string.Join(", ", columns.Select((c, i) => "@p" + i)));
				bool temporal = sqlVersion != null && sqlVersion.Major >= 13 && (table == "Alpha" || table == "LP");
				if (dest.ProviderType == DBProviderType.SqlServer && columns.Any(c => dest.FieldIsIdentity(table, c.ColumnName)))
					cmd = string.Format("SET IDENTITY_INSERT [{0}] ON;{1}SET IDENTITY_INSERT [{0}] OFF;", table, cmd);
				if (temporal) dest.Execute(string.Format("ALTER TABLE [{0}] DROP PERIOD FOR SYSTEM_TIME", table));
				int failed = 0;
				foreach (DataRow row in dt.Rows)
				{
					var prs = new SqlParams();
					for (int i = 0; i < columns.Count; i++)
						prs.Add("@p" + i, row[i], row[i] is DBNull ? SqlDbType.VarChar : ZendeLiaTypeMap.ToSqlDbType(columns[i].DataType));
					if (!dest.ExecuteMultiple(cmd, prs)) failed++;
				}
				if (temporal) dest.Execute(string.Format("ALTER TABLE [{0}] ADD PERIOD FOR SYSTEM_TIME (LastUpdated, SysEndTime)", table));
				if (failed > 0) { info.OutputText.AppendLine(string.Format("ERROR:  {0} of {1} rows of table '{2}' were not copied: {3}", failed, dt.Rows.Count, table, dest.LastError?.Message)); ok = false; }
				else info.OutputText.AppendLine(string.Format("Copied {0} rows of table '{1}'.", dt.Rows.Count, table));
			}
			if (sqlVersion != null && sqlVersion.Major < 13) dbTables.PatchPre2016DB(dest);

			// Documents, images and charts live in "storage path\database name"; the sync, import
			// and reporting folders are options and move to the chosen storage folder.
			string srcFolder = Path.Combine(userVars.StoragePath ?? "", info.SourceDatabase);
			foreach (string sub in new[] { "JournalDocs", "LoggedDocs", "Images", "Charts" })
				CopyFolder(Path.Combine(srcFolder, sub), Path.Combine(atbDestPath.Text, info.DestDatabase, sub));
			var options = new[] { "DataPortSyncPath", "ImportPath", "ReportingPath" };
			foreach (string from in options.Select(o => Sql.GetOptionString(o, src)).Select(f => string.IsNullOrEmpty(f) ? srcFolder : f).Distinct())
				CopyFolder(from, storagePath);
			foreach (string option in options) ok &= Sql.SetOption(dest, option, storagePath);
			return ok;
		}

		private static void CopyFolder(string from, string to)
		{
			if (!Directory.Exists(from)) return;
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
			foreach (string dir in Directory.GetDirectories(from)) CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
		}
	}
}
