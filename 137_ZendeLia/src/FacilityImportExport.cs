/*
 * Moves one facility's data between the database and a zip archive that holds a single XML file.
 * ExportFacility reads the schema of the facility's own tables and of the shared tables. It writes
 * that schema inline under a FacilityExport root, adds an ExportInfo block carrying the database
 * version, streams each table's rows for this facility as Record elements, then zips the file.
 * ImportFacility checks the archive comment, creates a facility row and hands over to DoImport,
 * which extracts the XML, refuses other database versions and inserts records table by table.
 * Identity values change on insert, so dictionaries map old IDs to new ones, and this only works
 * because the export writes parent tables before the tables that reference them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Ionic.Zip;
using Resources = ZendeLia.SharedResources.Properties.Resources;

namespace ZendeLia
{
	/// <summary>
	/// Holds no state between calls: the export and the import each open their own connection, and
	/// DoImport works on the one it is given.
	/// </summary>
	public static class FacilityImportExport
	{
		/// <summary>
		/// Name templates for the per-facility tables, where {0} is the facility directory; for a
		/// directory F01 the first entry formats to F01_BioApp. The same twelve suffixes appear as
		/// the facility-table cases in both the export and the import.
		/// </summary>
		private static string[] _facilityTables = new string[]
		{
			"{0}_BioApp",
			"{0}_BioSite",
			"{0}_Chemical",
			"{0}_Data",
			"{0}_Formula",
			"{0}_Location",
			"{0}_Option",
			"{0}_PreInd2",
			"{0}_PreIndustry",
			"{0}_PreLimit",
			"{0}_Process",
			"{0}_Section"
		};

		/// <summary>
		/// Column names listed as identity fields; a trailing comment names the table that the
		/// entries just above it belong to.
		/// </summary>
		private static List<string> _identityFields = new List<string>
		{
			"ID",
			"DocID",
			"FormulaID",
			"AutoInc", // _Formula
			"ActionID",
			"ActionDocID",
			"JrnColsID", // _Journal
			"GroupID",
			"ReportID", // _Reports
			"LinkID",
			"ViewID", // _Screens
			"ViewPageID",
			"ContID",
			"NavDataID",
			"HotSpotID",
			"ContSizeID", // _ScreenContainers
			"DataViewID",
			"DVColumnID", // _ScreenDataViews
			"SchedID", // _Schedules
			"OpcDdeLinkID", // OpcDdeLinks
			"LogID" // SystemLog
		};

		/// <summary>
		/// Export the data from a facility to a suitable file type.
		/// </summary>
		/// <param name="FacName">The friendly name corresponding to the directory name of the facility.</param>
		/// <returns>True if the facility was exported successfully, otherwise false.</returns>
		public static bool ExportFacility(string FacName, string FileName, frmFacilityImportExport frm)
		{
			// Set to true only after the archive is saved, so every early exit or caught failure
			// reports false.
			bool retVal = false;

			// This one connection serves the schema reads and every data reader below; the Reports
			// branch opens extra short-lived connections for its large columns.
			using (Sql sql = new Sql())
			{
				// Without an open connection nothing is written and false is returned, after an
				// error message when ShowErrors is on.
				if (sql != null && sql.ConnectionOpen)
				{
					// frm may be null; every progress report is guarded so the export can run
					// without the form.
					if (frm != null)
						frm.ProgressCallback("Preparing to export facility...");

					// get the database directory for the facility
					string facDir = dataFacility.FacilityDir(FacName, sql);

					// Used only to build the XML schema; DoImport reads that schema back into a
					// DataSet with the same name.
					DataSet ds = new DataSet("FacilityExport");
					string tempDir = "";

					// find a random non-existent directory
					do
					{
						// GetRandomFileName returns an 8.3 name such as abcd1234.xyz; cutting the
						// path at its extension leaves a folder name like abcd1234, and new names
						// are drawn until no such directory exists.
						tempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
						tempDir = tempDir.Remove(tempDir.IndexOf(Path.GetExtension(tempDir)));
					} while (Directory.Exists(tempDir));

					// Holds ExportData.xml until it is zipped; the finally block of the zip step
					// deletes the folder and everything in it.
					Directory.CreateDirectory(tempDir);

					if (frm != null)
						frm.ProgressCallback("Creating BackupInfo table...");

					#region build backup info table

					// ExportInfo is in the DataSet only so its columns appear in the schema; its
					// values are written by hand after the schema, and the streaming loop skips
					// it.
					ds.Tables.Add("ExportInfo");
					ds.Tables["ExportInfo"].Columns.Add("FacilityName").MaxLength = 30;
					ds.Tables["ExportInfo"].Columns.Add("UserName").MaxLength = Int32.MaxValue;
					ds.Tables["ExportInfo"].Columns.Add("MachineName").MaxLength = Int32.MaxValue;
					ds.Tables["ExportInfo"].Columns.Add("Date").MaxLength = Int32.MaxValue;
					ds.Tables["ExportInfo"].Columns.Add("DbVersion").MaxLength = Int32.MaxValue;

					#endregion

					if (frm != null)
						frm.ProgressCallback("Constructing initial data set...");
					
					// create the initial data tables for Facility / Report tables

					#region export facility data

					string q = "SELECT FacName, Directory, Address1, Address2, Address3, City, State, Zip, Country, Type, BackupType, CalcType, CalcRange FROM Facility";

					// ReadDataTable loads every row of each table, but only the column set and
					// types matter here: WriteXmlSchema writes no rows, and the records are
					// streamed later by readers filtered to this facility.
					DataTable currentTable = sql.ReadDataTable(q);

					// These table names are what the export loop switches on and what the import
					// looks up. Facility tables drop the directory prefix, so a file can be loaded
					// under any new directory.
					currentTable.TableName = "Facility";
					ds.Tables.Add(currentTable);

					// Each per-facility table is read from facDir plus its suffix. The column list
					// chosen here decides what is exported, because the streaming loop writes only
					// the columns of dt.
					q = String.Format("SELECT Sort, Date, BioSiteName, BioSolid, Trips, Applied, AppliedType, AppliedBy, Remarks, UserValue1, UserValue2, UserValue3, UserValue4, MethodType FROM {0}_BioApp", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_BioApp";
					ds.Tables.Add(currentTable);

					q = String.Format("SELECT BioSiteName, Address, County, Latitude, Longitude, Distance, MapNumber, ApprovalNumber, ApprovalDate, SetAsideDuration, SetAsideDate, Texture, Slope, Restrictions, Remarks FROM {0}_BioSite", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_BioSite";
					ds.Tables.Add(currentTable);

					// Percent is double-quoted, here and in _Process, so it is read as a column
					// name.
					q = String.Format("SELECT Sort, ParName, \"Percent\", SpecGravity, Cost, UnitType, BioCarryover1, BioCarryover2, BioCarryover3, BioCarryover4 FROM {0}_Chemical", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_Chemical";
					ds.Tables.Add(currentTable);

					q = String.Format("SELECT Type, LocName, ParName, DateTime, Value FROM {0}_Data", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_Data";
					ds.Tables.Add(currentTable);

					q = String.Format("SELECT Sort, FormulaName, FormulaText, Parsed, Remark FROM {0}_Formula", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_Formula";
					ds.Tables.Add(currentTable);

					q = String.Format("SELECT Sort, LocName, InService, LocType, Description, Notes, Detail FROM {0}_Location", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_Location";
					ds.Tables.Add(currentTable);

					// LabData is part of the schema, but the export loop always writes it as an
					// empty element.
					q = String.Format("SELECT Sort, LTType, FOMType, HRType, Metric, Version, CalcForeign, DataLock, DataPermission, PctRemType, OPC_DDEDayEnd, LabData FROM {0}_Option", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_Option";
					ds.Tables.Add(currentTable);

					q = String.Format("SELECT Type, IndustryName, Text1, Text2, Double1 FROM {0}_PreInd2", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_PreInd2";
					ds.Tables.Add(currentTable);

					q = String.Format("SELECT Sort, IndustryName, FullName, Address, PermitNumber, PermitDate, PermitEffDate, PermitFee, Active, Type, Spill, Solvent, TOMP, Remarks, ProcessCont, ProcessBatch, WaterAccount, SewerAccount, Drainage, PrimaryContact, Contact1_Name, Contact1_Title, Contact1_Phone, Contact1_Address, Contact1_Email, Contact1_Fax, Contact1_Remark, Contact2_Name, Contact2_Title, Contact2_Phone, Contact2_Address, Contact2_Email, Contact2_Fax, Contact2_Remark, Contact3_Name, Contact3_Title, Contact3_Phone, Contact3_Address, Contact3_Email, Contact3_Fax, Contact3_Remark, Contact4_Name, Contact4_Title, Contact4_Phone, Contact4_Address, Contact4_Email, Contact4_Fax, Contact4_Remark FROM {0}_PreIndustry", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_PreIndustry";
					ds.Tables.Add(currentTable);

					q = String.Format("SELECT LimitType, LocName, ParName, EffectiveDate, Detail FROM {0}_PreLimit", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_PreLimit";
					ds.Tables.Add(currentTable);

					q = String.Format("SELECT Sort, ProcessName, ProcessType, EfFlow, \"Percent\", AccLocName1, AccLocName2, AccLocName3, AccLocName4, AccLocName5, AccLocName6, AccLab1, AccLab2, AccLab3, AccLab4, AccLab5, AccLab6, AccFlow1, AccFlow2, AccFlow3, AccFlow4, AccFlow5, AccFlow6 FROM {0}_Process", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_Process";
					ds.Tables.Add(currentTable);

					q = String.Format("SELECT Sort, ProcessName, SectionName, SectionType, FlowPercent, LocName1, LocName2, LocName3, LocName4, LocName5, Size1, Size1Metric, Size2, Size2Metric, Size3, Size3Metric, Summary FROM {0}_Section", facDir);

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "_Section";
					ds.Tables.Add(currentTable);

					// Shared tables are read whole here for their schema only; the export loop
					// narrows each one to this facility, either by FacDir or through joins.
					q = "SELECT ID, FacDir, ParName, Value, Type FROM BioAppLP";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "BioAppLP";
					ds.Tables.Add(currentTable);

					q = "SELECT FacDir, LocName, ParName, DataDateTime, UserName, NoteText FROM DataNotes";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "DataNotes";
					ds.Tables.Add(currentTable);

					q = "SELECT FacDir, DateLogged, Description, FileName, Type, UserName, Comment FROM LoggedDocs";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "LoggedDocs";
					ds.Tables.Add(currentTable);

					q = "SELECT FacDir, LocName, ParName, Description, Units, ParDecimal, Protected, Hourly, HourlyType, Formula, FormulaName, LowerLimit, UpperLimit, ApplicationEntry FROM LP";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "LP";
					ds.Tables.Add(currentTable);

					q = "SELECT FacDir, LogDateTime, UserName, Appended, NoteText FROM OperatorLog";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "OperatorLog";
					ds.Tables.Add(currentTable);

					// Parameter is double-quoted as an identifier here and in every later query on
					// it.
					q = "SELECT ParName, Description, Units, ParDecimal FROM \"Parameter\"";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "Parameter";
					ds.Tables.Add(currentTable);

					// The schema includes Properties and ReportSource, although the streaming
					// query leaves them out and fetches them one report at a time.
					q = "SELECT ReportID, FacDir, ReportName, Properties, ReportSource, Description, ReportType FROM Reports";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "Reports";
					ds.Tables.Add(currentTable);

					q = "SELECT GroupID, ParentGroupID, FacDir, GroupName, Description, ImageName, BGColor FROM ReportGroups";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "ReportGroups";
					ds.Tables.Add(currentTable);

					// ReportGroupLinks has no FacDir; its rows are picked later by the group IDs
					// collected while ReportGroups is exported.
					q = "SELECT GroupID, ReportID, SortOrder, Action FROM ReportGroupLinks";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "ReportGroupLinks";
					ds.Tables.Add(currentTable);

					// SamplingLoc rows keep their ID in the file, so the import can translate the
					// IDRef values of SamplingPar to the new IDs.
					q = "SELECT ID, FacDir, LocName, LocDate, COCNum, Employee, SampleType, SampleNum, SamplerNum, CollectMeth, LabCert, SampTime, Duration, Status, Comments, CollPhone, PwsIDNum, FacCode, SampPointID, SampLocType FROM SamplingLoc";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "SamplingLoc";
					ds.Tables.Add(currentTable);

					// SamplingPar, SamplingMPar and SamplingMulti carry IDRef columns and reach
					// the facility only through joins back to SamplingLoc.FacDir.
					q = "SELECT ID, IDRef, ParName, MethodNum, BottleNum, PreviousNum, Special, AnalCompDate, AnalystNumber, Comments, DataQuality, DataQualReas, DataQualReslt, AnalStartDate, AnalStartTime, AnalCompTime, RunNum, BasisCode, QACode, PriorityReview, QCDate, AnalyteCode, AnalyticalLab FROM SamplingPar";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "SamplingPar";
					ds.Tables.Add(currentTable);

					q = "SELECT ID, IDRef, Value, Type, Include, Comments FROM SamplingMPar";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "SamplingMPar";
					ds.Tables.Add(currentTable);

					q = "SELECT IDRef, Type FROM SamplingMulti";

					currentTable = sql.ReadDataTable(q);

					currentTable.TableName = "SamplingMulti";
					ds.Tables.Add(currentTable);

					#endregion

					if (ds.Tables.Count > 0)
					{
						if (frm != null)
							frm.ProgressCallback("Writing XML schema to file...");

						// The fixed name at the archive root is the name DoImport looks for after
						// extracting.
						string tempFileName = Path.Combine(tempDir, "ExportData.xml");

						// Writes an indented document with an XML declaration; the import's reader
						// ignores the whitespace this adds.
						var xmlWS = new XmlWriterSettings();
						xmlWS.OmitXmlDeclaration = false;
						xmlWS.Indent = true;

						// create our xml file by writing the schema of our initial data tables
						// we will follow this up with the actual data by performing buffered reads and writes
						using (StreamWriter writer = new StreamWriter(tempFileName, false))
						{
							using (XmlWriter xmlw = XmlWriter.Create(writer, xmlWS))
							{
								// The file is laid out as the FacilityExport root, the inline
								// xs:schema, the ExportInfo element, then one element per
								// non-empty table holding Record children whose child elements are
								// named after columns. DoImport's reader walks exactly this order.
								xmlw.WriteStartElement("FacilityExport");
								ds.WriteXmlSchema(xmlw);

								// Written right after the schema, so DoImport can skip the schema
								// element and land on ExportInfo.
								xmlw.WriteStartElement("ExportInfo");
								xmlw.WriteElementString("FacilityName", FacName);
								xmlw.WriteElementString("UserName", ZendeLiaLicense.UserName);
								xmlw.WriteElementString("MachineName", ZendeLiaLicense.MachineName);
								xmlw.WriteElementString("Date", DateTime.Now.ToString());
								// The import compares this value for an exact match with its own
								// RequiredDbVersion and refuses any other value.
								xmlw.WriteElementString("DbVersion", Resources.RequiredDbVersion.ToString());
								xmlw.WriteEndElement();

								// Collects the GroupID of each exported ReportGroups row as a
								// comma list, e.g. 3,7,9, for the ReportGroupLinks query. This
								// relies on ReportGroups coming before ReportGroupLinks in
								// ds.Tables.
								StringBuilder sbIDs = new StringBuilder(); // group IDs for the ReportGroupLinks table

								// Tables are visited in the order they were added above, and that
								// order becomes the element order in the file. The import resolves
								// parent IDs before children only because of it.
								foreach (DataTable dt in ds.Tables)
								{
									if (dt.TableName.Equals("ExportInfo"))
										continue;

									if (frm != null)
										frm.ProgressCallback(String.Format("Processing table '{0}'...", dt.TableName));

									// Each case streams rows with a reader instead of using the
									// DataTable contents, and writes the table element only when
									// rows exist. An empty table leaves no element, which the
									// import treats as nothing to load.
									switch (dt.TableName)
									{
										case "_BioApp":
										case "_Option":
										case "_BioSite":
										case "_Formula":
										case "_PreInd2":
										case "_Process":
										case "_Section":
										case "_Chemical":
										case "_Location":
										case "_PreLimit":
										case "_Data":
										case "_PreIndustry":
											// SELECT * is used, but only the columns of dt are
											// written, so columns outside the schema query are
											// left out of the file.
											using (var rdr = sql.ExecuteReader(String.Format("SELECT * FROM \"{0}{1}\"", facDir, dt.TableName)))
											{
												if (rdr != null && rdr.HasRows)
												{
													xmlw.WriteStartElement(dt.TableName);

													while (rdr.Read())
													{
														xmlw.WriteStartElement("Record");

														foreach (DataColumn dc in dt.Columns)
														{
															// The stored LabData value is never exported; an
															// empty element stands in for it.
															if (dt.TableName.Equals("_Option") && dc.ColumnName.Equals("LabData")) // this isn't used for ZendeLia5
															{
																xmlw.WriteElementString(dc.ColumnName, String.Empty);
															}
															else if (dc.DataType == typeof(byte[]))
															{
																// Binary columns are Base64-encoded and NULL becomes
																// an empty element. The import turns that back into
																// NULL, or drops the record when the column is not
																// nullable.
																xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName] is DBNull ? "" : Convert.ToBase64String((byte[])rdr[dc.ColumnName]));
															}
															else
															{
																// DBNull.ToString() yields an empty string, so NULL
																// and empty text look the same in the file.
																xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName].ToString());
															}
														}

														// Closes the Record; the enclosing table element is
														// closed only after the last row.
														xmlw.WriteEndElement();
													}

													xmlw.WriteEndElement();
												}
											}
											break;
										case "Facility":
											// Only this facility's row of the shared Facility
											// table is written, selected by its Directory.
											q = "SELECT * FROM \"Facility\" WHERE Directory = @facDir";

											using (var rdr = sql.ExecuteReader(q, new SqlParams("@facDir", facDir, SqlDbType.VarChar), System.Data.CommandBehavior.Default))
											{
												if (rdr != null && rdr.HasRows)
												{
													xmlw.WriteStartElement(dt.TableName);

													while (rdr.Read())
													{
														xmlw.WriteStartElement("Record");

														foreach (DataColumn dc in dt.Columns)
														{
															if (dc.DataType == typeof(byte[]))
															{
																xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName] is DBNull ? "" : Convert.ToBase64String((byte[])rdr[dc.ColumnName]));
															}
															else
															{
																xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName].ToString());
															}
														}

														xmlw.WriteEndElement();
													}

													xmlw.WriteEndElement();
												}
											}
											break;
										case "BioAppLP":
										case "DataNotes":
										case "ReportGroups":
										case "LoggedDocs":
										case "LP":
										case "OperatorLog":
										case "SamplingLoc":
											// These tables have a FacDir column and are filtered
											// by it; the table name comes from the fixed case
											// labels, not from user input.
											q = String.Format("SELECT * FROM \"{0}\" WHERE FacDir = @facDir", dt.TableName);

											using (var rdr = sql.ExecuteReader(q, new SqlParams("@facDir", facDir, SqlDbType.VarChar), System.Data.CommandBehavior.Default))
											{
												if (rdr != null && rdr.HasRows)
												{
													xmlw.WriteStartElement(dt.TableName);

													while (rdr.Read())
													{
														xmlw.WriteStartElement("Record");

														foreach (DataColumn dc in dt.Columns)
														{
															if (dc.DataType == typeof(byte[]))
															{
																xmlw.WriteElementString(dc.ColumnName, Convert.ToBase64String((byte[])rdr[dc.ColumnName]));
															}
															else
															{
																xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName].ToString());
															}
														}

														xmlw.WriteEndElement();

														// ReportGroups needs some special attention for parent relationships
														if (dt.TableName.Equals("ReportGroups"))
														{
															// Each ID is cast to int before it is appended, so
															// the later IN list holds only digits and commas;
															// groups 3 and 7 give 3,7.
															if (sbIDs.Length > 0)
																sbIDs.Append(",");

															sbIDs.Append((int)rdr["GroupID"]);
														}
													}

													xmlw.WriteEndElement();
												}
											}
											break;
										case "Reports":
											// Properties and ReportSource are left out of this
											// query; the column loop below fetches them separately
											// for each report.
											q = "SELECT ReportID, FacDir, ReportName, Description, ReportType FROM Reports WHERE FacDir = @facDir";

											using (var rdr = sql.ExecuteReader(q, new SqlParams("@facDir", facDir, SqlDbType.VarChar), System.Data.CommandBehavior.Default))
											{
												if (rdr != null && rdr.HasRows)
												{
													xmlw.WriteStartElement(dt.TableName);

													while (rdr.Read())
													{
														xmlw.WriteStartElement("Record");

														foreach (DataColumn dc in dt.Columns)
														{
															// Properties is read with its own query on a second
															// connection, because rdr is still open on sql.
															// Missing or empty bytes are written as an empty
															// element.
															if (StringEx.EqualsNoCase(dc.ColumnName, "Properties")) // Reports table change from small binary to varbinary(max)
															{
																using (Sql sqlRpt = new Sql(sql.ServerName, sql.DatabaseName, false))
																{
																	if (sqlRpt != null && sqlRpt.ConnectionOpen)
																	{
																		q = "SELECT Properties FROM Reports WHERE ReportID = @d0";
																		var bytesOrUrl = sqlRpt.ReadByteArray(q, new SqlParams("@d0", rdr["ReportID"], SqlDbType.Int));

																		if (bytesOrUrl != null && bytesOrUrl.Length > 0)
																			xmlw.WriteElementString("Properties", Convert.ToBase64String(bytesOrUrl));
																		else
																			xmlw.WriteElementString("Properties", "");
																	}
																}
															}
															else if (StringEx.EqualsNoCase(dc.ColumnName, "ReportSource"))
															{
																using (Sql sqlRpt = new Sql(sql.ServerName, sql.DatabaseName, false))
																{
																	if (sqlRpt != null && sqlRpt.ConnectionOpen)
																	{
																		q = "SELECT ReportSource FROM Reports WHERE ReportID = @d0";
																		// ReportSource is stored serialized.
																		// DeserializeObject returns an object, and only a
																		// string result is written; any other result becomes
																		// an empty element.
																		var bytesOrUrl = sqlRpt.DeserializeObject(q, new SqlParams("@d0", rdr["ReportID"], SqlDbType.Int));

																		if (bytesOrUrl is string)
																			xmlw.WriteElementString("ReportSource", bytesOrUrl.ToString());
																		else
																			xmlw.WriteElementString("ReportSource", "");
																	}
																}
															}
															else if (dc.DataType == typeof(byte[]))
															{
																xmlw.WriteElementString(dc.ColumnName, Convert.ToBase64String((byte[])rdr[dc.ColumnName]));
															}
															else
															{
																xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName].ToString());
															}
														}

														xmlw.WriteEndElement();
													}

													xmlw.WriteEndElement();
												}
											}
											break;
										case "ReportGroupLinks":
											// With no exported group there is nothing to link, and
											// the ReportGroupLinks element is left out.
											if (sbIDs.Length > 0)
											{
												// The IN list comes from sbIDs, which holds only
												// integers, e.g. WHERE GroupID IN (3,7).
												q = String.Format("SELECT * FROM ReportGroupLinks WHERE GroupID IN ({0})", sbIDs);

												using (var rdr = sql.ExecuteReader(q))
												{
													if (rdr != null && rdr.HasRows)
													{
														xmlw.WriteStartElement(dt.TableName);

														while (rdr.Read())
														{
															xmlw.WriteStartElement("Record");

															foreach (DataColumn dc in dt.Columns)
															{
																xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName].ToString());
															}

															xmlw.WriteEndElement();
														}

														xmlw.WriteEndElement();
													}
												}
											}
											break;
										case "Parameter":
											// Parameter has no FacDir, so only the parameters that
											// this facility's LP rows use are exported.
											q = "SELECT * FROM \"Parameter\" WHERE ParName IN (SELECT ParName FROM LP WHERE FacDir = @facDir)";

											using (var rdr = sql.ExecuteReader(q, new SqlParams("@facDir", facDir, SqlDbType.VarChar), System.Data.CommandBehavior.Default))
											{
												if (rdr != null && rdr.HasRows)
												{
													xmlw.WriteStartElement(dt.TableName);

													while (rdr.Read())
													{
														xmlw.WriteStartElement("Record");

														foreach (DataColumn dc in dt.Columns)
														{
															xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName].ToString());
														}

														xmlw.WriteEndElement();
													}

													xmlw.WriteEndElement();
												}
											}
											break;
										case "SamplingPar":
											// SamplingPar has no FacDir, so rows are chosen by
											// joining IDRef to this facility's SamplingLoc IDs.
											q = "SELECT t1.* FROM SamplingPar AS t1 INNER JOIN SamplingLoc AS t2 ON t2.ID = t1.IDRef WHERE t2.FacDir = @facDir";

											using (var rdr = sql.ExecuteReader(q, new SqlParams("@facDir", facDir, SqlDbType.VarChar), System.Data.CommandBehavior.Default))
											{
												if (rdr != null && rdr.HasRows)
												{
													xmlw.WriteStartElement(dt.TableName);

													while (rdr.Read())
													{
														xmlw.WriteStartElement("Record");

														foreach (DataColumn dc in dt.Columns)
														{
															xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName].ToString());
														}

														xmlw.WriteEndElement();
													}

													xmlw.WriteEndElement();
												}
											}
											break;
										case "SamplingMPar":
											// SamplingMPar reaches the facility through two joins:
											// its IDRef points at SamplingPar.ID, whose IDRef
											// points at SamplingLoc.ID.
											q = "SELECT t1.* FROM SamplingMPar AS t1 INNER JOIN SamplingPar AS t2 ON t2.ID = t1.IDRef INNER JOIN SamplingLoc AS t3 ON t3.ID = t2.IDRef WHERE t3.FacDir = @facDir";

											using (var rdr = sql.ExecuteReader(q, new SqlParams("@facDir", facDir, SqlDbType.VarChar), System.Data.CommandBehavior.Default))
											{
												if (rdr != null && rdr.HasRows)
												{
													xmlw.WriteStartElement(dt.TableName);

													while (rdr.Read())
													{
														xmlw.WriteStartElement("Record");

														foreach (DataColumn dc in dt.Columns)
														{
															xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName].ToString());
														}

														xmlw.WriteEndElement();
													}

													xmlw.WriteEndElement();
												}
											}
											break;
										case "SamplingMulti":
											// SamplingMulti uses the same two-step join as
											// SamplingMPar.
											q = "SELECT t1.* FROM SamplingMulti AS t1 INNER JOIN SamplingPar AS t2 ON t2.ID = t1.IDRef INNER JOIN SamplingLoc AS t3 ON t3.ID = t2.IDRef WHERE t3.FacDir = @facDir";

											using (var rdr = sql.ExecuteReader(q, new SqlParams("@facDir", facDir, SqlDbType.VarChar), System.Data.CommandBehavior.Default))
											{
												if (rdr != null && rdr.HasRows)
												{
													xmlw.WriteStartElement(dt.TableName);

													while (rdr.Read())
													{
														xmlw.WriteStartElement("Record");

														foreach (DataColumn dc in dt.Columns)
														{
															xmlw.WriteElementString(dc.ColumnName, rdr[dc.ColumnName].ToString());
														}

														xmlw.WriteEndElement();
													}

													xmlw.WriteEndElement();
												}
											}
											break;
									}

								}

								// finish off the file
								xmlw.WriteEndElement();
							}
						}

						if (frm != null)
							frm.ProgressCallback("Zipping XML file...");

						#region zip schema

						try
						{
							// The archive comment set below is the marker that ImportFacility
							// checks before importing.
							using (ZipFile zf = new ZipFile())
							{
								if (frm != null)
									frm.ProgressCallback(Resources.frmFacilityImportExport_AddToArchive);

								zf.Comment = "ZendeLia Facility Export";
								zf.AlternateEncodingUsage = ZipOption.Default;

								// add the zipping file
								zf.AddFile(tempFileName, "");

								// write our archive
								zf.Save(FileName);

								// Reached only when Save does not throw.
								retVal = true;
							}
						}
						catch (Exception ex)
						{
							// When ShowErrors is off, the exception is swallowed and retVal stays
							// false; the finally block still removes the temp folder.
							if (sql.ShowErrors)
							{
								ErrorHandler.Show("Failed to finalize the facility export", "Export Failed", ex);
								return false;
							}
						}
						finally
						{
							// cleanup
							if (Directory.Exists(tempDir))
								Directory.Delete(tempDir, true);
						}

						#endregion
					}
				}
				else if (sql.ShowErrors)
					ZendeLiaMessageBox.Show("Unable to connect to database to perform backup.", "Backup Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return retVal;
		}

		/// <summary>
		/// Validates the archive, creates a facility row named FacName and runs DoImport against
		/// it, returning true only when DoImport does. A failed or throwing import removes that
		/// facility row again. Any exception outside DoImport is swallowed, so the caller just sees
		/// false.
		/// </summary>
		public static bool ImportFacility(string FacName, string FileName, frmFacilityImportExport frm)
		{
			if (frm != null)
				frm.ProgressCallback(Resources.frmFacilityImportExport_BeginImport.GetResourceString());

            #region validate file

            try
			{
				// ZipFile.Read throws for a missing or non-zip file, and the catch below reports
				// that as the wrong file type.
				using (ZipFile zf = ZipFile.Read(FileName))
				{
					// A missing or different archive comment prompts the user; the import stops
					// here only when the message box returns something other than OK.
					if (String.IsNullOrEmpty(zf.Comment) || !zf.Comment.Equals("ZendeLia Facility Export"))
					{
						if (ZendeLiaMessageBox.Show(Resources.msg_WrongFileType_Export,
							Resources.msg_Continue, MessageBoxButtons.OK, MessageBoxIcon.Information) != DialogResult.OK)
						{
							return false;
						}
					}
				}
			}
			catch
			{
				ZendeLiaMessageBox.Show(Resources.msg_WrongFileType_Export, Resources.err_Continue, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// The form can cancel between validation and the start of the import.
			if (frm != null && frm.UserCanceled)
				return false;

			#endregion

			bool retVal = false;
			// Records whether AddItem created the facility, so the cleanup deletes only a row that
			// this call made.
			bool added = false;

			try
			{
				var dbFac = new dataFacility(null);

				using (Sql sql = new Sql())
				{
					// Returning inside the using block disposes the connection; no facility row
					// exists yet at this point.
					if (sql == null || !sql.ConnectionOpen)
						return false;
					else if (dbFac.AddItem(FacName))
					{
						added = true;

						try
						{
							// DoImport resolves the directory through FacilityDir(FacName), so it
							// works on the row that AddItem just created. A false AddItem skips
							// the import, and nothing is deleted.
							retVal = DoImport(sql, frm, FacName, FileName);
						}
						catch (Exception ex)
						{
							// Exceptions from DoImport are shown here and leave retVal false,
							// which triggers the delete below.
							ErrorHandler.Show("Failed to import the facility", "Import Failed", ex);
						}
					}
				}

				// The facility row created by AddItem is removed when the import reports failure
				// or throws.
				if (added && !retVal)
					dbFac.DeleteItem(FacName, FacName);
			}
			catch
			{
				// don't do anything...
			}
			
			// Resets the cursor on every path that gets past validation, including the swallowed
			// failures.
			Cursor.Current = Cursors.Default;

			return retVal;
		}
		
		/// <summary>
		/// Restores an exported facility into the directory already registered for FacName. It
		/// extracts the archive to a temp folder, loads the inline schema, checks DbVersion, then
		/// reads the XML forward once and inserts each table's records as they appear. Children
		/// whose parent was not mapped to a new ID are dropped. It returns false for a missing
		/// file, missing XML, an empty schema, missing ExportInfo or a version mismatch; other
		/// exceptions reach the caller after the temp folder is removed.
		/// </summary>
		static bool DoImport(Sql sql, frmFacilityImportExport frm, string FacName, string FileName)
		{
			if (sql == null || !sql.ConnectionOpen || !File.Exists(FileName))
				return false;

			// Resolved once; every insert and every DELETE on a facility table uses this
			// directory, never the one recorded in the file.
			string facDir = dataFacility.FacilityDir(FacName, sql);

			using (ZipFile zf = new ZipFile(FileName))
			{
				#region extract zip to temp folder

				// Uses the same random-name scheme as the export: the 8.3 random name loses its
				// extension and is redrawn until the path is free.
				string tempDir = "";

				// find a random non-existent directory
				do
				{
					tempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
					tempDir = tempDir.Remove(tempDir.IndexOf(Path.GetExtension(tempDir)));
				} while (Directory.Exists(tempDir));

				foreach (ZipEntry ze in zf.Entries)
				{
					try
					{
						// Each entry's path is resolved against the temp folder, and an entry that
						// would land outside it, such as one named ..\x.xml, is not extracted.
						string entryPath = Path.GetFullPath(Path.Combine(tempDir, ze.FileName));

						if (!entryPath.StartsWith(Path.GetFullPath(tempDir) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
							continue;

						ze.Extract(tempDir, ExtractExistingFileAction.OverwriteSilently);
					}
					catch (Exception ex)
					{
						// A failed entry is logged and the remaining entries are still tried; a
						// missing ExportData.xml is caught just below.
						ErrorHandler.WriteError(String.Format("Error extracting import file '{0}' in DoImport(): {1}", FileName, ex));
					}
				}

				#endregion

				try
				{
					// The export stores the XML at the archive root under this fixed name.
					string fileName = Path.Combine(tempDir, "ExportData.xml");

					if (!File.Exists(fileName))
						return false;

					DataSet ds = new DataSet("FacilityExport");
					// ReadXmlSchema picks up the inline schema at the head of the file and creates
					// the tables with their column types and AllowDBNull settings, which the
					// facility-table inserts rely on.
					ds.ReadXmlSchema(fileName);

					if (ds.Tables.Count == 0)
						return false;

					#region check database version

					// Comments and whitespace from the indented export are dropped, so each Read
					// lands on an element or an end tag.
					var readerSettings = new XmlReaderSettings();
					readerSettings.IgnoreComments = true;
					readerSettings.IgnoreWhitespace = true;

					// Stays 0.0 when DbVersion is missing or unparsable, and the version check
					// then fails.
					var dbVersion = 0.0;

					using (var reader = new StreamReader(fileName))
					{
						using (XmlReader xmlr = XmlReader.Create(reader, readerSettings))
						{
							xmlr.MoveToContent();

							// Read steps from the root to the xs:schema element, and Skip jumps
							// past the whole schema, which in an export file leaves the reader on
							// ExportInfo.
							xmlr.Read(); // move to first child element of the doc root

							xmlr.Skip();

							// ReadToFollowing is the fallback when something other than ExportInfo
							// follows the schema; without any ExportInfo the file is refused.
							if (xmlr.LocalName == "ExportInfo" || xmlr.ReadToFollowing("ExportInfo"))
							{
								// XNode.ReadFrom consumes the whole ExportInfo element, and the
								// reader ends up after it.
								XElement exportInfo = (XNode.ReadFrom(xmlr) as XElement);

								if (exportInfo.HasElements)
								{
									var ele = exportInfo.Element("DbVersion");

									if (ele != null && !String.IsNullOrEmpty(ele.Value))
										Double.TryParse(ele.Value, out dbVersion);
								}
							}
							else
							{
								return false;
							}
						}
					}

					// Removing ExportInfo from the DataSet makes the import loop pass over that
					// element, since only table names still in ds are processed.
					ds.Tables.Remove("ExportInfo");

					#endregion

					// Only an exact match imports anything; any other value, including the 0.0 of
					// a file without DbVersion, leads to the mismatch message.
					if (dbVersion == Resources.RequiredDbVersion)
					{
						#region import data

						// A second, fresh reader walks the file from the start, because the first
						// one stopped just after ExportInfo.
						using (var reader = new StreamReader(fileName))
						{
							using (XmlReader xmlr = XmlReader.Create(reader, readerSettings))
							{
								xmlr.MoveToContent();

								// After Read the reader sits on the schema element. The loop's
								// first Skip passes the schema, and the second passes ExportInfo.
								xmlr.Read();

								// for DataNotes import
								string locName = null;
								// for BioAppLP import: each application's old Sort to the new one chosen for it
								var IDConverterBioApp = new Dictionary<string, int>();

								#region iterate xml

								// These maps are filled while parent tables are read and consulted
								// by later child tables, so they depend on parents preceding
								// children in the file.
								var IDConverter = new Dictionary<int, int>(); // sampling loc id refs
								var IDConverterPar = new Dictionary<int, int>(); // sampling par id refs
								var IDConverterRept = new Dictionary<int, int>(); // report id refs
								var IDConverterRepg = new Dictionary<int, int>(); // reportgroup id refs
								var groupParents = new Dictionary<int, int>(); // new group id to old parent id

								do
								{
									// Skip moves past the current node and its subtree: the
									// schema, ExportInfo, or an unknown table element. After a
									// finished table the reader sits on its end tag, and Skip just
									// steps to the next node.
									xmlr.Skip();

									if (xmlr.EOF)
										break;

									if (!xmlr.IsStartElement())
										continue;

									string currentTable = xmlr.LocalName;

									// Elements whose names are not in the schema are passed over
									// whole.
									if (!ds.Tables.Contains(currentTable))
										continue;

									if (frm != null)
									{
										if (currentTable.StartsWith("_")) // if we come across a facility data table, provide new updates for our directory
											frm.ProgressCallback(String.Format("Processing {0}{1}...", facDir, currentTable));
										else
											frm.ProgressCallback(String.Format("Processing {0}...", currentTable));
									}

									// Each facility table is emptied before its records go in, so
									// rows the new facility already holds are replaced, not
									// merged. Shared tables get no delete and are only appended
									// to.
									if (currentTable.StartsWith("_"))
										sql.Execute(String.Format("DELETE FROM \"{0}{1}\"", facDir, currentTable.Replace("\"", "\"\"")));

									// Steps from the table's start tag to its first Record.
									xmlr.Read();

									while (true)
									{
										// The inner loop ends at this table's end tag. ReadFrom
										// below advances past each Record, so every Record is read
										// once.
										if (xmlr.NodeType == XmlNodeType.EndElement && xmlr.LocalName.Equals(currentTable))
										{
											break;
										}
										else
										{
											if (xmlr.IsStartElement())
											{
												if (xmlr.LocalName.Equals("Record"))
												{
													// ReadFrom consumes the Record and moves the reader
													// to the next sibling or to the table's end tag.
													XElement rec = (XNode.ReadFrom(xmlr) as XElement);

													// An empty Record carries no values and is passed
													// over.
													if (rec.HasElements)
													{
														// Each case builds its own parameterized insert. A
														// continue inside a case skips only this record,
														// because it applies to the surrounding while loop.
														switch (currentTable)
														{
															case "_BioApp":
															case "_Option":
															case "_BioSite":
															case "_Formula":
															case "_PreInd2":
															case "_Process":
															case "_Section":
															case "_Chemical":
															case "_Location":
															case "_PreLimit":
															case "_Data":
															case "_PreIndustry":
																#region facility data tables

																// The insert is built from the schema rather than
																// fixed columns: each column becomes a quoted column
																// name and a positional parameter, @d0, @d1 and so
																// on.
																DataTable table = ds.Tables[currentTable];
																var sbColumns = new StringBuilder();
																var sbValues = new StringBuilder();
																int paramIndex = 0;
																var insertParams = new SqlParams();
																bool skipRecord = false;

																foreach (DataColumn col in table.Columns)
																{
																	// Columns whose names start with reserved, in any
																	// letter case, are left out of both lists.
																	if (col.ColumnName.StartsWith("reserved", StringComparison.OrdinalIgnoreCase))
																		continue;

																	if (sbColumns.Length > 0)
																		sbColumns.Append(", ");

																	// Embedded double quotes are doubled, so the name
																	// stays one quoted identifier.
																	sbColumns.Append("\"" + col.ColumnName.Replace("\"", "\"\"") + "\"");

																	var colEle = rec.Element(col.ColumnName);
																	// XML parsing turns CRLF line endings into LF, so LF
																	// is turned back into CRLF here; a missing element
																	// counts as empty.
																	string colValue = colEle == null ? "" : colEle.Value.Replace("\n", "\r\n");
																	string pName = "@d" + (paramIndex++).ToString();

																	// Sort is never copied: each record gets the current
																	// maximum plus 2 in the target table. With the table
																	// just emptied, the first record gets 2, the next 4,
																	// then 6.
																	if (col.ColumnName.Equals("Sort"))
																	{
																		int nextSortValue = sql.ReadInt(String.Format("SELECT COALESCE(MAX(\"Sort\"),0)+2 FROM \"{0}{1}\"", facDir, currentTable));
																		insertParams.Add(pName, nextSortValue, SqlDbType.SmallInt);
																		// BioAppLP rows find their application by its new Sort.
																		if (currentTable.Equals("_BioApp"))
																			IDConverterBioApp[colValue] = nextSortValue;
																	}
																	else
																	{
																		// The column's .NET type from the schema picks the
																		// SqlDbType. For most types an empty value becomes
																		// NULL when the column allows it, and drops the
																		// whole record when it does not.
																		switch (col.DataType.Name)
																		{
																			case "Boolean":
																				// With the Pervasive provider, booleans are bound as
																				// SmallInt: empty gives 0, the exact text True gives
																				// 1 and any other text gives 0. Other providers bind
																				// Bit and use false, not a skip, for an empty
																				// non-nullable column.
																				if (userVars.providerType == DBProviderType.Pervasive)
																				{
																					if (String.IsNullOrEmpty(colValue))
																						insertParams.Add(pName, (short)0, SqlDbType.SmallInt);
																					else
																						insertParams.Add(pName, Boolean.TrueString.Equals(colValue) ? 1 : 0, SqlDbType.SmallInt);
																				}
																				else if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.Bit);
																					else
																						insertParams.Add(pName, false, SqlDbType.Bit);
																				}
																				else
																					insertParams.Add(pName, colValue, SqlDbType.Bit);
																				break;
																			case "Char":
																			case "String":
																				// Empty text counts as missing, so a non-nullable
																				// text column holding empty text drops the record.
																				if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.VarChar);
																					else
																						skipRecord = true;
																				}
																				else
																					insertParams.Add(pName, colValue, SqlDbType.VarChar);
																				break;
																			case "DateTime":
																				DateTime dateValue;

																				// An unparsable date also drops the record rather
																				// than storing a default.
																				if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.DateTime2);
																					else
																						skipRecord = true;
																				}
																				else if (DateTime.TryParse(colValue, out dateValue))
																					insertParams.Add(pName, dateValue, SqlDbType.DateTime2);
																				else
																					skipRecord = true;
																				break;
																			case "Decimal":
																				if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.Decimal);
																					else
																						skipRecord = true;
																				}
																				else
																					insertParams.Add(pName, colValue, SqlDbType.Decimal);
																				break;
																			// Non-empty doubles are converted through TypedData
																			// before binding. The integer and decimal cases bind
																			// the text and leave the conversion to the provider.
																			case "Double":
																				if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.Float);
																					else
																						skipRecord = true;
																				}
																				else
																					insertParams.Add(pName, new TypedData(colValue).Value, SqlDbType.Float);
																				break;
																			case "Int16":
																				if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.SmallInt);
																					else
																						skipRecord = true;
																				}
																				else
																					insertParams.Add(pName, colValue, SqlDbType.SmallInt);
																				break;
																			case "Int32":
																				if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.Int);
																					else
																						skipRecord = true;
																				}
																				else
																					insertParams.Add(pName, colValue, SqlDbType.Int);
																				break;
																			case "Int64":
																				if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.BigInt);
																					else
																						skipRecord = true;
																				}
																				else
																					insertParams.Add(pName, colValue, SqlDbType.BigInt);
																				break;
																			case "Byte":
																			case "SByte":
																				if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.TinyInt);
																					else
																						skipRecord = true;
																				}
																				else
																					insertParams.Add(pName, colValue, SqlDbType.TinyInt);
																				break;
																			case "Byte[]":
																				// Binary values come back from Base64; text that is
																				// not Base64 throws FormatException, which leaves
																				// DoImport.
																				if (String.IsNullOrEmpty(colValue))
																				{
																					if (col.AllowDBNull)
																						insertParams.Add(pName, DBNull.Value, SqlDbType.VarBinary);
																					else
																						skipRecord = true;
																				}
																				else
																					insertParams.Add(pName, Convert.FromBase64String(colValue), SqlDbType.VarBinary);
																				break;
																			// Any other type binds the text with no explicit
																			// SqlDbType.
																			default:
																				insertParams.Add(pName, colValue);
																				break;
																		}
																	}

																	// Stops at the first missing required value, and the
																	// remaining columns are not processed.
																	if (skipRecord)
																		break;

																	if (sbValues.Length > 0)
																		sbValues.Append(", ");

																	sbValues.Append(pName);
																}

																// a required value was missing, so leave this record out
																if (skipRecord)
																	continue;

																// table.TableName is the suffix, e.g. _Data, so with
																// directory F01 the target table is "F01_Data".
																string insertQuery = String.Format("INSERT INTO \"{0}{1}\" ({2}) VALUES ({3})", facDir, table.TableName, sbColumns, sbValues);

																sql.Execute(insertQuery, insertParams);

																#endregion
																break;
															case "Facility":
																#region Facility Table

																// The Facility row already exists from AddItem, so
																// the exported values update it by Directory instead
																// of inserting; the FacName and Directory stored in
																// the file are not used.
																string address1 = null;
																string address2 = null;
																string address3 = null;
																string city = null;
																string state = null;
																string zip = null;
																string country = null;
																short facType = 0;
																short calcRange = 0;
																byte[] backupType = null;
																byte[] calcType = null;

																var facEle = rec.Element("Address1");
																address1 = facEle == null ? null : facEle.Value.Replace("\n", "\r\n");

																facEle = rec.Element("Address2");
																address2 = facEle == null ? null : facEle.Value.Replace("\n", "\r\n");

																facEle = rec.Element("Address3");
																address3 = facEle == null ? null : facEle.Value.Replace("\n", "\r\n");

																facEle = rec.Element("City");
																city = facEle == null ? null : facEle.Value;

																facEle = rec.Element("State");
																state = facEle == null ? null : facEle.Value;

																facEle = rec.Element("Zip");
																zip = facEle == null ? null : facEle.Value;

																facEle = rec.Element("Country");
																country = facEle == null ? null : facEle.Value;

																// An unparsable Type or CalcRange leaves 0, because
																// TryParse sets its out value to 0 on failure.
																facEle = rec.Element("Type");

																if (facEle != null)
																	Int16.TryParse(facEle.Value, out facType);

																facEle = rec.Element("BackupType");

																// BackupType and CalcType were exported as Base64;
																// an empty element leaves null.
																if (facEle != null && !String.IsNullOrEmpty(facEle.Value))
																	backupType = Convert.FromBase64String(facEle.Value);

																facEle = rec.Element("CalcType");

																if (facEle != null && !String.IsNullOrEmpty(facEle.Value))
																	calcType = Convert.FromBase64String(facEle.Value);

																facEle = rec.Element("CalcRange");

																if (facEle != null)
																	Int16.TryParse(facEle.Value, out calcRange);

																var spFac = new SqlParams(
																	new ZendeLiaSqlParam("@address1", address1, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@address2", address2, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@address3", address3, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@city", city, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@state", state, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@zip", zip, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@country", country, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@type", facType, SqlDbType.SmallInt),
																	new ZendeLiaSqlParam("@backupType", backupType, SqlDbType.VarBinary),
																	new ZendeLiaSqlParam("@calcType", calcType, SqlDbType.VarBinary),
																	new ZendeLiaSqlParam("@calcRange", calcRange, SqlDbType.SmallInt),
																	new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar)
																	);

																string facQuery = "UPDATE \"Facility\" SET Address1 = @address1, Address2 = @address2, Address3 = @address3, City = @city, State = @state, Zip = @zip, Country = @country, Type = @type, BackupType = @backupType, CalcType = @calcType, CalcRange = @calcRange WHERE Directory = @facDir";

																sql.Execute(facQuery, spFac);

																#endregion
																break;
															case "Parameter":
																#region Parameter Table

																// sortOrder carries the ParDecimal value and is
																// bound below as @parDecimal.
																short sortOrder = 0;
																string paramName = null;
																string description = null;
																string units = null;

																var ele = rec.Element("ParName");

																if (ele != null)
																	paramName = ele.Value;

																ele = rec.Element("Description");
																description = ele == null ? null : ele.Value;

																ele = rec.Element("Units");
																units = ele == null ? null : ele.Value;

																ele = rec.Element("ParDecimal");

																if (ele != null)
																	Int16.TryParse(ele.Value, out sortOrder);

																// Parameter is shared by all facilities: a ParName
																// that already exists is kept as it is, and the
																// file's row is skipped.
																string q = "SELECT COUNT(*) FROM \"Parameter\" WHERE ParName = @parName";
																var sp = new SqlParams("@parName", paramName, SqlDbType.VarChar);

																if (sql.ReadInt(q, sp) != 0)
																	continue;

																// New parameters are appended after the current
																// highest Sort.
																var nextSort = sql.ReadInt("SELECT MAX(\"Sort\")+1 FROM \"Parameter\"");

																q = "INSERT INTO \"Parameter\" (\"Sort\", ParName, Description, Units, ParDecimal) VALUES (@sort, @parName, @description, @units, @parDecimal)";

																// sp already holds @parName from the existence check
																// and is reused for the insert.
																sp.Add("@sort", nextSort, SqlDbType.SmallInt);
																sp.Add("@description", description, SqlDbType.VarChar);
																sp.Add("@units", units, SqlDbType.VarChar);
																sp.Add("@parDecimal", sortOrder, SqlDbType.SmallInt);

																sql.Execute(q, sp);

																#endregion
																break;
															case "LP":
																#region LP Table

																// LP rows are inserted under this facility's FacDir.
																// Each element is read by name and parsed, with 0,
																// 0.0 or false left when it is missing or
																// unparsable.
																var locName2 = String.Empty;
																var paramName2 = String.Empty;
																var description2 = String.Empty;
																var units2 = String.Empty;
																var formulaName = String.Empty;
																int parDecimal = 0;
																int appEntry = 0;
																short hourlyType = 0;
																double lowerLimit = 0.0;
																double upperLimit = 0.0;
																bool blProt = false;
																bool blHourly = false;
																bool blFormula = false;

																ele = rec.Element("LocName");
																locName2 = ele == null ? null : ele.Value;

																ele = rec.Element("ParName");
																paramName2 = ele == null ? null : ele.Value;

																ele = rec.Element("Description");
																description2 = ele == null ? null : ele.Value;

																ele = rec.Element("Units");
																units2 = ele == null ? null : ele.Value;

																ele = rec.Element("FormulaName");
																formulaName = ele == null ? null : ele.Value;

																ele = rec.Element("ParDecimal");

																if (ele != null)
																	Int32.TryParse(ele.Value, out parDecimal);

																ele = rec.Element("ApplicationEntry");

																if (ele != null)
																	Int32.TryParse(ele.Value, out appEntry);

																ele = rec.Element("HourlyType");

																if (ele != null)
																	Int16.TryParse(ele.Value, out hourlyType);

																ele = rec.Element("LowerLimit");

																if (ele != null)
																{
																	// A limit whose text equals the string form of
																	// TypedData.Blank's value takes that value directly
																	// instead of going through Double.TryParse.
																	if (ele.Value.Equals(TypedData.Blank.Value.ToString()))
																		lowerLimit = TypedData.Blank.Value;
																	else
																		Double.TryParse(ele.Value, out lowerLimit);
																}

																ele = rec.Element("UpperLimit");

																if (ele != null)
																{
																	if (ele.Value.Equals(TypedData.Blank.Value.ToString()))
																		upperLimit = TypedData.Blank.Value;
																	else
																		Double.TryParse(ele.Value, out upperLimit);
																}

																ele = rec.Element("Protected");

																if (ele != null)
																	Boolean.TryParse(ele.Value, out blProt);

																ele = rec.Element("Hourly");

																if (ele != null)
																	Boolean.TryParse(ele.Value, out blHourly);

																ele = rec.Element("Formula");

																if (ele != null)
																	Boolean.TryParse(ele.Value, out blFormula);

																q = "INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal, Protected, Hourly, HourlyType, Formula, FormulaName, LowerLimit, UpperLimit, ApplicationEntry) VALUES (@facDir, @locName, @parName, @description, @units, @parDecimal, @protected, @hourly, @hourlyType, @formula, @formulaName, @lowerLimit, @upperLimit, @appEntry)";

																var sp1 = new SqlParams(
																	new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@locName", locName2, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@parName", paramName2, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@description", description2, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@units", units2, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@parDecimal", parDecimal, SqlDbType.Int),
																	new ZendeLiaSqlParam("@protected", blProt, SqlDbType.Bit),
																	new ZendeLiaSqlParam("@hourly", blHourly, SqlDbType.Bit),
																	new ZendeLiaSqlParam("@hourlyType", hourlyType, SqlDbType.SmallInt),
																	new ZendeLiaSqlParam("@formula", blFormula, SqlDbType.Bit),
																	new ZendeLiaSqlParam("@formulaName", formulaName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@lowerLimit", lowerLimit, SqlDbType.Float),
																	new ZendeLiaSqlParam("@upperLimit", upperLimit, SqlDbType.Float),
																	new ZendeLiaSqlParam("@appEntry", appEntry, SqlDbType.Int)
																	);

																sql.Execute(q, sp1);

																#endregion
																break;
															case "SamplingLoc":
																#region SamplingLoc Table

																#region declarations

																// Inserts the location under this facility, then
																// reads the new identity with GlobalVars.IdentitySQL
																// and records the old-to-new ID pair for
																// SamplingPar.
																string locName3 = null;
																int locDate = 0;
																string cocNum = null;
																string employee = null;
																string sampleType = null;
																string sampleNum = null;
																string samplerNum = null;
																string collectMeth = null;
																string labCert = null;
																int sampTime = 0;
																int duration = 0;
																string status = null;
																string comments = null;
																string collPhone = null;
																string pwsIDNum = null;
																string facCode = null;
																string sampPointID = null;
																string sampLocType = null;

																#endregion

																#region vars

																ele = rec.Element("LocName");
																locName3 = ele == null ? null : ele.Value;

																ele = rec.Element("LocDate");

																if (ele != null)
																	Int32.TryParse(ele.Value, out locDate);

																ele = rec.Element("COCNum");
																cocNum = ele == null ? null : ele.Value;

																ele = rec.Element("Employee");
																employee = ele == null ? null : ele.Value;

																ele = rec.Element("SampleType");
																sampleType = ele == null ? null : ele.Value;

																ele = rec.Element("SampleNum");
																sampleNum = ele == null ? null : ele.Value;

																ele = rec.Element("SamplerNum");
																samplerNum = ele == null ? null : ele.Value;

																ele = rec.Element("CollectMeth");
																collectMeth = ele == null ? null : ele.Value;

																ele = rec.Element("LabCert");
																labCert = ele == null ? null : ele.Value;

																ele = rec.Element("SampTime");

																if (ele != null)
																	Int32.TryParse(ele.Value, out sampTime);

																ele = rec.Element("Duration");

																if (ele != null)
																	Int32.TryParse(ele.Value, out duration);

																ele = rec.Element("Status");
																status = ele == null ? null : ele.Value;

																ele = rec.Element("Comments");
																comments = ele == null ? null : ele.Value.Replace("\n", Environment.NewLine);

																ele = rec.Element("CollPhone");
																collPhone = ele == null ? null : ele.Value;

																ele = rec.Element("PwsIDNum");
																pwsIDNum = ele == null ? null : ele.Value;

																ele = rec.Element("FacCode");
																facCode = ele == null ? null : ele.Value;

																ele = rec.Element("SampPointID");
																sampPointID = ele == null ? null : ele.Value;

																ele = rec.Element("SampLocType");
																sampLocType = ele == null ? null : ele.Value;

																#endregion

																#region query

																q = "INSERT INTO SamplingLoc (FacDir, LocName, LocDate, COCNum, Employee, SampleType, SampleNum, SamplerNum, CollectMeth, LabCert, SampTime, Duration, Status, Comments, CollPhone, PwsIDNum, FacCode, SampPointID, SampLocType) " +
																	"VALUES (@facDir, @locName, @locDate, @cocNum, @employee, @sampleType, @sampleNum, @samplerNum, @collectMeth, @labCert, @sampTime, @duration, @status, @comments, @collPhone, @pwsIDNum, @facCode, @sampPointID, @sampLocType)";

																var sp2 = new SqlParams(
																	new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@locName", locName3, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@locDate", locDate, SqlDbType.Int),
																	new ZendeLiaSqlParam("@cocNum", cocNum, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@employee", employee, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@sampleType", sampleType, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@sampleNum", sampleNum, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@samplerNum", samplerNum, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@collectMeth", collectMeth, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@labCert", labCert, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@sampTime", sampTime, SqlDbType.Int),
																	new ZendeLiaSqlParam("@duration", duration, SqlDbType.Int),
																	new ZendeLiaSqlParam("@status", status, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@comments", comments, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@collPhone", collPhone, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@pwsIDNum", pwsIDNum, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@facCode", facCode, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@sampPointID", sampPointID, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@sampLocType", sampLocType, SqlDbType.VarChar)
																	);

																// A failed insert, a non-positive new ID or an
																// unreadable old ID leaves the location out of
																// IDConverter, so its SamplingPar rows are dropped
																// later.
																if (!sql.Execute(q, sp2))
																	continue;

																var newID = sql.ReadInt(GlobalVars.IdentitySQL);

																if (newID <= 0)
																	continue;

																ele = rec.Element("ID");

																var oldID = 0;

																if (ele == null || !Int32.TryParse(ele.Value, out oldID))
																	continue;

																// Dictionary.Add throws if the file holds the same
																// old ID twice, and that exception ends the import.
																IDConverter.Add(oldID, newID);

																#endregion

																#endregion
																break;
															case "SamplingPar":
																#region SamplingPar Table
																// IDRef is the old SamplingLoc ID; a row whose
																// location was not mapped is dropped.
																var IDRef = 0;

																ele = rec.Element("IDRef");

																if (ele != null)
																	Int32.TryParse(ele.Value, out IDRef);

																if (!IDConverter.ContainsKey(IDRef))
																	continue;

																#region declarations

																string parName = null;
																string methodNum = null;
																string bottleNum = null;
																string prevNum = null;
																string special = null;
																int analCompDate = 0;
																string analystNum = null;
																string comments2 = null;
																string dataQuality = null;
																string dataQualReas = null;
																string dataQualReslt = null;
																int analStartDate = 0;
																int analStartTime = 0;
																int analCompTime = 0;
																string runNum = null;
																string basisCode = null;
																string qaCode = null;
																string priorityRev = null;
																int qcDate = 0;
																string analCode = null;
																string anlLab = null;

																#endregion

																#region vars

																ele = rec.Element("ParName");
																parName = ele == null ? null : ele.Value;

																ele = rec.Element("MethodNum");
																methodNum = ele == null ? null : ele.Value;

																ele = rec.Element("BottleNum");
																bottleNum = ele == null ? null : ele.Value;

																ele = rec.Element("PreviousNum");
																prevNum = ele == null ? null : ele.Value;

																ele = rec.Element("Special");
																special = ele == null ? null : ele.Value;

																ele = rec.Element("AnalCompDate");

																if (ele != null)
																	Int32.TryParse(ele.Value, out analCompDate);

																ele = rec.Element("AnalystNumber");
																analystNum = ele == null ? null : ele.Value;

																ele = rec.Element("Comments");
																comments2 = ele == null ? null : ele.Value.Replace("\n", Environment.NewLine);

																ele = rec.Element("DataQuality");
																dataQuality = ele == null ? null : ele.Value;

																ele = rec.Element("DataQualReas");
																dataQualReas = ele == null ? null : ele.Value;

																ele = rec.Element("DataQualReslt");
																dataQualReslt = ele == null ? null : ele.Value;

																ele = rec.Element("AnalStartDate");

																if (ele != null)
																	Int32.TryParse(ele.Value, out analStartDate);

																ele = rec.Element("AnalStartTime");

																if (ele != null)
																	Int32.TryParse(ele.Value, out analStartTime);

																ele = rec.Element("AnalCompTime");

																if (ele != null)
																	Int32.TryParse(ele.Value, out analCompTime);

																ele = rec.Element("RunNum");
																runNum = ele == null ? null : ele.Value;

																ele = rec.Element("BasisCode");
																basisCode = ele == null ? null : ele.Value;

																ele = rec.Element("QACode");
																qaCode = ele == null ? null : ele.Value;

																ele = rec.Element("PriorityReview");
																priorityRev = ele == null ? null : ele.Value;

																ele = rec.Element("QCDate");

																if (ele != null)
																	Int32.TryParse(ele.Value, out qcDate);

																ele = rec.Element("AnalyteCode");
																analCode = ele == null ? null : ele.Value;

																ele = rec.Element("AnalyticalLab");
																anlLab = ele == null ? null : ele.Value;

																#endregion

																#region query

																q = "INSERT INTO SamplingPar (IDRef, ParName, MethodNum, BottleNum, PreviousNum, Special, AnalCompDate, AnalystNumber, Comments, DataQuality, DataQualReas, DataQualReslt, AnalStartDate, AnalStartTime, AnalCompTime, RunNum, BasisCode, QACode, PriorityReview, QCDate, AnalyteCode, AnalyticalLab) " +
																	"VALUES (@idRef, @parName, @methodNum, @bottleNum, @previousNum, @special, @analCompDate, @analystNumber, @comments, @dataQuality, @dataQualReas, @dataQualReslt, @analStartDate, @analStartTime, @analCompTime, @runNum, @basisCode, @qaCode, @priorityReview, @qcDate, @analyteCode, @analyticalLab)";

																// IDRef is rewritten to the location's new ID.
																var sp3 = new SqlParams(
																	new ZendeLiaSqlParam("@idRef", IDConverter[IDRef], SqlDbType.Int),
																	new ZendeLiaSqlParam("@parName", parName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@methodNum", methodNum, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@bottleNum", bottleNum, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@previousNum", prevNum, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@special", special, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@analCompDate", analCompDate, SqlDbType.Int),
																	new ZendeLiaSqlParam("@analystNumber", analystNum, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@comments", comments2, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@dataQuality", dataQuality, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@dataQualReas", dataQualReas, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@dataQualReslt", dataQualReslt, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@analStartDate", analStartDate, SqlDbType.Int),
																	new ZendeLiaSqlParam("@analStartTime", analStartTime, SqlDbType.Int),
																	new ZendeLiaSqlParam("@analCompTime", analCompTime, SqlDbType.Int),
																	new ZendeLiaSqlParam("@runNum", runNum, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@basisCode", basisCode, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@qaCode", qaCode, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@priorityReview", priorityRev, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@qcDate", qcDate, SqlDbType.Int),
																	new ZendeLiaSqlParam("@analyteCode", analCode, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@analyticalLab", anlLab, SqlDbType.VarChar)
																	);

																if (!sql.Execute(q, sp3))
																	continue;

																// newID and oldID are the variables declared in the
																// SamplingLoc case; switch sections share one scope,
																// so they are reused here.
																newID = sql.ReadInt(GlobalVars.IdentitySQL);

																if (newID <= 0)
																	continue;

																ele = rec.Element("ID");
																oldID = 0;

																if (ele == null || !Int32.TryParse(ele.Value, out oldID))
																	continue;

																// Maps old SamplingPar IDs to new ones for
																// SamplingMPar and SamplingMulti.
																IDConverterPar.Add(oldID, newID);

																#endregion

																#endregion
																break;
															case "SamplingMPar":
																#region SamplingMPar Table
																var IDRef2 = 0;

																ele = rec.Element("IDRef");

																if (ele != null)
																	Int32.TryParse(ele.Value, out IDRef2);

																// Only rows whose SamplingPar was imported by this
																// run are kept.
																if (!IDConverterPar.ContainsKey(IDRef2))
																	continue;

																string comments3 = null;
																int mparType = 0;
																var mparValue = 0.0;
																var blInclude = false;

																ele = rec.Element("Value");

																if (ele != null)
																	Double.TryParse(ele.Value, out mparValue);

																ele = rec.Element("Type");

																if (ele != null)
																	Int32.TryParse(ele.Value, out mparType);

																ele = rec.Element("Include");

																if (ele != null)
																	Boolean.TryParse(ele.Value, out blInclude);

																ele = rec.Element("Comments");
																comments3 = ele == null ? null : ele.Value.Replace("\n", Environment.NewLine);

																q = "INSERT INTO SamplingMPar (IDRef, Value, Type, Include, Comments) VALUES (@idRef, @value, @type, @include, @comments)";

																var sp4 = new SqlParams(
																	new ZendeLiaSqlParam("@idRef", IDConverterPar[IDRef2], SqlDbType.Int),
																	new ZendeLiaSqlParam("@value", mparValue, SqlDbType.Float),
																	new ZendeLiaSqlParam("@type", mparType, SqlDbType.Int),
																	new ZendeLiaSqlParam("@include", blInclude, SqlDbType.Bit),
																	new ZendeLiaSqlParam("@comments", comments3, SqlDbType.VarChar)
																	);

																sql.Execute(q, sp4);

																#endregion
																break;
															case "SamplingMulti":
																#region SamplingMulti Table
																var IDRef3 = 0;

																ele = rec.Element("IDRef");

																if (ele != null)
																	Int32.TryParse(ele.Value, out IDRef3);

																// SamplingMulti rows also hang off SamplingPar and
																// are dropped when their IDRef has no mapping.
																if (!IDConverterPar.ContainsKey(IDRef3))
																	continue;

																int multiType = 0;

																ele = rec.Element("Type");

																if (ele != null)
																	Int32.TryParse(ele.Value, out multiType);

																var sp12 = new SqlParams(
																	new ZendeLiaSqlParam("@idRef", IDConverterPar[IDRef3], SqlDbType.Int),
																	new ZendeLiaSqlParam("@type", multiType, SqlDbType.Int)
																	);

																sql.Execute("INSERT INTO SamplingMulti (IDRef, Type) VALUES (@idRef, @type)", sp12);

																#endregion
																break;
															case "LoggedDocs":
																#region LoggedDocs Table
																// The document path has the old facility directory
																// replaced by the new one. For example, FacDir F01
																// and FileName docs\F01\a.pdf give docs\F07\a.pdf
																// when the new directory is F07.
																string fileName2 = "";
																string fileName3 = "";

																ele = rec.Element("FacDir");
																fileName3 = ele.Value;

																ele = rec.Element("FileName");
																fileName2 = ele.Value;

																// Records without a FacDir or a FileName are
																// dropped.
																if (String.IsNullOrEmpty(fileName3)) continue;
																if (String.IsNullOrEmpty(fileName2)) continue;

																string fileName4 = fileName2.Replace(fileName3, facDir);

																string dateLogged = null;
																string docDescrip = null;
																string userName = null;
																string logComment = null;
																int docType = 0;

																ele = rec.Element("DateLogged");
																dateLogged = ele == null ? null : ele.Value;

																ele = rec.Element("Description");
																docDescrip = ele == null ? null : ele.Value;

																ele = rec.Element("Type");

																if (ele != null)
																	Int32.TryParse(ele.Value, out docType);

																ele = rec.Element("UserName");
																userName = ele == null ? null : ele.Value;

																ele = rec.Element("Comment");
																logComment = ele == null ? null : ele.Value.Replace("\n", Environment.NewLine);

																q = "INSERT INTO LoggedDocs (FacDir, DateLogged, Description, FileName, Type, UserName, Comment) VALUES (@facDir, @dateLogged, @description, @fileName, @type, @userName, @comment)";

																var sp5 = new SqlParams(
																	new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@dateLogged", dateLogged, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@description", docDescrip, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@fileName", fileName4, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@type", docType, SqlDbType.Int),
																	new ZendeLiaSqlParam("@userName", userName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@comment", logComment, SqlDbType.VarChar)
																	);

																sql.Execute(q, sp5);

																#endregion
																break;
															case "BioAppLP":
																#region BioAppLP Table

																// A value whose application was not imported is
																// dropped.
																ele = rec.Element("ID");

																if (ele == null || !IDConverterBioApp.ContainsKey(ele.Value))
																	continue;

																double bioValue = 0.0;
																short bioType = 0;
																// bioId is the new Sort given to the application in
																// _BioApp, found by the old Sort text. For example,
																// old Sort 6 imported as 2 turns ID 6 into 2.
																var bioId = IDConverterBioApp[ele.Value];

																ele = rec.Element("ParName");
																// parName was declared in the SamplingPar case and
																// is reused here through the shared switch scope.
																parName = ele == null ? null : ele.Value;

																ele = rec.Element("Value");

																if (ele != null)
																	Double.TryParse(ele.Value, out bioValue);

																ele = rec.Element("Type");

																if (ele != null)
																	Int16.TryParse(ele.Value, out bioType);

																q = "INSERT INTO BioAppLP (ID, FacDir, ParName, Value, Type) VALUES (@id, @facDir, @parName, @value, @type)";

																var spBio = new SqlParams(
																	new ZendeLiaSqlParam("@id", bioId, SqlDbType.Int),
																	new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@parName", parName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@value", bioValue, SqlDbType.Float),
																	new ZendeLiaSqlParam("@type", bioType, SqlDbType.SmallInt)
																	);

																sql.Execute(q, spBio);

																#endregion
																break;
															case "DataNotes":
																#region DataNotes Table

																// These variables share the switch's scope with
																// earlier cases, so they are reset rather than
																// declared; locName is the one held outside the
																// loop.
																parName = null;
																locName = null;
																string dataDateTime = null;
																comments = null;
																userName = null;

																ele = rec.Element("LocName");
																locName = ele == null ? null : ele.Value;

																ele = rec.Element("ParName");
																parName = ele == null ? null : ele.Value;

																ele = rec.Element("DataDateTime");
																dataDateTime = ele == null ? null : ele.Value;

																ele = rec.Element("UserName");
																userName = ele == null ? null : ele.Value;

																ele = rec.Element("NoteText");
																// NoteText is stored as read, with the LF line
																// endings of the XML, unlike the Comments fields
																// above.
																comments = ele == null ? null : ele.Value;

																q = "INSERT INTO DataNotes (FacDir, LocName, ParName, DataDateTime, UserName, NoteText) VALUES (@facDir, @locName, @parName, @dataDateTime, @userName, @noteText)";

																var sp6 = new SqlParams(
																	new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@locName", locName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@parName", parName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@dataDateTime", dataDateTime, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@userName", userName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@noteText", comments, SqlDbType.VarChar)
																	);

																sql.Execute(q, sp6);

																#endregion
																break;
															case "OperatorLog":
																#region OperatorLog Table

																string logDateTime = null;
																// Reuses userName and comments from earlier cases,
																// reset so that no value carries over from a
																// previous record.
																userName = null;
																comments = null;
																bool blAppend = false;

																ele = rec.Element("LogDateTime");
																logDateTime = ele == null ? null : ele.Value;

																ele = rec.Element("UserName");
																userName = ele == null ? null : ele.Value;

																ele = rec.Element("Appended");

																if (ele != null)
																	Boolean.TryParse(ele.Value, out blAppend);

																ele = rec.Element("NoteText");
																comments = ele == null ? null : ele.Value;

																q = "INSERT INTO OperatorLog (FacDir, LogDateTime, UserName, Appended, NoteText) VALUES (@facDir, @logDateTime, @userName, @appended, @noteText)";

																var sp7 = new SqlParams(
																	new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@logDateTime", logDateTime, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@userName", userName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@appended", blAppend, SqlDbType.Bit),
																	new ZendeLiaSqlParam("@noteText", comments, SqlDbType.VarChar)
																	);

																sql.Execute(q, sp7);

																#endregion
																break;
															case "Reports":
																#region Reports Table

																string reportName = null;
																// Properties arrives as Base64 and becomes bytes.
																// ReportSource is the text written from the
																// deserialized object, and it is bound as VarBinary
																// with the extra flag set.
																byte[] bytesOrUrl = null;
																string reportSource = null;
																string reportDesc = null;
																string reportType = null;

																ele = rec.Element("ReportName");
																reportName = ele == null ? null : ele.Value;

																ele = rec.Element("Properties");

																if (ele != null && !String.IsNullOrEmpty(ele.Value))
																	bytesOrUrl = Convert.FromBase64String(ele.Value);

																ele = rec.Element("ReportSource");
																reportSource = ele == null ? null : ele.Value;

																ele = rec.Element("Description");
																reportDesc = ele == null ? null : ele.Value;

																ele = rec.Element("ReportType");
																reportType = ele == null ? null : ele.Value;

																q = "INSERT INTO Reports (FacDir, ReportName, Properties, ReportSource, Description, ReportType) VALUES (@facDir, @reportName, @properties, @reportSource, @description, @reportType)";

																var sp8 = new SqlParams(
																	new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@reportName", reportName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@properties", bytesOrUrl, SqlDbType.VarBinary),
																	new ZendeLiaSqlParam("@reportSource", reportSource, SqlDbType.VarBinary, true),
																	new ZendeLiaSqlParam("@description", reportDesc, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@reportType", reportType, SqlDbType.VarChar)
																	);

																// Maps the old ReportID to the new one for
																// ReportGroupLinks; a failed insert leaves the
																// report unmapped.
																if (!sql.Execute(q, sp8))
																	continue;

																newID = sql.ReadInt(GlobalVars.IdentitySQL);

																if (newID <= 0)
																	continue;

																ele = rec.Element("ReportID");
																var repID = 0;

																if (ele == null || !Int32.TryParse(ele.Value, out repID))
																	continue;

																IDConverterRept.Add(repID, newID);

																#endregion
																break;
															case "ReportGroups":
																#region ReportGroups Table

																string groupName = null;
																string groupDesc = null;
																string imageName = null;
																string bgColor = null;

																ele = rec.Element("ParentGroupID");

																// Stays 0 when ParentGroupID is missing or
																// unparsable.
																var pGroupID = 0;

																if (ele != null)
																	Int32.TryParse(ele.Value, out pGroupID);

																ele = rec.Element("GroupName");
																groupName = ele == null ? null : ele.Value;

																ele = rec.Element("Description");
																groupDesc = ele == null ? null : ele.Value;

																ele = rec.Element("ImageName");
																imageName = ele == null ? null : ele.Value;

																ele = rec.Element("BGColor");
																bgColor = ele == null ? null : ele.Value;

																// ParentGroupID is stored as the old parent's ID for
																// now; the pass after the loop rewrites it once
																// every group has its new ID.
																q = "INSERT INTO ReportGroups (ParentGroupID, FacDir, GroupName, Description, ImageName, BGColor) VALUES (@parentGroupID, @facDir, @groupName, @description, @imageName, @bgColor)";

																var sp9 = new SqlParams(
																	new ZendeLiaSqlParam("@parentGroupID", pGroupID, SqlDbType.Int),
																	new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@groupName", groupName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@description", groupDesc, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@imageName", imageName, SqlDbType.VarChar),
																	new ZendeLiaSqlParam("@bgColor", bgColor, SqlDbType.VarChar)
																	);

																if (!sql.Execute(q, sp9))
																	continue;

																newID = sql.ReadInt(GlobalVars.IdentitySQL);

																if (newID <= 0)
																	continue;

																ele = rec.Element("GroupID");
																var repGroupID = 0;

																if (ele == null || !Int32.TryParse(ele.Value, out repGroupID))
																	continue;

																// The new group ID is also added to the list of
																// groups created by this import.
																IDConverterRepg.Add(repGroupID, newID);
																groupParents.Add(newID, pGroupID);

																#endregion
																break;
															case "ReportGroupLinks":
																#region ReportGroupLinks Table

																// Both IDs are old values from the file and are
																// translated through the report and group maps
																// before the insert.
																var groupID = 0;
																var reportID = 0;
																var sortOrder2 = 0;
																var action = 0;

																ele = rec.Element("GroupID");

																if (ele != null)
																	Int32.TryParse(ele.Value, out groupID);

																ele = rec.Element("ReportID");

																if (ele != null)
																	Int32.TryParse(ele.Value, out reportID);

																// don't execute unless we have valid data
																if (groupID > 0 && reportID > 0)
																{
																	ele = rec.Element("SortOrder");

																	if (ele != null)
																		Int32.TryParse(ele.Value, out sortOrder2);

																	ele = rec.Element("Action");

																	if (ele != null)
																		Int32.TryParse(ele.Value, out action);

																	q = "INSERT INTO ReportGroupLinks (GroupID, ReportID, SortOrder, Action) VALUES (@groupID, @reportID, @sortOrder, @action)";

																	// Both lookups use the indexer, so the pair must
																	// already have been mapped by the Reports and
																	// ReportGroups cases above.
																	var sp10 = new SqlParams(
																		new ZendeLiaSqlParam("@groupID", IDConverterRepg[groupID], SqlDbType.Int),
																		new ZendeLiaSqlParam("@reportID", IDConverterRept[reportID], SqlDbType.Int),
																		new ZendeLiaSqlParam("@sortOrder", sortOrder2, SqlDbType.Int),
																		new ZendeLiaSqlParam("@action", action, SqlDbType.Int)
																		);

																	sql.Execute(q, sp10);
																}
																#endregion
																break;
														}
													}
												}
											}
										}
									}
								} while (!xmlr.EOF);

								// update our parent groupids
								foreach (KeyValuePair<int, int> kvp in groupParents)
								{
									// Runs once all groups are inserted, because a child group can
									// come before its parent in the file. Each group created by
									// this import is updated by its own GroupID. For example, if
									// old group 5 became 42, every new group whose old parent was
									// 5 now points at 42, and other facilities' groups keep their
									// parent 5.
									int newParentID;

									// A group whose old parent was not imported, such as parent 0,
									// keeps the value stored at insert.
									if (!IDConverterRepg.TryGetValue(kvp.Value, out newParentID))
										continue;

									string q = "UPDATE ReportGroups SET ParentGroupID = @newID WHERE GroupID = @groupID";

									var sp11 = new SqlParams(
										new ZendeLiaSqlParam("@newID", newParentID, SqlDbType.Int),
										new ZendeLiaSqlParam("@groupID", kvp.Key, SqlDbType.Int)
										);

									sql.Execute(q, sp11);
								}

								#endregion
							}
						}

						#endregion
					}
					else
					{
						// After a version mismatch nothing is imported and the method returns
						// false.
						string msg = String.Format("The selected backup file is database version {0:G}, and\n" +
						    "the required version is {1:G}.  Backup files must be of the required version\n" +
						    "in order to be successfully restored.", dbVersion, Resources.RequiredDbVersion);
						// The finally block below still deletes the temp folder after this return.
						ZendeLiaMessageBox.Show(msg, "Incorrect Database Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}
				finally
				{
					// Cleanup errors are only logged, so they do not replace the method's result
					// or its exception.
					try
					{
						if (Directory.Exists(tempDir))
							Directory.Delete(tempDir, true);
					}
					catch (Exception exInner)
					{
						ErrorHandler.WriteError("Failed to clean up temporary storage for XML Facility Import:\n" + exInner);
					}
				}
			}

			try
			{
				// Writes the audit records for the new facility once the data is in. A failure
				// here is only logged, and the import still reports true.
				dataAudit.AddToAuditTrail(sql, FacName);
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError("Failed to write initial audit records from XML Facility Import:\n" + ex);
			}
			
			// Reached whenever no exception escapes and the versions match.
			return true;
		}
	}
}
