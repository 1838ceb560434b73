/*
 * Runs the 25.01 data update in two phases after setting userVars.StoragePath. In the first phase,
 * each facility's location names are passed through StringEx.Replace with the characters "-:,\t"
 * and then trimmed. Any name that changes is renamed, and the facility's formulas are rewritten to
 * use the new name. In the second phase, every chart is loaded without UI and saved back keeping
 * only the series whose facility, location and parameter still pass dataLP.IsValidLP. Each loop
 * stops at its first failure. If the first phase fails, the chart loop loads one chart, saves
 * nothing and stops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public sealed class Update_2501
	{
		public Update_2501(Sql sql, UpdateLog logFile) : this(sql, logFile, "", null) { }

		#region Constructor

		string	_strProgress = "";
		public Update_2501(Sql sql, UpdateLog logFile, string strProgress="", ZendeLiaProgress progress=null)
		{
			if (sql == null || !sql.ConnectionOpen)
				throw new ArgumentNullException("sql", "Sql object must be valid and connected.");

			// Stores logFile, or throws when it is null, in one statement.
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

			_logFile.WriteHeader($"Begin release 25.01 database update for '{_sql.DatabaseName}'");

			if (Success)
			{
				if (_progress != null)
					_progress.Status = string.Format(_strProgress, Resources.RequiredDbVersion) + $"\nStep:  25.01\nRemoving invalid FLPs from Charts...";

				// Set before the renames and chart loading below run.
				userVars.StoragePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"ZendeLia\Operator10\" + dataFacilityEx.ToStringAppName(ZendeLiaLicense.AppSplit(false)));

				DataTable tblFacs = _sql.ReadDataTable("SELECT Directory FROM Facility");

				foreach (DataRow rowFac in tblFacs.Rows)
				{
					string	strFac = rowFac["Directory"].ToString();
					// A facility's Directory value prefixes its own tables; for example, Directory
					// "Plant1" reads Plant1_Location and Plant1_Formula.
					DataTable tblLocs = _sql.ReadDataTable($"SELECT LocName FROM {strFac}_Location");

					foreach (DataRow rowLoc in tblLocs.Rows)
					{
						string	strLocName  = rowLoc["LocName"].ToString();
						string	strLocNameN = StringEx.Replace(strLocName, "-:,\t".ToCharArray());

						// there are some illegal leading or trailing chars
						strLocNameN = strLocNameN.Trim();

						// The comparison ignores case, so only names changed by the replace or the
						// trim are renamed.
						if (!StringEx.EqualsNoCase(strLocName, strLocNameN))
						{
							// A plain assignment works here because the loops break as soon as
							// Success turns false.
							Success = new dataLocation().Rename(strFac, strLocName, strLocNameN);

							if (Success)
							{
								// there are some formula references to fix
								DataTable tblFormulas = _sql.ReadDataTable("SELECT Sort, FormulaText, Parsed FROM " + strFac + "_Formula");

								foreach (DataRow rowFormulas in tblFormulas.Rows)
								{
									// Rewrites only the "[Loc:" and "(Loc," reference forms. For
									// example, " Tank " trimmed to "Tank" turns "[ Tank :" into
									// "[Tank:".
									string	strFormula1 = rowFormulas["FormulaText"].ToString().Replace("[" + strLocName + ":", "[" + strLocNameN + ":").Replace("(" + strLocName + ",", "(" + strLocNameN + ",");
									string	strFormula2 = rowFormulas["Parsed"].ToString().Replace("[" + strLocName + ":", "[" + strLocNameN + ":").Replace("(" + strLocName + ",", "(" + strLocNameN + ",");

									// Only rows whose text or parsed form actually changed,
									// ignoring case, are written back.
									if (!StringEx.EqualsNoCase(strFormula1, rowFormulas["FormulaText"].ToString()) || !StringEx.EqualsNoCase(strFormula2, rowFormulas["Parsed"].ToString()))
									{
										// Sort is the key used to identify the formula row in the
										// facility's table.
										SqlParams prms = new SqlParams(new ZendeLiaSqlParam("@text", strFormula1, SqlDbType.NText, false),
																	   new ZendeLiaSqlParam("@parsed", strFormula2, SqlDbType.NText, false),
																	   new ZendeLiaSqlParam("@sort", rowFormulas["Sort"], SqlDbType.SmallInt, false));

										Success = Success && _sql.Execute("UPDATE " + strFac + "_Formula SET FormulaText = @text, Parsed = @parsed WHERE Sort = @sort", prms);
									}

									// Together with the checks after each enclosing loop, this
									// stops all three loops on the first failure.
									if (!Success)
										break;
								}
							}
						}

						if (!Success)
							break;
					}

					if (!Success)
						break;
				}

				// get all the charts in the system
				DataTable tblCharts = _sql.ReadDataTable("SELECT ChartID, ChartName FROM Charts");

				foreach (DataRow rowChart in tblCharts.Rows)
				{
					// The cast requires ChartID to come back as an int; any other type throws
					// outside the try below.
					int		chartId   = (int)rowChart["ChartID"];
					string	chartName = rowChart["ChartName"] as string;

					try
					{
						using (ZendeLiaChart ch = new ZendeLiaChart(chartId, null))
						{
							ch.ChartName = chartName;
							ch.NoUI		 = true;

							// force the creation of all UIs so exceptions are thrown under no UI conditions which normally hide the exception
							ch.CreateControl();

							// The valid series are collected first because the Series collection
							// cannot be cleared while it is being enumerated.
							List<ZendeLiaSeries> goodSeries = new List<ZendeLiaSeries>();

							foreach (ZendeLiaSeries s in ch.Series)
								if (dataLP.IsValidLP(s.FacDir, s.LocName, s.ParName))
									goodSeries.Add(s);

							// empty the series collection and recreate it
							ch.Series.Clear();

							foreach (ZendeLiaSeries s in goodSeries)
								ch.Series.Add(s);

							// Every chart is saved, even one that lost no series.
							Success = Success && ch.SaveChart();
						}
					}
					catch (Exception ex)
					{
						// A throwing chart marks the update as failed, logs the chart name and id,
						// and ends the loop.
						Success = false;
						_logFile.WriteError($"Error occurred while trying to strip invalid FLPs from chart '{chartName}' (id = {chartId}):\n{ex}");
					}

					if (!Success)
						break;
				}
			}

			if (Success)
				_logFile.WriteInformation("Database update to 25.01 was successful.");
			else
				_logFile.WriteWarning("Database update to 25.01 was unsuccessful.");

			_logFile.WriteFooter($"End release 25.01 database update for '{_sql.DatabaseName}'");

			return Success;
		}

		#region Data members

		Sql						_sql;
		ZendeLiaProgress			_progress;
		UpdateLog				_logFile;

		#endregion
	}
}
