/*
 * Restores a database from a zipped XML backup and reports each stage through the given progress
 * object. The archive is extracted to a fresh temporary folder, and the XML schema and its
 * BackupInfo header are read. A backup whose application type or database version does not match
 * is rejected: the target database is deleted and removed from the server tree. Otherwise the
 * tables are created and each row element is turned into a parameterised INSERT, then options,
 * structure and the current user's rights are set. Later phases on new connections create
 * facilities, storage folders and document copies. progress.Continue is checked between stages,
 * and cancellation ends in deleting the database files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Pervasive.Data.SqlClient;
using DevExpress.XtraBars.Ribbon;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public partial class frmDatabase : RibbonForm
	{
		#region ProcessDatabaseBackup

		#region processDatabaseBackup_Main

		/// <summary>
		/// Main processing thread of processDatabaseBackup.
		/// </summary>
		private void processDatabaseBackup_Main(ZendeLiaProgress progress)
		{
			// The bar is set up for a fixed number of stages; each progress.Increment below moves
			// it one stage.
			progress.Status = string.Format(Resources.msg_Progress_Processing, "Database Backup");
			progress.Style = ProgressBarStyle.Continuous;
			progress.Progress = 0;
			progress.MaxBarSize = 7;

			/*STEP 1 - UNZIP BACKUP TO TEMP DIRECTORY*/
			progress.Status = "Unzipping backup...";
			//create random temporary directory
			var tempDir = "";
			// GetRandomFileName gives a name such as "abcd1234.efg". The loop retries until that
			// name is not an existing directory, so extraction never mixes with old files.
			do
			{
				tempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
				// Strips the random extension so the folder has a plain name. For example,
				// "...\abcd1234.efg" loses ".efg" at the index where it starts and becomes
				// "...\abcd1234".
				tempDir = tempDir.Remove(tempDir.IndexOf(Path.GetExtension(tempDir)));
			} while (Directory.Exists(tempDir));
			//extract backup.zip there
			foreach (Ionic.Zip.ZipEntry zFile in zipFile.Entries)
			{
				// A failing entry is only logged and extraction goes on with the next one. A
				// missing backup XML is caught by the File.Exists check below, not here.
				try
				{
					// OverwriteSilently lets entries that extract to the same path replace each
					// other without an exception.
					zFile.Extract(tempDir, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
				}
				catch (Exception exc)
				{
					ErrorHandler.WriteError(string.Format("Error extracting backup file '{0}' in ProcessDatabaseBackup(): {1}", ZipFileName, exc));
				}
			}

			// These locals live outside the row loop. tableName and isIdentity carry over from one
			// row element to the next and are refreshed only when the element name changes.
			var reader = default(XmlReader);
			var sb = default(System.Text.StringBuilder);
			var cmdParams = default(SqlParams);
			var fieldIndex = 0;
			var isIdentity = false;
			var tableName = "";
			// Every later stage reads this file. If it is absent, the final else deletes the
			// database and shows the incompatible-backup message.
			var xml = Path.Combine(tempDir, "Operator10Backup.xml");
			if (File.Exists(xml))
			{
				/*STEP 2 - READ INFORMATION FROM SCHEMA*/
				progress.Increment();
				progress.Status = "Reading XML schema...";
				var ds = new DataSet("Backup");
				// The schema's tables and columns, with their DataType and AllowDBNull, later
				// decide which elements are imported and how each value is converted.
				ds.ReadXmlSchema(xml);
				// A schema with no tables is treated as an older backup format and handled by the
				// else branch that deletes the database.
				if (ds.Tables.Count > 0)
				{
					progress.Increment();
					progress.Status = "Verifying backup version...";

					// These same settings are reused for the second pass over the file in step 5.
					var settings = new XmlReaderSettings();
					settings.IgnoreComments = true;
					settings.IgnoreWhitespace = true;
					var version = 0.0;
					var backupApp = "";
					// Defaults to empty, so no facility tables are created when the header has no
					// FacilityList.
					var facilities = new List<string>() as List<string>;
					using (var tr = new StreamReader(xml))
					using (reader = XmlReader.Create(tr, settings))
					{
						// Moves to the root element, steps to its first child and skips that
						// child, so the scan for BackupInfo starts after it.
						reader.MoveToContent();
						reader.Read();
						reader.Skip();
						// BackupInfo is accepted either as the current element or as the next one
						// found further on. If neither is found, the method returns without
						// further processing.
						if (reader.LocalName == "BackupInfo" || reader.ReadToFollowing("BackupInfo"))
						{
							//get the elements
							var xElement = XNode.ReadFrom(reader) as XElement;
							if (xElement.HasElements)
							{
								var elem = xElement.Element("AppType");
								if (elem != null)
									backupApp = elem.Value;
								elem = xElement.Element("DbVersion");
								// version stays 0.0 when DbVersion is missing or unparsable. The
								// exact comparison with the required version then fails, and the
								// database is deleted.
								if (elem != null && !string.IsNullOrEmpty(elem.Value) &&
									double.TryParse(elem.Value, out version))
								{
									// The form's DatabaseVersion is only filled in when still
									// blank; an existing value is kept.
									if (DatabaseVersion == TypedData.Blank.Value)
										DatabaseVersion = version;
								}

								// Splits on commas without trimming. "A,B" gives "A" and "B", but
								// "A, B" gives "A" and " B".
								elem = xElement.Element("FacilityList");
								if (elem != null && !string.IsNullOrEmpty(elem.Value))
									facilities = elem.Value.Split(',').ToList();
							}
						} //if we didn't find the BackupInfo element |OR| the table doesn't exist, return
						else { return; }
					}

					if (progress.Continue == false){ return; }

					// Once removed, ds.Tables.Contains no longer finds BackupInfo. The import loop
					// then skips that element instead of inserting it as a row.
					ds.Tables.Remove("BackupInfo");

					// The header's application type must equal this license's application
					// description. Otherwise the else branch deletes the database and explains the
					// mismatch.
					if (backupApp.Equals(ZendeLiaLicense.AppSplit(false).GetDescription()))
					{
						// Only an exact match with the required version proceeds. Older and newer
						// backups both go to the wrong-version branch.
						if (version == Resources.RequiredDbVersion)
						{
							// A connection that fails to open skips the whole import and security
							// block, and execution falls through to step 8 below.
							using (var mwdata = new Sql(zendeLiaServerTree.SelectedServer, DatabaseName))
							{
								if (mwdata != null && mwdata.ConnectionOpen)
								{
									progress.Increment();
									progress.Status = "Creating database tables for '" + DatabaseName + "'";
									//create database tables
									var currentSqlServerVersion = new Version(Sql.GetSqlVersion(userVars.serverName));
									var dbTables = new DatabaseTables(currentSqlServerVersion);
									// A failure to create the base tables ends the method with the
									// database left as it is.
									if (dbTables.CreateDatabaseTables(mwdata, false) == false) { return; }
									if (progress.Continue == false){ return; }

									/*STEP 4 - BUILD THE FACILITY TABLES*/
									progress.Increment();
									progress.Status = "Creating facility tables...";
									// One set of facility tables is created for each name from the
									// header's FacilityList.
									foreach (var s in facilities)
										dbTables.CreateFacilityTables(mwdata, s, false);
									if (progress.Continue == false){ return; }

									/*STEP 5 - IMPORT DATA OVER THE NEW TABLES*/
									progress.Increment();
									progress.Status = "Processing tables...";
									progress.Progress = 0;
									progress.Style = ProgressBarStyle.Marquee;
									// Second pass over the XML. After the skipped first child,
									// each element is one row and its name is the table name, for
									// example <Facility>...</Facility>.
									using (var tr = new StreamReader(xml))
									using (reader = XmlReader.Create(tr, settings))
									{
										tableName = "";
										reader.MoveToContent();
										reader.Read();
										reader.Skip();
										// The loop never calls Read itself. Each iteration ends
										// with either Skip or XNode.ReadFrom, and both advance
										// past the current element.
										while (reader.EOF == false)
										{
											if (reader.IsStartElement())
											{
												var element = reader.LocalName;
												// Table-level lookups run only when the element name
												// differs from the previous one. Consecutive rows of
												// the same table reuse tableName and isIdentity.
												if (!element.Equals(tableName))
												{
													//set tableName
													if (ds.Tables.Contains(element) == false || mwdata.TableExists(element) == false)
													{
														reader.Skip();
														continue;
													}

													// isIdentity is only queried for SQL Server. For
													// other providers it keeps its initial false, so no
													// IDENTITY_INSERT statements are added.
													if (userVars.providerType == DBProviderType.SqlServer)
													{
														isIdentity = mwdata.ReadInt(
															string.Format("SELECT OBJECTPROPERTY(OBJECT_ID('{0}'), 'TableHasIdentity')", element.Replace("'", "''"))) == 1;
													}
													tableName = element;
												}
												progress.Status = string.Format("Processing {0}...", tableName);

												// Reads the whole row element, which also advances
												// the reader to the next sibling.
												var xElement = XNode.ReadFrom(reader) as XElement;
												// A row element with no child elements is consumed
												// and produces no INSERT.
												if (xElement.HasElements)
												{
													//build the columns and values strings and the parameter list
													sb = new System.Text.StringBuilder();
													var sbValues = new System.Text.StringBuilder();
													cmdParams = new SqlParams();
													fieldIndex = 0;
													var skipRow = false;
													var dt = ds.Tables[tableName];
													// Columns come from the schema, not the row. A
													// column with no matching child element gets an
													// empty value and follows the empty-value rules of
													// its type.
													for (int i = 0; i < dt.Columns.Count; i++)
													{
														var c = dt.Columns[i];
														// Columns whose names start with "reserved" or
														// contain "_reserved" are left out of both the
														// column list and the value list.
														if (c.ColumnName.StartsWith("reserved", StringComparison.OrdinalIgnoreCase) ||
															c.ColumnName.ContainsInsensitive("_reserved")) { continue; }
														if (sb.Length > 0) sb.Append(", ");
														if (sbValues.Length > 0) sbValues.Append(", ");
														// Column names are double-quoted, with embedded
														// quotes doubled, so they work as delimited
														// identifiers in the INSERT.
														sb.Append("\"" + c.ColumnName.Replace("\"", "\"\"") + "\"");

														// fieldIndex advances for every included column,
														// even when the value becomes a literal. Columns A,
														// B, C with B empty give "@d0, NULL, @d2".
														var param = "@d" + fieldIndex++;
														var elem = xElement.Element(c.ColumnName);
														// Backup text stores line breaks as "\n"; they are
														// restored to "\r\n" before being inserted.
														var value = elem == null ? "" : elem.Value.Replace("\n", "\r\n");
														// A UserInfo row must have UserName, Category and
														// ItemName. If any of them is empty, the row is
														// dropped.
														if (dt.TableName.EqualsNoCase("UserInfo") && (
															c.ColumnName.EqualsNoCase("UserName") ||
															c.ColumnName.EqualsNoCase("Category") ||
															c.ColumnName.EqualsNoCase("ItemName")))
														{
															//we need these values, the row is skipped without them
															if (String.IsNullOrEmpty(value)) { skipRow = true; break; }
														} //not UserInfo table, or not one of the three values we need

														// These table and column pairs hold base64 or
														// special binary content and bypass the type switch
														// below. Blank values become NULL.
														if ((dt.TableName.Equals("ContainerNavData") &&
															(c.ColumnName.Equals("SmallIcon") || c.ColumnName.Equals("LargeIcon"))) ||
															(dt.TableName.Equals("OpcDdeLinks") &&
															c.ColumnName.Equals("Schedule")) ||
															(dt.TableName.Equals("Reports") &&
															(c.ColumnName.Equals("Properties") || c.ColumnName.Equals("ReportSource"))) ||
															(dt.TableName.Equals("Schedules") &&
															(c.ColumnName.Equals("LinkData") || c.ColumnName.Equals("LinkSchedule"))) ||
															(dt.TableName.Equals("UserInfo") &&
															c.ColumnName.Equals("ItemData")) ||
															(dt.TableName.Equals("ViewPages") &&
															c.ColumnName.Equals("NavImage")) ||
															(dt.TableName.EndsWith("Chemical") &&
															c.ColumnName.Equals("UnitType")))
														{
															//all columns that would fit under this category are what we want to skip due to incompatibility
															if (string.IsNullOrWhiteSpace(value))
															{
																sbValues.Append("NULL");
																continue;
															}
															// The parameter name is appended before conversion,
															// so the catch can remove exactly those characters
															// if the value cannot be decoded.
															sbValues.Append(param);
															try
															{
																if (dt.TableName.Equals("Reports") && c.ColumnName.Equals("ReportSource"))
																{
																	// ReportSource is passed as its raw string text, not
																	// base64-decoded, even though the type is VarBinary.
																	cmdParams.Add(param, value, SqlDbType.VarBinary, true);
																}
																else if (dt.TableName.Equals("ContainerNavData") ||
																	dt.TableName.Equals("ViewPages"))
																{
																	// Icon and navigation image columns are
																	// base64-decoded and rebuilt as an image object
																	// before being bound.
																	var img = ZendeLiaImaging.ImageFromBytes(Convert.FromBase64String(value));
																	cmdParams.Add(param, img, SqlDbType.VarBinary, true);
																}
																else if (dt.TableName.EndsWith("Chemical"))
																{
																	var bytes = Convert.FromBase64String(value);
																	// Chemical tables' UnitType bytes are the only
																	// binary value added with false as the last
																	// argument.
																	cmdParams.Add(param, bytes, SqlDbType.VarBinary, false);
																}
																else
																{
																	var bytes = Convert.FromBase64String(value);
																	cmdParams.Add(param, bytes, SqlDbType.VarBinary, true);
																}
															}
															catch
															{
																// Removes the parameter name appended above. For
																// example, "@d0, @d3" of length 8 minus "@d3" leaves
																// "@d0, ", and then NULL is added. No parameter was
																// added, because Add comes after the conversion.
																sbValues.Length -= param.Length;
																sbValues.Append("NULL");
																continue;
															}
														}
														else
														{
															// The switch is on the .NET type name of the schema
															// column, for example "Int32" or "Byte[]".
															switch (c.DataType.Name)
															{
																case "Boolean":
																	// An empty Boolean is written as the literal 0.
																	// Otherwise only the exact text "True" binds true;
																	// any other text, such as "true" or "1", binds
																	// false.
																	if (string.IsNullOrEmpty(value)) { sbValues.Append("0"); }
																	else
																	{
																		sbValues.Append(param);
																		cmdParams.Add(param, bool.TrueString.Equals(value), SqlDbType.Bit);
																	}
																	break;
																case "Char":
																case "String":
																	if (string.IsNullOrEmpty(value))
																	{
																		// Empty text becomes NULL only when the column
																		// allows nulls and the table is not DataNotes.
																		// Otherwise the whole row is dropped.
																		if (element != "DataNotes" && c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		sbValues.Append(param);
																		cmdParams.Add(param, value, SqlDbType.VarChar);
																	}
																	break;
																case "DateTime":
																	if (string.IsNullOrEmpty(value))
																	{
																		if (c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		// Alpha and LP rows bind DateTime values directly as
																		// DateTime2 and do not drop the row on a parse
																		// failure.
																		if (element == "Alpha" || element == "LP")
																		{
																			//If the value has this weird date in it, have to substitute back to what it normally throws here to keep it consistent.
																			if (value == "12/31/9999 11:59:59 PM")
																			{
																				sbValues.Append(param);
																				cmdParams.Add(param, DateTime.MaxValue, SqlDbType.DateTime2);
																			}
																			else
																			{
																				if (DateTime.TryParse(value, out var dtVal))
																				{
																					sbValues.Append(param);
																					cmdParams.Add(param, dtVal, SqlDbType.DateTime2);
																				}
																			}
																		}
																		else
																		{
																			// For other tables an unparsable date drops the
																			// whole row.
																			if (DateTime.TryParse(value, out var parsedDate))
																			{
																				sbValues.Append(param);
																				cmdParams.Add(param, parsedDate.ToString(), SqlDbType.DateTime2);
																			}
																			else { skipRow = true; }
																		}
																	}
																	break;
																case "Decimal":
																	if (string.IsNullOrEmpty(value))
																	{
																		if (c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		if (decimal.TryParse(value, out var d))
																		{
																			sbValues.Append(param);
																			cmdParams.Add(param, d, SqlDbType.Decimal);
																		}
																		else { skipRow = true; }
																	}
																	break;
																case "Double":
																	if (string.IsNullOrEmpty(value))
																	{
																		if (c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		//we have to convert the blank value to an empty string
																		if (value.Equals(TypedData.Blank.Value.ToString()))
																			value = "";
																		var td = new TypedData(value);
																		sbValues.Append(param);
																		cmdParams.Add(param, td.Value, SqlDbType.Float);
																	}
																	break;
																case "Int16":
																	if (string.IsNullOrEmpty(value))
																	{
																		if (c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		if (short.TryParse(value, out var s))
																		{
																			sbValues.Append(param);
																			cmdParams.Add(param, s, SqlDbType.SmallInt);
																		}
																		else { skipRow = true; }
																	}
																	break;
																case "Int32":
																	if (string.IsNullOrEmpty(value))
																	{
																		if (c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		if (int.TryParse(value, out var intValue))
																		{
																			sbValues.Append(param);
																			cmdParams.Add(param, intValue, SqlDbType.Int);
																		}
																		else { skipRow = true; }
																	}
																	break;
																case "Int64":
																	if (string.IsNullOrEmpty(value))
																	{
																		if (c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		if (long.TryParse(value, out var l))
																		{
																			sbValues.Append(param);
																			cmdParams.Add(param, l, SqlDbType.BigInt);
																		}
																		else { skipRow = true; }
																	}
																	break;
																case "Byte":
																	if (string.IsNullOrEmpty(value))
																	{
																		if (c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		if (byte.TryParse(value, out var b))
																		{
																			sbValues.Append(param);
																			cmdParams.Add(param, b, SqlDbType.TinyInt);
																		}
																		else { skipRow = true; }
																	}
																	break;
																case "SByte":
																	if (string.IsNullOrEmpty(value))
																	{
																		if (c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		if (sbyte.TryParse(value, out var b))
																		{
																			sbValues.Append(param);
																			cmdParams.Add(param, b, SqlDbType.TinyInt);
																		}
																		else { skipRow = true; }
																	}
																	break;
																case "Byte[]":
																	// Unlike the other types, whitespace-only text also
																	// counts as empty here.
																	if (string.IsNullOrWhiteSpace(value))
																	{
																		if (c.AllowDBNull) { sbValues.Append("NULL"); }
																		else { skipRow = true; }
																	}
																	else
																	{
																		// A value that is not valid base64 throws before
																		// anything is appended, so the catch writes NULL in
																		// place of the parameter.
																		try
																		{
																			var bytes = Convert.FromBase64String(value);
																			sbValues.Append(param);
																			cmdParams.Add(param, bytes, SqlDbType.VarBinary);
																		}
																		catch { sbValues.Append("NULL"); }
																	}
																	break;
															}
															// Stops scanning columns as soon as any column
															// decides to drop the row.
															if (skipRow) { break; }
														}
													}
													// The row was already consumed by ReadFrom, so
													// continuing goes straight to the next element.
													if (skipRow) { continue; }

													var cmd = "";
													// On SQL Server 13 or later, the system-time period
													// on Alpha is dropped before each row's INSERT and
													// added back after it. Period columns can then be
													// written from the backup.
													if (element.Equals("Alpha") && mwdata.ProviderType == DBProviderType.SqlServer)
													{
														if (currentSqlServerVersion.Major >= 13)
														{
															//drop system versioning (temporal tables)
															mwdata.Execute("ALTER TABLE [Alpha] DROP PERIOD FOR SYSTEM_TIME");
														}

														// With identity on, the batch is "SET
														// IDENTITY_INSERT [T] ON;INSERT INTO "T" (...)
														// VALUES (...);SET IDENTITY_INSERT [T] OFF;". Saved
														// key values are inserted as they are.
														if (isIdentity)
															cmd = string.Format("SET IDENTITY_INSERT [{0}] ON;", tableName);
														cmd += string.Format("INSERT INTO \"{0}\" ({1}) VALUES ({2});", tableName, sb, sbValues);
														if (isIdentity)
															cmd += string.Format("SET IDENTITY_INSERT [{0}] OFF;", tableName);
														mwdata.ExecuteMultiple(cmd, cmdParams);

														if (currentSqlServerVersion.Major >= 13)
														{
															//re-add system versioning (temporal tables)
															mwdata.Execute("ALTER TABLE [Alpha] ADD PERIOD FOR SYSTEM_TIME (LastUpdated, SysEndTime)");
														}
													}
													else if (element.Equals("LP") && mwdata.ProviderType == DBProviderType.SqlServer)
													{
														// Same per-row period drop and re-add as for Alpha,
														// applied to LP.
														if (currentSqlServerVersion.Major >= 13)
														{
															//drop system versioning (temporal tables)
															mwdata.Execute("ALTER TABLE [LP] DROP PERIOD FOR SYSTEM_TIME");
														}

														if (isIdentity)
															cmd = string.Format("SET IDENTITY_INSERT [{0}] ON;", tableName);
														cmd += string.Format("INSERT INTO \"{0}\" ({1}) VALUES ({2});", tableName, sb, sbValues);
														if (isIdentity)
															cmd += string.Format("SET IDENTITY_INSERT [{0}] OFF;", tableName);
														mwdata.ExecuteMultiple(cmd, cmdParams);

														if (currentSqlServerVersion.Major >= 13)
														{
															//re-add system versioning (temporal tables)
															mwdata.Execute("ALTER TABLE [LP] ADD PERIOD FOR SYSTEM_TIME (LastUpdated, SysEndTime)");
														}
													}
													else
													{
														// All remaining tables use the same optional
														// IDENTITY_INSERT wrapping with no period handling.
														if (isIdentity)
															cmd = string.Format("SET IDENTITY_INSERT [{0}] ON;", tableName);
														cmd += string.Format("INSERT INTO \"{0}\" ({1}) VALUES ({2});", tableName, sb, sbValues);
														if (isIdentity)
															cmd += string.Format("SET IDENTITY_INSERT [{0}] OFF;", tableName);
														mwdata.ExecuteMultiple(cmd, cmdParams);
													}
												}
											}
											else { reader.Skip(); }
										}
									}
									// The bar is rescaled for the option and security stages that
									// follow the row import.
									progress.Progress = 0;
									progress.MaxBarSize = 2;
									if (progress.Continue == false) { return; }

									// Servers older than major version 13 get the patch from
									// DatabaseTables after the data is in place.
									if (currentSqlServerVersion.Major < 13)
										dbTables.PatchPre2016DB(mwdata);

									/*STEP 6 - SET VERSION, LICENSE, TABLE SECURITY*/
									progress.Status = "Setting database version";
									// The version read from BackupInfo is stored as text in the
									// Options table.
									var query = "UPDATE Options SET Value = @d0 WHERE OptionName = 'DbVersion'";
									mwdata.Execute(query, new SqlParams("@d0", version.ToString(), SqlDbType.VarChar));
									progress.Status = "Setting license reference";
									query = "UPDATE Options SET Value = @d0 WHERE OptionName = 'LicenseNum'";
									// The Options LicenseNum is set from the current license name,
									// not from the backup.
									mwdata.Execute(query, new SqlParams("@d0", dataDbName.DbLicenseNameToLicenseNum(LicenseName), SqlDbType.VarChar));

									var reqDbVer = Resources.RequiredDbVersion;
									progress.Status = "Updating to latest release...";
									// RestructureDatabase works from server, license and database
									// names. If it fails, a warning is shown and the method
									// returns before any security or facility steps run.
									var restructureSuccessful = new DatabaseTables().RestructureDatabase(zendeLiaServerTree.SelectedServer, LicenseName, DatabaseName);
									if (!restructureSuccessful)
									{
										var message = String.Format("Attempt to update the database to release {0} failed.", reqDbVer);
										this.InvokeEx(x =>
										{
											ZendeLiaMessageBox.Show(this, message, "Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										});
										return;
									}

									if (progress.Continue == false) { return; }
									progress.Status = "Setting security for current user";
									// When the User table exists, the current user gets the value
									// 7 for DBAdmin, UserSecurity and AuditTrail. Otherwise only
									// the table definition is created.
									if (mwdata.TableExists("User"))
									{
										query = "SELECT 1 FROM \"User\" WHERE UserName = @d0";
										if (mwdata.ReadObject(query, new SqlParams("@d0", ZendeLiaLicense.UserName, SqlDbType.VarChar)) != null)
										{
											query = "UPDATE \"User\" Set DBAdmin = 7, UserSecurity = 7, AuditTrail = 7 WHERE UserName = @d0";
											mwdata.Execute(query, new SqlParams("@d0", ZendeLiaLicense.UserName, SqlDbType.VarChar));
										}
										else
										{
											query = "INSERT INTO \"User\" (UserName, Description, DBAdmin, UserSecurity, AuditTrail, Position, Department, Region, Enabled, UserPassword, Dashboard, \"Backup\") VALUES (@d0, '', 7, 7, 7, '', '', '', 1, '', 7, 7)";
											mwdata.Execute(query, new SqlParams("@d0", ZendeLiaLicense.UserName, SqlDbType.VarChar));
										}

										// Every facility with a non-empty Directory gets a
										// UserSecurity row for the current user, updated if
										// present and inserted if not.
										var facTable = mwdata.ReadDataTable("SELECT Directory FROM Facility");
										foreach (DataRow fRow in facTable.Rows)
										{
											if (progress.Continue == false) { return; }
											var facDir = fRow["Directory"] as string;
											if (string.IsNullOrEmpty(facDir)) { continue; }
											query = "SELECT 1 FROM UserSecurity WHERE FacDir = @d0 AND UserName = @d1";
											// A fresh parameter set is built for each facility, so
											// adding @d2 on the insert path does not carry into
											// the next iteration.
											var sqlP = new SqlParams(
												new ZendeLiaSqlParam("@d0", facDir, SqlDbType.VarChar),
												new ZendeLiaSqlParam("@d1", ZendeLiaLicense.UserName, SqlDbType.VarChar)
											);
											if (mwdata.ReadObject(query, sqlP) != null)
											{
												query = "UPDATE UserSecurity SET GroupID = 0, LocationParameter = 7, ProcessSetup = 7, ProcessHistory = 7, Formula = 7, Chemical = 7, DataViews = 7, ReportUI = 7, ReportSetup = 7, Charts = 7, SamplingEvents = 7, Operator10Notes = 7, OpcDde = 7, Dataport = 7, LockedData = 7, Calculate = 7, Import = 7, Bio_OwnerList = 7, Bio_Applications = 7, Pre_LimitsSurcharges = 7, Pre_IndustryList = 7, Pre_EventJournal = 7, LPSetupDataDefault = 7, Septic_Hauling = 7 WHERE FacDir = @d0 AND UserName = @d1";
												mwdata.Execute(query, sqlP);
											}
											else
											{
												// A negative group id from the lookup is clamped to
												// 0 before the insert.
												var groupId = mwdata.ReadInt("SELECT GroupID FROM SecurityGroup WHERE GroupName = 'Full'");
												if (groupId < 0) groupId = 0;
												query = "INSERT INTO UserSecurity (FacDir, UserName, GroupID, LocationParameter, ProcessSetup, ProcessHistory, Formula, Chemical, DataViews, ReportUI, ReportSetup, Charts, SamplingEvents, Operator10Notes, OpcDde, Dataport, LockedData, Calculate, Import, Bio_OwnerList, Bio_Applications, Pre_LimitsSurcharges, Pre_IndustryList, Pre_EventJournal, LPSetupDataDefault, Septic_Hauling) VALUES (@d0, @d1, @d2, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7)";
												sqlP.Add("@d2", groupId, SqlDbType.Int);
												mwdata.Execute(query, sqlP);
											}
										}
									}
									else { new DatabaseTables().CreateTableDef(mwdata, "User", null, true); }

									if (progress.Continue == false) { return; }
									progress.Status = "Restoration complete";
								}
							}
						}
						else
						{
							//Wrong Version - delete the new database and return
							Sql.DeleteDatabase(zendeLiaServerTree.SelectedServer, DatabaseName, false);
							// After the database is deleted, the server tree entry is removed too,
							// so the UI does not list it.
							zendeLiaServerTree.RemoveDatabase(DatabaseName);

							// {0:G} formats both versions in general numeric format inside the
							// message.
							string message = String.Format("The selected backup file is database version {0:G}, and\nthe required version is {1:G}.  Backup files must be of the required version\nin order to be successfully restored.", version, Resources.RequiredDbVersion);
							// The message box is shown through InvokeEx with the form as owner.
							this.InvokeEx(x =>
							{
								ZendeLiaMessageBox.Show(this, message, "Incorrect Database Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
							});
							return;
						}
					}
					else
					{
						//Wrong App - delete the new database and return
						Sql.DeleteDatabase(zendeLiaServerTree.SelectedServer, DatabaseName, false);
						// Same cleanup as the version branch: delete the database, drop the tree
						// entry, then report the mismatch.
						zendeLiaServerTree.RemoveDatabase(DatabaseName);

						string message = String.Format("The selected backup file is of type {0}, but this application is {1}.\nBackup files must be from a matching application type in order to be restored.", backupApp, ZendeLiaLicense.AppSplit(false).GetDescription());
						this.InvokeEx(x =>
						{
							ZendeLiaMessageBox.Show(this, message, "Incorrect Application Type", MessageBoxButtons.OK, MessageBoxIcon.Information);
						});
						return;
					}
				}
				else
				{
					//Old Version - delete the new database and return
					Sql.DeleteDatabase(zendeLiaServerTree.SelectedServer, DatabaseName, false);
					// A schema with no tables gets the same delete-and-report handling as a backup
					// with no XML file.
					zendeLiaServerTree.RemoveDatabase(DatabaseName);

					string message = String.Format("Failed to read schema information from the extracted XML data.\nThis is likely due to the backup file being of an older type.");
					this.InvokeEx(x =>
					{
						ZendeLiaMessageBox.Show(this, message, "Incompatible Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
					});
					return;
				}
			}
			else
			{
				//Old Version - delete the new database and return
				Sql.DeleteDatabase(zendeLiaServerTree.SelectedServer, DatabaseName, false);
				// Reached when the extracted folder has no backup XML file.
				zendeLiaServerTree.RemoveDatabase(DatabaseName);

				string message = String.Format("Failed to extract XML backup data from the selected backup file.\nThis is likely due to the backup file being of an older type.");
				this.InvokeEx(x =>
				{
					ZendeLiaMessageBox.Show(this, message, "Incompatible Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
				});
				return;
			}


			/*STEP 8 - RECONSTRUCT DATABASE PATHS, CREATE FACILITIES, AND COPY DOCUMENTS UNDER DATABASE*/
			progress.Progress = 0;
			// All returns above exit before this point. Reaching it needs an existing XML file, a
			// non-empty schema and a matching application type and version. A new connection is
			// opened because the import connection has already been disposed.
			using (var mw = new Sql(ServerName, DatabaseName))
			{
				if (mw != null && mw.ConnectionOpen)
				{
					if (progress.Continue)
					{
						progress.Status = "Checking Options table...";
						// Pervasive only: reads where the Options table's data file is recorded in
						// the dictionary's X$File table.
						if (mw.ProviderType == DBProviderType.Pervasive)
						{
							var dataFile = mw.ReadString("SELECT Xf$Loc FROM \"X$File\" WHERE Xf$Name = 'Options'").Trim();
							if (!string.IsNullOrEmpty(dataFile) && dataFile.EndsWith("btr", StringComparison.OrdinalIgnoreCase))
							{
								// If options.mkd exists, it replaces options.btr. If neither file
								// exists, the Options table definition is created again.
								if (File.Exists(Path.Combine(DatabasePath, "options.mkd")))
								{
									File.Delete(Path.Combine(DatabasePath, "options.btr"));
									File.Move(Path.Combine(DatabasePath, "options.mkd"), Path.Combine(DatabasePath, "options.btr"));
								}
								else if (!File.Exists(Path.Combine(DatabasePath, "options.btr")))
								{
									new DatabaseTables().CreateTableDef(mw, "Options", null, true);
								}
							}
						}
					}

					progress.Progress = 0;
					if (progress.Continue)
					{
						progress.Status = "Creating facilities...";
						progress.MaxBarSize = 100;
						// Creates facility tables for every Facility row. The progress bar is
						// rescaled so the loop runs from 0 to 100.
						var dt = mw.ReadDataTable("SELECT Directory FROM Facility");
						int i = 0;
						foreach (DataRow row in dt.Rows)
						{
							if (progress.Continue == false) { break; }
							// A failure shows the structure error and closes the progress dialog.
							// The loop itself is only left through the Continue check on the next
							// iteration.
							if (!new DatabaseTables().CreateFacilityTables(mw, (string)row["Directory"], true))
							{
								this.InvokeEx(f => ZendeLiaMessageBox.Show(this, Resources.err_DatabaseStructure, null, MessageBoxButtons.OK));

								//we should close the progress dialog
								this.InvokeEx(f => progress.Close());
							}
							i++;
							// Percentage done: with 4 facilities, after the first one i / (4 /
							// 100f) = 1 / 0.04 = 25.
							progress.Progress = Convert.ToInt32(i / ((float)dt.Rows.Count / 100));
						}
					}

					progress.Progress = 0;

					/* UPDATE DATABASE STRUCTURE FROM EARLIER RELEASES */
					if (progress.Continue)
					{
						progress.Status = "Updating backup to current version...";
						// UserSecurity is rebuilt only when all of these hold: the database
						// version is below the required version, it is below 20, and an existing
						// UserSecurity table lacks a Backup field.
						if (DatabaseVersion < Resources.RequiredDbVersion && DatabaseVersion < 20 &&
							mw.TableExists("UserSecurity") == true &&
							mw.FieldExists("UserSecurity", "Backup") == false)
						{
							var cmd = "DROP TABLE UserSecurity";
							// The provider appends IN DICTIONARY to the DROP statement for
							// Pervasive.
							if (userVars.providerType == DBProviderType.Pervasive)
							{ cmd += " IN DICTIONARY"; }
							if (mw.Execute(cmd) == true)
							{
								cmd = "SET TRUENULLCREATE=ON;" +
									  "CREATE TABLE UserSecurity USING 'usersecurity.btr'" +
									  " (FacDir VARCHAR(8) DEFAULT '' CASE, UserName VARCHAR(30) DEFAULT '' CASE," +
									  " GroupID INTEGER DEFAULT 0, LocationParameter INTEGER DEFAULT 0," +
									  " ProcessSetup INTEGER DEFAULT 0, ProcessHistory INTEGER DEFAULT 0," +
									  " Formula INTEGER DEFAULT 0, Chemical INTEGER DEFAULT 0," +
									  " DataViews INTEGER DEFAULT 0, Reports INTEGER DEFAULT 0, Graphing INTEGER DEFAULT 0," +
									  " SamplingEvents INTEGER DEFAULT 0, Operator10Notes INTEGER DEFAULT 0," +
									  " OpcDde INTEGER DEFAULT 0, Dataport INTEGER DEFAULT 0, LockedData INTEGER DEFAULT 0," +
									  " Calculate INTEGER DEFAULT 0, Import INTEGER DEFAULT 0, Bio_OwnerList INTEGER DEFAULT 0," +
									  " Bio_Applications INTEGER DEFAULT 0, Pre_LimitsSurcharges INTEGER DEFAULT 0," +
									  " Pre_IndustryList INTEGER DEFAULT 0, Pre_EventJournal INTEGER DEFAULT 0," +
									  " LPSetupDataDefault INTEGER DEFAULT 0," +
									  " PRIMARY KEY(\"FacDir\", \"UserName\"));";
								// The new table must both be created and then be found before its
								// owner is set. Otherwise the error is shown and the method stops.
								if (mw.ExecuteMultiple(cmd) == true && mw.TableExists("UserSecurity"))
								{
									mw.SetOwner("UserSecurity", true);
								}
								else
								{
									this.InvokeEx(f =>
									{
										ZendeLiaMessageBox.Show(this, "Failed to apply DbVersion 19 structure for table 'UserSecurity'.", "Cannot Continue", MessageBoxButtons.OK, MessageBoxIcon.Error);
									});
									return;
								}
							}
						}
					}

					/* RELOCATE STORAGE DIRECTORY AND UPDATE PATHS */
					var journalDoc = default(DirectoryInfo);
					var loggedDoc = default(DirectoryInfo);
					var chartsDir = default(DirectoryInfo);
					var storageDir = "";
					if (progress.Continue)
					{
						progress.Status = "Creating storage directories...";
						var sharedPath = "";
						// The storage root comes from the license database's License table. If
						// that connection does not open, sharedPath stays empty and Path.Combine
						// gives just the database name, a relative path.
						using (var shared = new Sql(ServerName, LicenseName))
						{ if (shared != null && shared.ConnectionOpen) { sharedPath = shared.ReadString("SELECT StoragePath FROM License"); } }
						var dbStoragePath = Path.Combine(sharedPath, DatabaseName);
						Directory.CreateDirectory(dbStoragePath); //create top-level path

						//log current storage path
						Sql.SetOption(mw, "DataPortSyncPath", dbStoragePath);
						Sql.SetOption(mw, "ImportPath", dbStoragePath);
						Sql.SetOption(mw, "ReportingPath", dbStoragePath);
						storageDir = dbStoragePath; //record the storage directory

						//Create our sub-directories and set handles for later copying
						journalDoc = Directory.CreateDirectory(Path.Combine(dbStoragePath, "JournalDocs"));
						loggedDoc = Directory.CreateDirectory(Path.Combine(dbStoragePath, "LoggedDocs"));
						Directory.CreateDirectory(Path.Combine(dbStoragePath, "Images"));
						chartsDir = Directory.CreateDirectory(Path.Combine(dbStoragePath, "Charts"));

						// The connection is closed before RestructureDatabase, which works from
						// names, and reopened before the copy stage below.
						mw.Connection.Close();
						new DatabaseTables().RestructureDatabase(ServerName, LicenseName, DatabaseName);
					}

					/* COPY FILES DOWN */
					if (progress.Continue)
					{
						//Import the LST's for older backups
						var restoreLstDir = Path.Combine(tempDir, "ReportTemplates");
						if (Directory.Exists(restoreLstDir))
						{
							var restoreLstInfo = new DirectoryInfo(restoreLstDir);
							foreach (var file in restoreLstInfo.GetFiles("*.lst", SearchOption.AllDirectories))
							{
								//format our path to just between "DATA" and "LST"
								string extenedPath = file.DirectoryName.Substring(
									file.DirectoryName.IndexOf("DATA"),
									file.DirectoryName.IndexOf("LST") - file.DirectoryName.IndexOf("DATA")
								);

								//create the directory under storage path
								string tempPath = Path.Combine(storageDir, extenedPath);
								Directory.CreateDirectory(tempPath);
								// Stops copying templates if the target directory could not be
								// created.
								if (Directory.Exists(tempPath) == false) { break; }
								try
								{
									var tempLstPath = Path.Combine(tempPath, "LST");
									Directory.CreateDirectory(tempLstPath);

									//copy the file
									File.Copy(Path.Combine(file.DirectoryName, file.Name), Path.Combine(tempLstPath, file.Name), true);
								}
								catch { /*these are report templates, no real 'need' to really worry about this fail condition (yet)*/ }
							}
						}//end lst copying

						mw.Connection.Open();
						if (loggedDoc != null && mw.TableExists("LoggedDocs"))
						{
							foreach (DataRow row in mw.ReadDataTable("SELECT FileName FROM LoggedDocs").Rows)
							{
								// File names come from database rows. IsInsideFolder rejects names
								// such as "..\x" that resolve outside the extracted LoggedDocs
								// folder, and only the bare file name is used for the target.
								var x = Path.Combine(tempDir, "LoggedDocs", row["FileName"] as string);
								if (IsInsideFolder(x, Path.Combine(tempDir, "LoggedDocs")) && File.Exists(x)) { File.Copy(x, Path.Combine(loggedDoc.FullName, Path.GetFileName(x)), true); }
							}
						}

						if (journalDoc != null && mw.TableExists("JournalActions"))
						{
							foreach (DataRow row in mw.ReadDataTable("SELECT Document FROM JournalActions").Rows)
							{
								// Journal documents are stored as the Document value plus ".rtf"
								// in the extracted JournalDocs folder.
								var x = Path.Combine(tempDir, "JournalDocs", ((row["Document"] as string) + ".rtf"));
								if (IsInsideFolder(x, Path.Combine(tempDir, "JournalDocs")) && File.Exists(x)) { File.Copy(x, Path.Combine(journalDoc.FullName, Path.GetFileName(x)), true); }
							}
						}

						if (journalDoc != null && mw.TableExists("JournalTemplates"))
						{
							foreach (DataRow row in mw.ReadDataTable("SELECT TemplateFile FROM JournalTemplates").Rows)
							{
								// Journal templates share the JournalDocs folder and the ".rtf"
								// suffix with journal action documents.
								var x = Path.Combine(tempDir, "JournalDocs", ((row["TemplateFile"] as string) + ".rtf"));
								if (IsInsideFolder(x, Path.Combine(tempDir, "JournalDocs")) && File.Exists(x)) { File.Copy(x, Path.Combine(journalDoc.FullName, Path.GetFileName(x)), true); }
							}
						}

						if (chartsDir != null && mw.TableExists("Charts"))
						{
							foreach (DataRow row in mw.ReadDataTable("SELECT ChartID FROM Charts").Rows)
							{
								// Chart files are named from the numeric id. ChartID 5 maps to
								// "Chart5.cht". Because the id is numeric, this path gets no
								// folder check.
								var x = Path.Combine(tempDir, "Charts", ("Chart" + row["ChartID"] + ".cht"));
								if (File.Exists(x)) { File.Copy(x, Path.Combine(chartsDir.FullName, Path.GetFileName(x)), true); }
							}
						}
					}
				}//end mw Create
			}

			// A third connection is opened after the storage stage, whose connection was closed
			// and reopened.
			using (var mwdata = new Sql(ServerName, DatabaseName))
			{
				if (mwdata != null && mwdata.ConnectionOpen)
				{
					if (progress.Continue)
					{
						/*STEP 10 - RESET THREAD SECURITY BY GIVING USER ALL RIGHTS ON EACH TABLE*/
						progress.Status = "Updating user security...";
						//set new license reference
						Sql.SetOption(mwdata, "LicenseNum", dataDbName.DbLicenseNameToLicenseNum(LicenseName));
						string cmd = "";
						// One parameter set serves the whole block. @facDir starts empty and is
						// overwritten for each facility, and @viewName is added after the facility
						// loop.
						var sqlP = new SqlParams(
							new ZendeLiaSqlParam("@facDir", "", SqlDbType.VarChar),
							new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar)
							);
						if (mwdata.ReadObject("SELECT 1 FROM \"User\" WHERE UserName = @userName", sqlP) == null)
						{
							cmd = "INSERT INTO \"User\" (UserName, Description, DBAdmin, UserSecurity, AuditTrail, Position, Department, Region, Enabled, UserPassword, Dashboard, \"Backup\") VALUES (@userName, '', 7, 7, 7, '', '', '', 1, '', 7, 7)";
							mwdata.Execute(cmd, sqlP);
						}
						else
						{
							// This update also enables the user and sets the Dashboard and Backup
							// rights, unlike the update in step 6.
							cmd = "UPDATE \"User\" SET DBAdmin = 7, UserSecurity = 7, AuditTrail = 7, Enabled = 1, Dashboard = 7, \"Backup\" = 7 WHERE UserName = @userName";
							mwdata.Execute(cmd, sqlP);
						}
						//Add a corresponding security entry for each facility accessible
						var dtFacs = mwdata.ReadDataTable("SELECT Directory FROM Facility");
						foreach (DataRow drFac in dtFacs.Rows)
						{
							sqlP["@facDir"].Value = drFac["Directory"];

							cmd = "SELECT 1 FROM UserSecurity WHERE FacDir = @facDir AND UserName = @userName";
							if (mwdata.ReadObject(cmd, sqlP) == null)
							{
								// The INSERT has no column list, so the values are matched by
								// position to UserSecurity's column order.
								cmd = "INSERT INTO UserSecurity VALUES (@facDir, @userName, 0, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7)";
								mwdata.Execute(cmd, sqlP);
							}
							else
							{
								cmd = "UPDATE UserSecurity SET GroupID = 0, LocationParameter = 7, ProcessSetup = 7, ProcessHistory = 7, Formula = 7, Chemical = 7, DataViews = 7, ReportUI = 7, ReportSetup = 7, Charts = 7, SamplingEvents = 7, Operator10Notes = 7, OpcDde = 7, Dataport = 7, LockedData = 7, Calculate = 7, Import = 7, Bio_OwnerList = 7, Bio_Applications = 7, Pre_LimitsSurcharges = 7, Pre_IndustryList = 7, Pre_EventJournal = 7, LPSetupDataDefault = 7, Septic_Hauling = 7 WHERE FacDir = @facDir AND UserName = @userName";
								mwdata.Execute(cmd, sqlP);
							}
						}
						//Added last opened view information for this user and set it to Dashboard
						cmd = "SELECT 1 FROM UserInfo WHERE UserName = @userName AND Category = 'System' AND ItemName = 'LastOpenedView'";
						// Adds @viewName once. It is used by both the insert and the update of the
						// LastOpenedView entry.
						sqlP.Add("@viewName", "Sample Dashboard View", SqlDbType.VarChar, true);
						if (mwdata.ReadObject(cmd, sqlP) == null)
						{
							cmd = "INSERT INTO UserInfo (UserName, Category, ItemName, ItemData) VALUES (@userName, 'System', 'LastOpenedView', @viewName)";
							mwdata.Execute(cmd, sqlP);
						}
						else
						{
							cmd = "UPDATE UserInfo SET ItemData = @viewName WHERE UserName = @userName AND Category = 'System' AND ItemName = 'LastOpenedView'";
							mwdata.Execute(cmd, sqlP);
						}
					}
				}
			}

			// Runs only after cancellation. The database name is removed, and every file and
			// subfolder under DatabasePath is deleted. Errors from each deletion are ignored.
			if (progress.Continue == false)
			{
				/*STEP 11 - ROLLBACK TRANSACTION IF NOT AS PLANNED*/
				try { new PervasiveDti().DeleteDbName(ServerName, DatabaseName, true); }
				catch (PsqlException) { }
				foreach (FileInfo file in (new DirectoryInfo(DatabasePath)).GetFiles())
				{
					try { file.Delete(); }
					catch (Exception) { }
				}
				foreach (DirectoryInfo dir in (new DirectoryInfo(DatabasePath)).GetDirectories())
				{
					try { dir.Delete(true); }
					catch (Exception) { }
				}
			}

			/*STEP 12 - FINISH*/
			if (progress.Continue) { progress.Status = Resources.msg_Progress_Complete; }
		}

		/// <summary>
		/// Returns true when the given path resolves to a location within the given folder.
		/// </summary>
		private static bool IsInsideFolder(string path, string folder)
		{
			// Any exception from path resolution, for example illegal characters, makes the path
			// count as outside.
			try
			{
				var fullPath = Path.GetFullPath(path);
				// A single trailing separator is forced so that a sibling folder cannot match.
				// With "C:\t\Docs", the base becomes "C:\t\Docs\", and "C:\t\DocsX\a" is rejected.
				var basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				// The comparison ignores case. A path that resolves to the folder itself, without
				// a trailing part, does not match.
				return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception) { return false; }
		}

		#endregion

		#endregion
	}
}
