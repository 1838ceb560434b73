/*
 * Migrates per-facility data files into shared tables of one database, one step per public method.
 * Each step opens its own Sql connection from Server and DBName, and most read the Facility table
 * and loop over each facility's Directory, which prefixes that facility's table names and locates
 * its files. Older files are reached by defining a temporary table over them with CREATE TABLE ...
 * USING, reading it, then dropping that definition. Besides the database, the steps share
 * userVars.dateFormat, which ConvertSamplingEvents changes and then restores. ConvertLPs and
 * ConvertParameters read the <Directory>_oldLP tables that DeleteLPDuplicates trims and
 * DeleteOldLPTable drops, and ConvertParameters reads <Directory>_RptSrc rows that
 * ConvertReportSource adds to, so those steps depend on call order.
 */
using ZendeLia;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.CodeDom;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;

/// <summary>
/// Stateless collection of conversion steps plus the two location-name helpers that
/// ConvertSamplingEvents and ConvertParameters call with their open Sql.
/// </summary>
public static class ConversionFunctions
{
	/// <summary>
	/// Rebuilds the shared Alpha table from each facility's ALPHA.btr. On a duplicate AlphaName the
	/// first list read wins, and Sort is renumbered from 0 across the merged result.
	/// </summary>
	public static void CombineAlphaLists(string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			// Without a Facility table there is nothing to merge, so the method leaves Alpha
			// untouched.
			if (sql.TableExists("Facility"))
			{
				sql.ShowErrors = true;
				List<DataTable> alphaLists = new List<DataTable>();
				// Alpha is emptied first, so the table read back at the merge step has the right
				// columns but no rows, and the rebuilt list replaces the old one instead of adding
				// to it.
				sql.Execute("DELETE FROM \"Alpha\"");
				// Descending FacName order decides precedence: lists from facilities later in name
				// order are collected first, so their rows win when the same AlphaName appears in
				// several facilities.
				DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY FacName DESC");
				foreach (DataRow facility in facilities.Rows)
				{
					sql.Execute("SET TRUEBITCREATE=OFF");
					sql.Execute("SET TRUENULLCREATE=OFF");
					// Maps a temporary table named alphaList onto this facility's ALPHA.btr. The
					// column list is the file's record layout, so Sort, AlphaName and Description
					// can be read with plain SQL.
					sql.Execute(string.Concat(new string[]
					{
						"CREATE TABLE \"alphaList\" USING '",
						facility["Directory"].ToString(),
						"\\ALPHA.btr' (\"Sort\" SMALLINT DEFAULT '0',\"AlphaName\" VARCHAR(10) DEFAULT '' CASE, \"Description\" VARCHAR(60) DEFAULT '' CASE, \"reserved1\" BINARY(8) DEFAULT '0')"
					}));
					// The rows are copied into memory before the definition is dropped. The name
					// alphaList is reused for every facility, so it has to be dropped before the
					// next CREATE TABLE.
					alphaLists.Add(sql.ReadDataTable("SELECT * FROM \"alphaList\""));
					sql.Execute("DROP TABLE \"alphaList\"");
				}
				DataTable alphaTable = sql.ReadDataTable("SELECT * FROM \"Alpha\"");
				// The key on AlphaName is what lets Rows.Contains below look up a name; without it
				// Contains would throw.
				alphaTable.PrimaryKey = new DataColumn[]
				{
					alphaTable.Columns["AlphaName"]
				};
				foreach (DataTable alphaList in alphaLists)
				{
					foreach (DataRow alphaRow in alphaList.Rows)
					{
						// A name already imported is skipped. For example, if two facilities both
						// list the same AlphaName, only the copy from the list read first is kept.
						if (!alphaTable.Rows.Contains(alphaRow["AlphaName"]))
						{
							alphaTable.ImportRow(alphaRow);
						}
					}
				}
				// Sort follows the order in which rows were imported. Three distinct names get 0,
				// 1 and 2, whatever Sort values they had in their own files.
				int sort = 0;
				foreach (DataRow alphaRow in alphaTable.Rows)
				{
					alphaRow["Sort"] = sort;
					// Text values pass through SqlSafe before being quoted. The trailing reserved
					// column takes its DEFAULT.
					sql.Execute(string.Concat(new string[]
					{
						"INSERT INTO \"Alpha\" values ( ",
						alphaRow["Sort"].ToString(),
						", '",
						alphaRow["AlphaName"].ToString().SqlSafe(),
						"', '",
						alphaRow["Description"].ToString().SqlSafe(),
						"', DEFAULT)"
					}));
					sort++;
				}
			}
		}
	}

	/// <summary>
	/// Same merge as CombineAlphaLists, but it reads each facility's ParList.btr into the shared
	/// Parameter table, keyed on ParName and also carrying Units and ParDecimal.
	/// </summary>
	public static void CombineParLists(string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			if (sql.TableExists("Facility"))
			{
				sql.ShowErrors = true;
				List<DataTable> parLists = new List<DataTable>();
				sql.Execute("DELETE FROM \"Parameter\"");
				DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY FacName DESC");
				foreach (DataRow facility in facilities.Rows)
				{
					sql.Execute("SET TRUEBITCREATE=OFF");
					sql.Execute("SET TRUENULLCREATE=OFF");
					// The temporary parlist definition describes the ParList.btr record layout,
					// including two reserved binary fields, so the named columns line up with the
					// stored bytes.
					sql.Execute(string.Concat(new string[]
					{
						"CREATE TABLE \"parlist\" USING '",
						facility["Directory"].ToString(),
						"\\ParList.btr' (\"Sort\" SMALLINT DEFAULT '0',\"ParName\" VARCHAR(16) CASE ,\"Description\" VARCHAR(30) CASE ,\"Units\" VARCHAR(10) CASE ,\"reserved1\" BINARY(1) DEFAULT '0',\"ParDecimal\" SMALLINT DEFAULT '0',\"reserved2\" BINARY(8) DEFAULT '0')"
					}));
					parLists.Add(sql.ReadDataTable("SELECT * FROM \"parlist\""));
					sql.Execute("DROP TABLE \"parlist\"");
				}
				DataTable parameterTable = sql.ReadDataTable("SELECT * FROM \"Parameter\"");
				// The key on ParName lets Rows.Contains find a parameter already imported from an
				// earlier list. The earlier list wins, as in the alpha merge.
				parameterTable.PrimaryKey = new DataColumn[]
				{
					parameterTable.Columns["ParName"]
				};
				foreach (DataTable parList in parLists)
				{
					foreach (DataRow parRow in parList.Rows)
					{
						if (!parameterTable.Rows.Contains(parRow["ParName"]))
						{
							parameterTable.ImportRow(parRow);
						}
					}
				}
				// The column widths are only adjusted when the table read back has columns at all.
				if (parameterTable.Columns.Count > 0)
				{
					parameterTable.Columns["ParName"].MaxLength += 10;
					parameterTable.Columns["Description"].MaxLength += 10;
					parameterTable.Columns["Units"].MaxLength += 10;
				}
				// Sort is written into each row first but only advances after an insert. With rows
				// A, B (already in Parameter) and C, A gets 0, B is skipped, and C also gets 1, so
				// the stored sequence has no gaps.
				int sort = 0;
				foreach (DataRow parRow in parameterTable.Rows)
				{
					parRow["Sort"] = sort;
					// ReadString returning an empty string is taken to mean no Parameter row has
					// this ParName yet.
					if (sql.ReadString("SELECT ParName FROM \"Parameter\" WHERE ParName = '" + parRow["ParName"].ToString().SqlSafe() + "'") == "")
					{
						sql.Execute(string.Concat(new string[]
						{
							"INSERT INTO \"Parameter\" values( ",
							parRow["Sort"].ToString(),
							", '",
							parRow["ParName"].ToString().SqlSafe(),
							"', '",
							parRow["Description"].ToString().SqlSafe(),
							"', '",
							parRow["Units"].ToString().SqlSafe(),
							"', DEFAULT ,",
							parRow["ParDecimal"].ToString(),
							", DEFAULT)"
						}));
						sort++;
					}
				}
			}
		}
	}

	/// <summary>
	/// Removes a fixed set of toolbar entries, by name, from toolbar.btr.
	/// </summary>
	public static void ConvertToolbar(string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			// The table is created IN DICTIONARY and dropped IN DICTIONARY. Only the dictionary
			// entry is added and removed around the DELETE.
			sql.Execute("CREATE TABLE \"Toolbar\" IN DICTIONARY USING 'toolbar.btr'(\"Sort\" USMALLINT, \"Name\" VARCHAR(30), \"reserved1\" BINARY(1), \"CommandID\" USMALLINT, \"ImageID\" USMALLINT, \"reserved2\" BINARY(2))");
			// Besides the listed names, any entry whose first three characters are "Bio" is
			// removed.
			sql.Execute("DELETE FROM \"Toolbar\" WHERE Name = \'Who Am I?\' OR Name = \'User\' OR Name = \'Location Parameter\' OR Name = \'Location List\' OR Name = \'History\' OR Name = \'Process\' OR SUBSTRING(Name, 1, 3) = 'Bio'");
			sql.Execute("DROP TABLE \"Toolbar\" IN DICTIONARY");
		}
	}

	/// <summary>
	/// For each facility, makes sure &lt;Directory&gt;_Formula exists and blanks FormulaText and
	/// Parsed wherever they hold the literal error text shown in the UPDATEs.
	/// </summary>
	public static void ConvertFormula(string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			DatabaseTables databaseTables = new DatabaseTables(null);
			DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\"");
			foreach (DataRow facility in facilities.Rows)
			{
				// The table name is the facility directory plus "_Formula", matching the
				// definition that CreateTableDef builds for "Formula" in that directory.
				string tableName = facility["Directory"].ToString().SqlSafe() + "_Formula";
				if (!sql.TableExists(tableName))
				{
					// A freshly created table is still run through the UPDATEs below, which match
					// no rows in it.
					databaseTables.CreateTableDef(sql, "Formula", facility["Directory"].ToString(), true);
				}
				sql.Execute("UPDATE \"" + tableName + "\" SET FormulaText = \'\' WHERE FormulaText = \'!Error: Missing value\'");
				sql.Execute("UPDATE \"" + tableName + "\" SET Parsed = \'\' WHERE Parsed = \'!Error: Missing value\'");
			}
		}
	}

	/// <summary>
	/// Converts each facility's SAMPLING.btr into SamplingLoc rows (one per location and date) and
	/// SamplingPar rows (one per parameter result). Each record's Value packs fields as
	/// backslash-separated key and value pairs. For the Pretreatment package it then splits
	/// parameters whose names start with an underscore onto a separate location.
	/// </summary>
	public static void ConvertSamplingEvents(string Path, string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			if (sql.TableExists("Facility"))
			{
				sql.ShowErrors = true;
				// Analysis dates inside the old Value strings are parsed with this month-first
				// format. The format is set back to yyyy/MM/dd after each facility that had a
				// SAMPLING.btr, and again when this step ends.
				userVars.dateFormat = "MM/dd/yyyy";
				try
				{
				DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY FacName DESC");
				foreach (DataRow facility in facilities.Rows)
				{
					// The file is looked for under Path, while the CREATE TABLE below names it
					// relative to the database location.
					if (File.Exists(Path + "\\" + facility["Directory"].ToString().SqlSafe() + "\\SAMPLING.btr"))
					{
						sql.Execute("SET TRUEBITCREATE=OFF");
						sql.Execute("SET TRUENULLCREATE=OFF");
						// Maps <Directory>_Sampling onto the file so its records can be queried.
						// The index on JulianDate, LocName and ParName backs the lookups by
						// location and date below.
						sql.Execute(string.Concat(new string[]
						{
							"CREATE TABLE \"",
							facility["Directory"].ToString().SqlSafe(),
							"_Sampling\" USING '",
							facility["Directory"].ToString().SqlSafe(),
							"\\sampling.btr' (\"JulianDate\" INTEGER DEFAULT '0' NOT NULL, \"LocName\" VARCHAR(16) NOT NULL CASE, \"ParName\" VARCHAR(16) NOT NULL CASE, \"reserved1\" BINARY(8) DEFAULT '0', \"Value\" VARCHAR(2048))"
						}));
						sql.Execute(string.Concat(new string[]
						{
							"CREATE INDEX \"Index_1\" ON \"",
							facility["Directory"].ToString().SqlSafe(),
							"_Sampling\" (\"JulianDate\", \"LocName\", \"ParName\")"
						}));
						// Records with ParName '-' carry location-level data for one location and
						// date. Records with any other ParName carry a single parameter's result.
						DataTable locationEvents = sql.ReadDataTable("SELECT * FROM \"" + facility["Directory"].ToString().SqlSafe() + "_Sampling\" WHERE LocName <> '-' AND ParName = '-'");
						// The EXISTS subquery is not tied to the outer row. It yields every
						// distinct (JulianDate, LocName) pair when the file holds at least one
						// parameter record, and no pairs otherwise.
						DataTable distinctEvents = sql.ReadDataTable(string.Concat(new string[]
						{
							"SELECT DISTINCT JulianDate, LocName FROM \"",
							facility["Directory"].ToString().SqlSafe(),
							"_Sampling\" WHERE EXISTS (SELECT DISTINCT JulianDate, LocName, ParName From \"",
							facility["Directory"].ToString().SqlSafe(),
							"_Sampling\" WHERE ParName <> '-')"
						}));
						foreach (DataRow locEvent in locationEvents.Rows)
						{
							string employee = string.Empty;
							string comment = string.Empty;
							string sampler = string.Empty;
							int samplingTime = 0;
							int duration = 0;
							// Splits Value on backslashes: even positions are keys and the odd
							// position after each one is its value. For example,
							// "smpSampler\S1\smpDuration\2 hr" sets sampler to "S1" and duration
							// to 120. Unknown keys, and a final key with no value, are ignored.
							string[] fields = locEvent["Value"].ToString().Split(new char[]
							{
								'\\'
							});
							for (int i = 0; i < fields.Length; i++)
							{
								if (i % 2 != 0)
								{
									string key = fields[i - 1];
									switch (key)
									{
									case "smpComment":
										comment = fields[i];
										break;
									case "smpSampler":
										sampler = fields[i];
										break;
									case "smpEmployee":
										employee = fields[i];
										break;
									case "smpTime":
										// The time text is converted through TypedTimeOfDay, and
										// its Value is stored as the sampling time.
										samplingTime = ((TypedTimeOfDay)fields[i]).Value;
										break;
									case "smpDuration":
										try
										{
											// Non-digits are stripped before conversion, so "2 hr"
											// becomes 2 and then 120. Text with no digits leaves
											// an empty string, which makes Convert.ToInt32 throw,
											// and the catch stores 0.
											duration = Convert.ToInt32(Regex.Replace(fields[i], "[^0-9]", string.Empty)) * 60;
										}
										catch
										{
											duration = 0;
										}
										break;
									}
								}
							}
							// Insertion is skipped when SamplingLoc already holds this location,
							// facility and date, so an existing row is neither duplicated nor
							// overwritten, and its parameters are not added here.
							if (sql.ReadDataTable("SELECT * FROM \"SamplingLoc\" WHERE LocName = \'" + locEvent["LocName"].ToString().SqlSafe() + "\' AND FacDir = \'" + facility["Directory"].ToString().SqlSafe() + "\' AND LocDate = " + locEvent["JulianDate"].ToString().SqlSafe()).Rows.Count == 0)
							{
								// Values are positional and must follow SamplingLoc's column
								// order. Fields with no old source are left as empty strings.
								string insertSql = string.Concat(new string[]
								{
									"INSERT INTO \"SamplingLoc\" values ('0', '",
									facility["Directory"].ToString().SqlSafe(),
									"', '",
									locEvent["LocName"].ToString().SqlSafe(),
									"', ",
									locEvent["JulianDate"].ToString().SqlSafe(),
									", '', '",
									employee.SqlSafe(),
									"', '', '', '",
									sampler.SqlSafe(),
									"', '', '', ",
									samplingTime.ToString().SqlSafe(),
									", ",
									duration.ToString().SqlSafe(),
									", '', '",
									comment.SqlSafe(),
									"', '', '', '', '', '')"
								});
								if (sql.Execute(insertSql))
								{
									// The new ID comes from GlobalVars.IdentitySQL right after the
									// insert on the same connection. It becomes the IDRef for the
									// SamplingPar rows below.
									object newId = sql.ReadObject(GlobalVars.IdentitySQL);
									// The row is read back by the new ID, and its LocName and
									// LocDate select the parameter records that belong to this
									// event.
									if (newId != null && sql.ReadDataTable("SELECT * FROM \"SamplingLoc\" WHERE ID = " + newId.ToString()).Rows.Count != 0)
									{
										DataRow samplingLoc = sql.ReadDataTable("SELECT * FROM \"SamplingLoc\" WHERE ID = " + newId.ToString()).Rows[0];
										DataTable parEvents = sql.ReadDataTable(string.Concat(new string[]
										{
											"SELECT * FROM \"",
											facility["Directory"].ToString().SqlSafe(),
											"_Sampling\" WHERE LocName = \'",
											samplingLoc["LocName"].ToString().SqlSafe(),
											"\' AND JulianDate = ",
											samplingLoc["LocDate"].ToString().SqlSafe(),
											" AND ParName <> '-'"
										}));
										foreach (DataRow parEvent in parEvents.Rows)
										{
											string analyst = string.Empty;
											string labCert = string.Empty;
											string method = string.Empty;
											string prevNum = string.Empty;
											string sampleNum = string.Empty;
											string parComment = string.Empty;
											string special = string.Empty;
											int analysisDate = 0;
											string[] parFields = parEvent["Value"].ToString().Split(new char[]
											{
												'\\'
											});
											for (int j = 0; j < parFields.Length; j++)
											{
												if (j % 2 != 0)
												{
													string key = parFields[j - 1];
													switch (key)
													{
													case "Analyst #":
														analyst = parFields[j];
														break;
													case "Analysis Date":
														// The date is parsed with the month-first
														// userVars.dateFormat and stored as a Julian integer
														// in AnalCompDate. A record with no Analysis Date
														// keeps 0.
														analysisDate = parFields[j].ToString().ToDateTime(false).ToJulian();
														break;
													case "LabCert #":
														labCert = parFields[j];
														break;
													case "Method":
														method = parFields[j];
														break;
													case "Prev #":
														prevNum = parFields[j];
														break;
													case "Sample #":
														sampleNum = parFields[j];
														break;
													case "Special":
														special = parFields[j];
														break;
													case "Comment":
														parComment = parFields[j];
														break;
													}
												}
											}
											// A parameter is only inserted when this location row
											// has no SamplingPar row with the same ParName and
											// analysis date.
											if (sql.ReadDataTable("SELECT * FROM \"SamplingPar\" WHERE IDRef = " + newId.ToString() + " AND ParName = '" + parEvent["ParName"].ToString().SqlSafe() + "' AND AnalCompDate = " + analysisDate.ToString().SqlSafe()).Rows.Count == 0)
											{
												sql.Execute(string.Concat(new string[]
												{
													"INSERT INTO \"SamplingPar\" values ('0', ",
													newId.ToString(),
													", '",
													parEvent["ParName"].ToString().SqlSafe(),
													"', '",
													method.SqlSafe(),
													"', '",
													sampleNum.SqlSafe(),
													"', '",
													prevNum.SqlSafe(),
													"', '",
													special.SqlSafe(),
													"', ",
													analysisDate.ToString().SqlSafe(),
													", '",
													analyst.SqlSafe(),
													"', '",
													parComment.SqlSafe(),
													"', '', '', '', 0, 0, 0, '', '', '', '', 0, '', '",
													labCert.SqlSafe(),
													"')"
												}));
											}
										}
									}
								}
							}
						}
						// Second pass: it creates blank SamplingLoc rows for dates where
						// parameters were recorded without a location-level record. Pairs already
						// inserted by the first pass fail the existence check below and are
						// skipped.
						foreach (DataRow distinctEvent in distinctEvents.Rows)
						{
							// Columns 0 and 1 are JulianDate and LocName, in the order of the
							// SELECT DISTINCT.
							if (distinctEvent[1].ToString() != "-")
							{
								if (sql.ReadDataTable("SELECT * FROM \"SamplingLoc\" WHERE LocName = \'" + distinctEvent[1].ToString().SqlSafe() + "\' AND FacDir = \'" + facility["Directory"].ToString().SqlSafe() + "\' AND LocDate = " + distinctEvent[0].ToString().SqlSafe()).Rows.Count == 0)
								{
									// With no location record to parse, every text field is empty,
									// and sampling time and duration are 0.
									string locationSql = "INSERT INTO \"SamplingLoc\" values ('0', \'" + facility["Directory"].ToString().SqlSafe() + "\', \'" + distinctEvent[1].ToString().SqlSafe() + "\'," + Convert.ToInt32(distinctEvent[0]).ToString().SqlSafe() + ", '', '', '', '', '', '', '', 0, 0, '', '', '', '', '', '', '')";
									if (sql.Execute(locationSql))
									{
										object newId = sql.ReadObject(GlobalVars.IdentitySQL);
										if (newId != null && sql.ReadDataTable("SELECT * FROM \"SamplingLoc\" WHERE ID = " + newId.ToString()).Rows.Count != 0)
										{
											DataRow samplingLoc = sql.ReadDataTable("SELECT * FROM \"SamplingLoc\" WHERE ID = " + newId.ToString()).Rows[0];
											DataTable parEvents = sql.ReadDataTable(string.Concat(new string[]
											{
												"SELECT * FROM \"",
												facility["Directory"].ToString().SqlSafe(),
												"_Sampling\" WHERE LocName = \'",
												samplingLoc["LocName"].ToString().SqlSafe(),
												"\' AND JulianDate = ",
												samplingLoc["LocDate"].ToString().SqlSafe(),
												" AND ParName <> '-'"
											}));
											foreach (DataRow parEvent in parEvents.Rows)
											{
												string analyst = string.Empty;
												string labCert = string.Empty;
												string sampleNum = string.Empty;
												string method = string.Empty;
												string prevNum = string.Empty;
												string parComment = string.Empty;
												string special = string.Empty;
												int analysisDate = 0;
												string[] parFields = parEvent["Value"].ToString().Split(new char[]
												{
													'\\'
												});
												for (int k = 0; k < parFields.Length; k++)
												{
													if (k % 2 != 0)
													{
														string key = parFields[k - 1];
														switch (key)
														{
														case "Analyst #":
															analyst = parFields[k];
															break;
														case "Analysis Date":
															analysisDate = parFields[k].ToString().ToDateTime(false).ToJulian();
															break;
														case "LabCert #":
															labCert = parFields[k];
															break;
														case "Sample #":
															sampleNum = parFields[k];
															break;
														case "Method":
															method = parFields[k];
															break;
														case "Prev #":
															prevNum = parFields[k];
															break;
														case "Special":
															special = parFields[k];
															break;
														case "Comment":
															parComment = parFields[k];
															break;
														}
													}
												}
												// Same duplicate guard and positional SamplingPar
												// layout as in the first pass.
												if (sql.ReadDataTable("SELECT * FROM \"SamplingPar\" WHERE IDRef = " + newId.ToString() + " AND ParName = '" + parEvent["ParName"].ToString().SqlSafe() + "' AND AnalCompDate = " + analysisDate.ToString().SqlSafe()).Rows.Count == 0)
												{
													string parSql = string.Concat(new string[]
													{
														"INSERT INTO \"SamplingPar\" values ('0', ",
														newId.ToString(),
														", '",
														parEvent["ParName"].ToString().SqlSafe(),
														"', '",
														method.SqlSafe(),
														"', '",
														sampleNum.SqlSafe(),
														"', '",
														prevNum.SqlSafe(),
														"', '",
														special.SqlSafe(),
														"', ",
														analysisDate.ToString().SqlSafe(),
														", '",
														analyst.SqlSafe(),
														"', '",
														parComment.SqlSafe(),
														"', '', '', '', 0, 0, 0, '', '', '', '', 0, '', '",
														labCert.SqlSafe(),
														"')"
													});
													sql.Execute(parSql);
												}
											}
										}
									}
								}
							}
						}
						// The key code is read from the Options section of op10.cfg under Path
						// with GetPrivateProfileString, into a 255-character buffer. An absent
						// entry yields the empty default.
						StringBuilder keyCode = new StringBuilder(255);
						NativeMethods.GetPrivateProfileString("Options", "KeyCode", "", keyCode, 255u, Path + "\\op10.cfg");
						if (ZendeLiaLicense.KeyCodeValidate(keyCode.ToString(), ZendeLiaLicense.PackageType.Any, 0).PackageType == ZendeLiaLicense.PackageType.Pretreatment)
						{
							// Every SamplingLoc row is examined, not only those added for this
							// facility, but any new names are looked up against this facility's
							// _Location table.
							foreach (DataRow locRow in sql.ReadDataTable("SELECT ID FROM \"SamplingLoc\"").Rows)
							{
								int parCount = sql.ReadInt("SELECT Count(*) FROM \"SamplingPar\" WHERE IDRef=" + locRow.ItemArray[0].ToString().SqlSafe());
								// Three counts classify a location. Say it has 5 parameters. If 0
								// start with an underscore, the not-underscore count equals 5 and
								// nothing happens. If all 5 do, the location is renamed in place.
								// If 2 do, they are moved to a new copy of the location.
								if (sql.ReadInt("SELECT Count(*) FROM \"SamplingPar\" WHERE IDRef=" + locRow.ItemArray[0].ToString().SqlSafe() + " AND ParName NOT LIKE '\\_%'") != parCount)
								{
									if (sql.ReadInt("SELECT Count(*) FROM \"SamplingPar\" WHERE IDRef=" + locRow.ItemArray[0].ToString().SqlSafe() + " AND ParName LIKE '\\_%'") == parCount)
									{
										// All parameters are underscored, so the location row
										// itself is renamed to a name picked by FindNewLocName. No
										// new row is needed.
										string newLocName = ConversionFunctions.FindNewLocName(sql.ReadString("SELECT LocName FROM \"SamplingLoc\" WHERE ID=" + locRow.ItemArray[0].ToString().SqlSafe()), facility["Directory"].ToString().SqlSafe(), sql);
										sql.Execute(string.Concat(new string[]
										{
											"UPDATE \"SamplingLoc\" SET LocName='",
											newLocName,
											"' WHERE ID=",
											locRow.ItemArray[0].ToString().SqlSafe()
										}));
										// RIGHT with LENGTH-1 drops the first character, turning
										// "_pH" into "pH".
										sql.Execute("UPDATE \"SamplingPar\" SET ParName=RIGHT(ParName,LENGTH(ParName)-1) WHERE IDRef=" + locRow.ItemArray[0].ToString().SqlSafe());
									}
									else
									{
										// Mixed case: the location is copied under a name from
										// CreateNewLocName that is not yet used in the facility's
										// _Location table.
										DataRow samplingLoc = sql.ReadDataTable("SELECT * FROM \"SamplingLoc\" WHERE ID=" + locRow.ItemArray[0].ToString().SqlSafe()).Rows[0];
										string createdLocName = ConversionFunctions.CreateNewLocName(samplingLoc["LocName"].ToString(), facility["Directory"].ToString(), sql);
										// An empty Duration becomes "0" so that the unquoted
										// numeric slot in the INSERT is not left blank.
										string locDuration = (samplingLoc["Duration"].ToString() == string.Empty) ? "0" : samplingLoc["Duration"].ToString().SqlSafe();
										object newId = null;
										if (sql.Execute(string.Concat(new string[]
										{
											"INSERT INTO \"SamplingLoc\" VALUES (0, '",
											samplingLoc["FacDir"].ToString().SqlSafe(),
											"', '",
											createdLocName.SqlSafe(),
											"', ",
											samplingLoc["LocDate"].ToString().SqlSafe(),
											", '",
											samplingLoc["COCNum"].ToString().SqlSafe(),
											"', '",
											samplingLoc["Employee"].ToString().SqlSafe(),
											"', '",
											samplingLoc["SampleType"].ToString().SqlSafe(),
											"', '",
											samplingLoc["SampleNum"].ToString().SqlSafe(),
											"', '",
											samplingLoc["SamplerNum"].ToString().SqlSafe(),
											"', '",
											samplingLoc["CollectMeth"].ToString().SqlSafe(),
											"', '",
											samplingLoc["LabCert"].ToString().SqlSafe(),
											"', ",
											samplingLoc["SamplingTime"].ToString().SqlSafe(),
											", ",
											locDuration,
											", '",
											samplingLoc["Status"].ToString().SqlSafe(),
											"', '",
											samplingLoc["Comments"].ToString().SqlSafe(),
											"', '",
											samplingLoc["CollectorPhone"].ToString().SqlSafe(),
											"', '",
											samplingLoc["PwsIDNum"].ToString().SqlSafe(),
											"', '",
											samplingLoc["FacCode"].ToString().SqlSafe(),
											"', '",
											samplingLoc["SamplePointID"].ToString().SqlSafe(),
											"', '",
											samplingLoc["SampleLocType"].ToString().SqlSafe(),
											"')"
										})))
										{
											newId = sql.ReadObject(GlobalVars.IdentitySQL);
											// The facility's _Location row for the old name
											// supplies the description, notes and binary Detail
											// for the new location.
											DataRow location = sql.ReadDataTable(string.Concat(new string[]
											{
												"SELECT * FROM \"",
												facility["Directory"].ToString().SqlSafe(),
												"_Location\" WHERE LocName = \'",
												samplingLoc["LocName"].ToString().SqlSafe(),
												"\'"
											})).Rows[0];
											// MAX(Sort+2) places the new location after the
											// highest existing Sort.
											int sort = sql.ReadInt("SELECT MAX(Sort+2) FROM \"" + facility["Directory"].ToString().SqlSafe() + "_Location\"");
											// Parameters carry Description, Notes and the binary
											// Detail, so those values are not spliced into the SQL
											// text.
											SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[]
											{
												new ZendeLiaSqlParam("@sort", (object)sort, SqlDbType.Int, false),
												new ZendeLiaSqlParam("@locName", createdLocName, SqlDbType.VarChar, false),
												new ZendeLiaSqlParam("@oldDesc", location["Description"], SqlDbType.VarChar, false),
												new ZendeLiaSqlParam("@oldNotes", location["Notes"], SqlDbType.VarChar, false),
												new ZendeLiaSqlParam("@detail", location["Detail"], SqlDbType.VarBinary, true)
											});
											string locationSql = string.Format("INSERT INTO {0}_Location  VALUES(@sort, @locName, 1, 8, @oldDesc, @oldNotes, @detail, 0)", facility["Directory"]);
											sql.Execute(locationSql, sqlParams);
											SqlParams sqlParams2 = new SqlParams(new ZendeLiaSqlParam[]
											{
												new ZendeLiaSqlParam("@locName", createdLocName, SqlDbType.VarChar, false),
												new ZendeLiaSqlParam("@locDesc", location["Description"], SqlDbType.VarChar, false)
											});
											// The new name is also added to StandardLoc with the
											// old description.
											locationSql = "INSERT INTO StandardLoc VALUES (@locName, @locDesc)";
											sql.Execute(locationSql, sqlParams2);
										}
										// If the SamplingLoc insert failed, newId stays null and
										// the parameters stay on the original location.
										if (newId != null)
										{
											// Only underscored parameters move to the new
											// location, losing their leading character. The rest
											// stay on the original ID.
											string updateSql = "UPDATE SamplingPar SET IDRef = @id1, ParName = RIGHT(ParName,LENGTH(ParName)-1) WHERE IDRef = @id2 AND ParName like '\\_%'";
											SqlParams sqlParams3 = new SqlParams(new ZendeLiaSqlParam[]
											{
												new ZendeLiaSqlParam("@id1", newId, SqlDbType.Int, false),
												new ZendeLiaSqlParam("@id2", locRow.ItemArray[0], SqlDbType.Int, false)
											});
											sql.Execute(updateSql, sqlParams3);
										}
									}
								}
							}
						}
						// The per-facility definition is dropped before the next facility, which
						// creates its own <Directory>_Sampling.
						sql.Execute("DROP TABLE \"" + facility["Directory"].ToString().SqlSafe() + "_Sampling\"");
						userVars.dateFormat = "yyyy/MM/dd";
					}
				}
				}
				finally
				{
					userVars.dateFormat = "yyyy/MM/dd";
				}
			}
		}
	}

	/// <summary>
	/// Copies the rows of each facility's rptsrcold.btr into &lt;Directory&gt;_RptSrc. The
	/// database's file location comes from GetDbPath, and nothing happens if that call fails.
	/// </summary>
	public static void ConvertReportSource(string DBName, string Server)
	{
		PervasiveDti pervasiveDti = new PervasiveDti();
		string dbPath = string.Empty;
		if (pervasiveDti.GetDbPath(Server, DBName, ref dbPath))
		{
			// LocalPath of the Uri turns the database path into a file-system path for the
			// File.Exists checks.
			Uri uri = (new Uri(dbPath)).FormatUri(dbPath);
			using (Sql sql = new Sql(Server, DBName, true))
			{
				if (sql.TableExists("Facility"))
				{
					DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY FacName");
					foreach (DataRow facility in facilities.Rows)
					{
						if (File.Exists(uri.LocalPath + "\\" + facility["Directory"].ToString() + "\\rptsrcold.btr"))
						{
							sql.Execute("SET TRUENULLCREATE=OFF");
							// The temporary RPTSRCOLD definition is created IN DICTIONARY over the
							// file found above. Its column list is the old record layout.
							sql.Execute("CREATE TABLE \"RPTSRCOLD\" IN DICTIONARY USING \'" + facility["Directory"].ToString().SqlSafe() + "\\rptsrcold.btr\'(\"Sort\" SMALLINT DEFAULT 0 ,\"ReportSource\" VARCHAR(30) DEFAULT \'\' CASE ,\"Name\" VARCHAR(20) DEFAULT \'\' CASE ,\"Type\" SMALLINT DEFAULT 0 ,\"Enabled\" BIT DEFAULT 0 ,\"Format\" VARCHAR(40) DEFAULT \'\' CASE ,\"reserved1\" BINARY(8) DEFAULT 0 ,\"Value\" NOTE(2048))");
							// INSERT ... SELECT * copies by position, so this column order has to
							// match <Directory>_RptSrc.
							sql.Execute("INSERT INTO \"" + facility["Directory"].ToString().SqlSafe() + "_RptSrc\" SELECT * FROM \"RPTSRCOLD\"");
							sql.Execute("DROP TABLE \"RPTSRCOLD\"");
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// For each facility, deletes _oldLP rows whose ParName is longer than 16 characters.
	/// </summary>
	public static void DeleteLPDuplicates(string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			if (sql.TableExists("Facility"))
			{
				DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY FacName");
				foreach (DataRow facility in facilities.Rows)
				{
					// The definition is widened to 17 so that LENGTH can see values longer than
					// 16, which are deleted. The width is then set back to 16.
					sql.Execute("ALTER TABLE \"" + facility["Directory"].ToString().SqlSafe() + "_oldLP\" IN DICTIONARY ALTER ParName VARCHAR(17)");
					sql.Execute("DELETE FROM \"" + facility["Directory"].ToString().SqlSafe() + "_oldLP\" WHERE LENGTH(ParName) > 16");
					sql.Execute("ALTER TABLE \"" + facility["Directory"].ToString().SqlSafe() + "_oldLP\" IN DICTIONARY ALTER ParName VARCHAR(16)");
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds the shared LP table from every facility's _oldLP table, taking Description, Units
	/// and ParDecimal from Parameter. LP is created first if missing, and the method gives up if
	/// that fails.
	/// </summary>
	public static void ConvertLPs(string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			if (!sql.TableExists("LP"))
			{
				DatabaseTables databaseTables = new DatabaseTables(null);
				if (!databaseTables.CreateTableDef(sql, "LP", string.Empty, true))
				{
					return;
				}
			}
			if (sql.TableExists("Facility"))
			{
				// LP is cleared so that a rerun replaces its contents.
				sql.Execute("DELETE FROM \"LP\"");
				DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY Directory");
				foreach (DataRow facility in facilities.Rows)
				{
					if (sql.TableExists(facility["Directory"].ToString().SqlSafe() + "_oldLP"))
					{
						// ParName is matched case-insensitively through LOWER on both sides. Old
						// rows with no matching Parameter are left out by the inner JOIN.
						// Protected and ApplicationEntry always come out as 0.
						string query = "SELECT '" + facility["Directory"].ToString().SqlSafe() + "' AS FacDir, t1.LocName, t1.ParName, t2.Description, t2.Units, t2.ParDecimal, 0 AS Protected, t1.Hourly, t1.HourlyType, t1.Formula, t1.FormulaName, t1.LowerLimit, t1.UpperLimit, 0 AS ApplicationEntry FROM \"" + facility["Directory"].ToString().SqlSafe() + "_oldLP\" AS t1 JOIN \"Parameter\" AS t2 ON LOWER(t1.ParName) = LOWER(t2.ParName)";
						DataTable oldLPs = sql.ReadDataTable(query);
						foreach (DataRow oldLP in oldLPs.Rows)
						{
							try
							{
								// Null numeric fields become 0. Null limits become
								// double.MinValue, written out with ToStringFull.
								int parDecimal = (oldLP["ParDecimal"] == DBNull.Value) ? 0 : Convert.ToInt32(oldLP["ParDecimal"]);
								int isProtected = (oldLP["Protected"] == DBNull.Value) ? 0 : Convert.ToInt32(oldLP["Protected"]);
								int hourly = (oldLP["Hourly"] == DBNull.Value) ? 0 : Convert.ToInt32(oldLP["Hourly"]);
								int hourlyType = (oldLP["HourlyType"] == DBNull.Value) ? 0 : Convert.ToInt32(oldLP["HourlyType"]);
								int formula = (oldLP["Formula"] == DBNull.Value) ? 0 : Convert.ToInt32(oldLP["Formula"]);
								double lowerLimit = (oldLP["LowerLimit"] == DBNull.Value) ? double.MinValue : (double)oldLP["LowerLimit"];
								double upperLimit = (oldLP["UpperLimit"] == DBNull.Value) ? double.MinValue : (double)oldLP["UpperLimit"];
								int applicationEntry = (oldLP["ApplicationEntry"] == DBNull.Value) ? 0 : Convert.ToInt32(oldLP["ApplicationEntry"]);
								query = string.Concat(new string[]
								{
									"INSERT INTO \"LP\" (FacDir, LocName, ParName, Description, Units, ParDecimal, Protected, Hourly, HourlyType, Formula, FormulaName, LowerLimit, UpperLimit, ApplicationEntry) VALUES ('",
									facility["Directory"].ToString().SqlSafe(),
									"', '",
									oldLP["LocName"].ToString().SqlSafe(),
									"', '",
									oldLP["ParName"].ToString().SqlSafe(),
									"', '",
									oldLP["Description"].ToString().SqlSafe(),
									"', '",
									oldLP["Units"].ToString().SqlSafe(),
									"', ",
									parDecimal.ToString(),
									", ",
									isProtected.ToString(),
									", ",
									hourly.ToString(),
									", ",
									hourlyType.ToString(),
									", ",
									formula.ToString(),
									", '",
									oldLP["FormulaName"].ToString().SqlSafe(),
									"', ",
									lowerLimit.ToStringFull(),
									", ",
									upperLimit.ToStringFull(),
									", ",
									applicationEntry.ToString(),
									")"
								});
								// Each row is inserted on its own inside the try, so a row that
								// throws is skipped and the rest continue.
								sql.Execute(query);
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// For the Pretreatment package only, moves each facility's parameters named "~L_..." or "_..."
	/// in _oldLP onto new copies of their locations. Matching report-source entries are copied to
	/// point at the new location, and afterwards those names are deleted from Parameter.
	/// </summary>
	public static void ConvertParameters(string Path, string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			if (sql.TableExists("Facility"))
			{
				DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY FacName");
				foreach (DataRow facility in facilities.Rows)
				{
					StringBuilder keyCode = new StringBuilder(255);
					NativeMethods.GetPrivateProfileString("Options", "KeyCode", "", keyCode, 255u, Path + "\\op10.cfg");
					if (ZendeLiaLicense.KeyCodeValidate(keyCode.ToString(), ZendeLiaLicense.PackageType.Any, 0).PackageType == ZendeLiaLicense.PackageType.Pretreatment)
					{
						List<DataTable> reportSources = new List<DataTable>();
						// Collects the report sources whose tDefaultEditor value is rpt~pt01,
						// rpt~pt02 or rpt~pt03, one table per value.
						for (int i = 0; i < 3; i++)
						{
							reportSources.Add(sql.ReadDataTable("SELECT ReportSource, Value FROM \"" + facility["Directory"].ToString().SqlSafe() + "_RptSrc\" WHERE Name = \'tDefaultEditor\' AND Value = \'rpt~pt0" + (i + 1).ToString().SqlSafe() + "\'"));
						}
						// Ordering by LocName groups each location's rows together, so the
						// location copy below is made once per old location.
						DataTable oldLPs = sql.ReadDataTable("SELECT * FROM \"" + facility["Directory"].ToString().SqlSafe() + "_oldLP\" WHERE SUBSTRING(ParName, 1, 3) = \'~L_\' OR SUBSTRING(ParName, 1, 1) = '_' ORDER BY LocName");
						DataTable location = null;
						string lastLocName = string.Empty;
						string newLocName = string.Empty;
						foreach (DataRow oldLP in oldLPs.Rows)
						{
							// A new LocName starts a group: the old location is read, and a copy
							// under a new name is added at MAX(Sort)+2 and to StandardLoc.
							if (lastLocName != oldLP["LocName"].ToString())
							{
								location = sql.ReadDataTable("SELECT TOP 1 * FROM \"" + facility["Directory"].ToString().SqlSafe() + "_Location\" WHERE LocName = \'" + oldLP["LocName"].ToString().SqlSafe() + "\'");
								int sort = Convert.ToInt32(sql.ReadDataTable("SELECT MAX(Sort) FROM \"" + facility["Directory"].ToString().SqlSafe() + "_Location\"").Rows[0][0]) + 2;
								newLocName = ConversionFunctions.CreateNewLocName(oldLP["LocName"].ToString(), facility["Directory"].ToString(), sql);
								string insertSql = string.Format("INSERT INTO {0}_Location (Sort, LocName, InService, LocType, Description, Notes, Detail) VALUES (@sort, @locName, @inService, @locType, @locDesc, @notes, @detail)", facility["Directory"]);
								SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[]
								{
									new ZendeLiaSqlParam("@sort", sort, SqlDbType.Int, false),
									new ZendeLiaSqlParam("@locName", newLocName, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@inService", Convert.ToInt32(location.Rows[0]["InService"]), SqlDbType.Int, false),
									new ZendeLiaSqlParam("@locType", Convert.ToInt32(location.Rows[0]["LocType"]), SqlDbType.Int, false),
									new ZendeLiaSqlParam("@locDesc", location.Rows[0]["Description"], SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@notes", location.Rows[0]["Notes"], SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@detail", location.Rows[0]["Detail"], SqlDbType.VarBinary, true)
								});
								sql.Execute(insertSql, sqlParams);
								sqlParams = new SqlParams(new ZendeLiaSqlParam[]
								{
									new ZendeLiaSqlParam("@newLocName", newLocName, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@description", location.Rows[0]["Description"], SqlDbType.VarChar, false)
								});
								sql.Execute("INSERT INTO \"StandardLoc\" VALUES (@newLocName, @description)", sqlParams);
								// lastLocName keeps the LocName compared above, so the location's
								// later rows reuse the new location.
								lastLocName = oldLP["LocName"].ToString();
								foreach (DataTable reportSource in reportSources)
								{
									if (reportSource.Rows.Count > 0)
									{
										// For rpt~pt02 sources the copy is skipped when
										// SurchargeIncFacility in _PreOption is false. A null
										// result does not skip it.
										if (reportSource.Rows[0]["Value"].ToString() == "rpt~pt02")
										{
											object surcharge = sql.ReadObject("SELECT TOP 1 SurchargeIncFacility FROM \"" + facility["Directory"].ToString().SqlSafe() + "_PreOption\"");
											if (surcharge != null && !(bool)surcharge)
											{
												continue;
											}
										}
										foreach (DataRow sourceRow in reportSource.Rows)
										{
											foreach (DataRow rptSrcRow in sql.ReadDataTable("SELECT * FROM \"" + facility["Directory"].ToString().SqlSafe() + "_RptSrc\" WHERE ReportSource = \'" + sourceRow["ReportSource"].ToString().SqlSafe() + "\' AND Name LIKE \'_Location.%\'").Rows)
											{
												string value = rptSrcRow["Value"].ToString();
												// lastLocName already holds the old name here, so
												// only entries whose value names the old location
												// are copied.
												if (lastLocName == value)
												{
													// The last three characters of Name are kept, so
													// "_Location.001" becomes "_Location2.001", with the
													// new location name as its value. Its Sort is
													// MAX(Sort)+2 of the table at that moment.
													string fieldName = rptSrcRow["Name"].ToString().SqlSafe().Substring(rptSrcRow["Name"].ToString().SqlSafe().Length - 3, 3);
													fieldName = "_Location2." + fieldName;
													int rptSort = Convert.ToInt32(sql.ReadDataTable("SELECT MAX(Sort) FROM \"" + facility["Directory"].ToString().SqlSafe() + "_RptSrc\"").Rows[0][0]) + 2;
													sql.Execute(string.Concat(new string[]
													{
														"INSERT INTO \"",
														facility["Directory"].ToString().SqlSafe(),
														"_RptSrc\" VALUES (",
														rptSort.ToString().SqlSafe(),
														", \'",
														sourceRow["ReportSource"].ToString().SqlSafe(),
														"\', \'",
														fieldName.SqlSafe(),
														"\', 0, 1, '', DEFAULT, \'",
														newLocName.SqlSafe(),
														"\')"
													}));
												}
											}
										}
									}
								}
							}
							// "_pH" loses all leading underscores and becomes "pH". "~L_pH" has
							// only its third character removed and becomes "~LpH".
							string parName = (oldLP["ParName"].ToString().StartsWith("_") ? oldLP["ParName"].ToString().TrimStart(new char[]
							{
								'_'
							}) : oldLP["ParName"].ToString().Remove(2, 1));
							DataTable parameter = new DataTable();
							// A 16-character old name may be cut short by the column width, so the
							// parameter is found by prefix, taking the first match in ParName
							// order. Otherwise an exact match is needed.
							if (oldLP["ParName"].ToString().Length == 16)
							{
								parameter = sql.ReadDataTable("SELECT TOP 1 * FROM \"Parameter\" WHERE SUBSTRING(ParName, 1, " + parName.Length.ToString() + ") = \'" + parName.SqlSafe() + "\' ORDER BY ParName");
							}
							else
							{
								parameter = sql.ReadDataTable("SELECT TOP 1 * FROM \"Parameter\" WHERE ParName = \'" + parName.SqlSafe() + "\'");
							}
							// When Parameter holds a match its stored name is used, otherwise the
							// derived name. Either way MoveLocRenamePar gets the old and new
							// location and parameter names.
							if (parameter.Rows.Count > 0)
							{
								// location is the one read when the current LocName group began,
								// so its LocType is that of the old location.
								dataLP lpData = new dataLP(facility["Directory"].ToString(), (dataLocation.LocType)Convert.ToInt32(location.Rows[0]["LocType"]));
								lpData.MoveLocRenamePar(sql, facility["Directory"].ToString(), oldLP["LocName"].ToString(), newLocName, oldLP["ParName"].ToString(), parameter.Rows[0]["ParName"].ToString());
							}
							else
							{
								dataLP lpData = new dataLP(facility["Directory"].ToString(), (dataLocation.LocType)Convert.ToInt32(location.Rows[0]["LocType"]));
								lpData.MoveLocRenamePar(sql, facility["Directory"].ToString(), oldLP["LocName"].ToString(), newLocName, oldLP["ParName"].ToString(), parName);
							}
						}
						// Runs after each qualifying facility and removes the prefixed names from
						// the shared Parameter table.
						sql.Execute("DELETE FROM \"Parameter\" WHERE SUBSTRING(ParName, 1, 3) = \'~L_\' OR SUBSTRING(ParName, 1, 1) = '_'");
					}
				}
			}
		}
	}

	/// <summary>
	/// For each facility in Directory order, creates a missing _Location table, or else marks every
	/// existing location as in service.
	/// </summary>
	public static void ConvertLocations(string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			if (sql.TableExists("Facility"))
			{
				DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY Directory");
				foreach (DataRow facility in facilities.Rows)
				{
					if (!sql.TableExists(facility["Directory"].ToString().SqlSafe() + "_Location"))
					{
						DatabaseTables databaseTables = new DatabaseTables(null);
						// A failed create stops the whole loop. A successful create skips the
						// UPDATE, since the new table was just made.
						if (!databaseTables.CreateTableDef(sql, "Location", facility["Directory"].ToString(), true))
						{
							break;
						}
						continue;
					}
					sql.Execute("UPDATE \"" + facility["Directory"].ToString().SqlSafe() + "_Location\" SET InService=1");
				}
			}
		}
	}

	/// <summary>
	/// Drops every facility's _oldLP table. ConvertLPs, ConvertParameters and DeleteLPDuplicates
	/// read those tables, so they have to run before this.
	/// </summary>
	public static void DeleteOldLPTable(string DBName, string Server)
	{
		using (Sql sql = new Sql(Server, DBName, true))
		{
			if (sql.TableExists("Facility"))
			{
				DataTable facilities = sql.ReadDataTable("SELECT * FROM \"Facility\"");
				foreach (DataRow facility in facilities.Rows)
				{
					sql.Execute("DROP TABLE \"" + facility["Directory"].ToString().SqlSafe() + "_oldLP\"");
				}
			}
		}
	}

	/// <summary>
	/// Appends the loop counter to the name until the candidate is absent from the facility's
	/// _Location table. Digits accumulate rather than replace: "Tank" tries "Tank1", then "Tank12",
	/// then "Tank123". After 99 tries the last candidate is returned even if it is taken.
	/// </summary>
	public static string CreateNewLocName(string OldLocName, string FacDir, Sql sql)
	{
		string newLocName = OldLocName;
		for (int i = 1; i <= 99; i++)
		{
			newLocName += i.ToString();
			// Keeps candidates within 16 characters. A 16-character name plus "1" is cut by 2 and
			// then gets the "1", giving 15+1. For two-digit counters, a length of 17 loses 3 and a
			// length of 18 loses 4 before the digits are appended, so either ends at 16.
			if (newLocName.Length > 16)
			{
				if (i.ToString().Length == 1)
				{
					newLocName = newLocName.Remove(newLocName.Length - 2, 2);
					newLocName += i.ToString();
				}
				else
				{
					if (newLocName.Length == 17)
					{
						newLocName = newLocName.Remove(newLocName.Length - 3, 3);
					}
					else
					{
						newLocName = newLocName.Remove(newLocName.Length - 4, 4);
					}
					newLocName += i.ToString();
				}
			}
			if (sql.ReadDataTable(string.Format("SELECT * FROM \"{0}_Location\" WHERE LocName = '" + newLocName.SqlSafe() + "'", FacDir)).Rows.Count == 0)
			{
				break;
			}
		}
		return newLocName;
	}

	/// <summary>
	/// Walks the same candidates as CreateNewLocName but returns OldLocName followed by i-1 once a
	/// free candidate is found. If "Tank1" is free at the first try, the result is "Tank0".
	/// </summary>
	public static string FindNewLocName(string OldLocName, string FacDir, Sql sql)
	{
		string newLocName = OldLocName;
		for (int i = 1; i <= 99; i++)
		{
			newLocName += i.ToString();
			if (newLocName.Length > 16)
			{
				if (i.ToString().Length == 1)
				{
					newLocName = newLocName.Remove(newLocName.Length - 2, 2);
					newLocName += i.ToString();
				}
				else
				{
					if (newLocName.Length == 17)
					{
						newLocName = newLocName.Remove(newLocName.Length - 3, 3);
					}
					else
					{
						newLocName = newLocName.Remove(newLocName.Length - 4, 4);
					}
					newLocName += i.ToString();
				}
			}
			// This result is built from OldLocName and the counter alone, without the trimming
			// applied to candidates. After 99 taken candidates the last candidate itself is
			// returned.
			if (sql.ReadDataTable(string.Format("SELECT * FROM \"{0}_Location\" WHERE LocName = '" + newLocName.SqlSafe() + "'", FacDir)).Rows.Count == 0)
			{
				newLocName = OldLocName + (i - 1).ToString();
				break;
			}
		}
		return newLocName;
	}

}
