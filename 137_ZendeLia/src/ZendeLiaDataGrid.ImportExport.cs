/*
 * Moves DataView contents between the grid and files: it exports an XML eDV document, a
 * single-sheet Excel workbook or delimited text, and it imports delimited text or an .xls sheet.
 * Exports read captions and values from _dvColumns, skipping entry 0, and take rows from the
 * grid's Rows or, in inverted orientation, its Cols, with RowAttributes stored in UserData.
 * Imports map file fields onto grid rows and columns and check CellEditAllowed for each cell. Each
 * allowed value is written to the database through dataData.UpdateItem on one Sql connection, and
 * RefreshDataView then reloads the grid. eDV export and both imports run inside ZendeLiaProgress
 * dialogs and stop early once progress.Continue turns false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using C1.Win.C1FlexGrid;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ZendeLia
{
	public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged
	{
		#region Accessor functions

		/// <summary>
		/// Builds an XML document with a Properties block and one Column element per data column,
		/// then saves it to FileName. Nothing happens when FileName is empty or when _dvColumns has
		/// only one entry, because the count must exceed one.
		/// </summary>
		public void ExportAsEDV(string FileName, DateTime StartDate, DateTime EndDate, bool AsTemplate)
		{
			if (!string.IsNullOrEmpty(FileName) && _dvColumns.Count > 1)
			{
				if (_dvType != DataViewType.Daily)
				{
					ZendeLiaMessageBox.Show(FindForm(), "Only Daily style DataViews can be exported to eDV format.", "Cannot Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// The bar maximum is the column count, and each exported column adds one step; a
				// cancel breaks both loops and also skips the save below.
				ZendeLiaProgress.ShowDialog(this.FindForm(), null, progress =>
				{
					DateTime startDate = StartDate;
					DateTime endDate = EndDate;

					progress.Status = "Exporting data to eDV document...";
					progress.MaxBarSize = _dvColumns.Count;

					var xmldoc = new XmlDocument();

					var dec = xmldoc.CreateXmlDeclaration("1.0", null, null);
					xmldoc.AppendChild(dec);

					var root = xmldoc.CreateElement("EDVDocument");
					// ExportDate uses the local clock in the current culture's default format,
					// unlike StartDate and EndDate, which go through DateTimeEx.ToYYYYMMDDHHMM.
					root.SetAttribute("ExportDate", DateTime.Now.ToString());
					root.SetAttribute("ExportedBy", ZendeLiaLicense.UserName);
					root.SetAttribute("Workstation", ZendeLiaLicense.MachineName);

					var props = xmldoc.CreateElement("Properties");
					var eDVProp = xmldoc.CreateElement("DataViewName");
					eDVProp.InnerText = _dvName;
					props.AppendChild(eDVProp);
					eDVProp = xmldoc.CreateElement("ProviderType");
					eDVProp.InnerText = ((int)userVars.providerType).ToString();
					props.AppendChild(eDVProp);
					eDVProp = xmldoc.CreateElement("Server");
					// The standardized server name is used when it is not empty; "localhost" is
					// swapped for this machine's name, and an empty result falls back to the raw
					// userVars.serverName.
					string eDVServerName = Sql.StandardizedServerName(userVars.serverName);
					if (eDVServerName.Equals("localhost", StringComparison.OrdinalIgnoreCase))
						eDVServerName = ZendeLiaLicense.MachineName;
					if (string.IsNullOrEmpty(eDVServerName))
						eDVServerName = userVars.serverName;
					eDVProp.InnerText = eDVServerName;
					props.AppendChild(eDVProp);
					eDVProp = xmldoc.CreateElement("DbName");
					eDVProp.InnerText = userVars.dbName;
					props.AppendChild(eDVProp);
					eDVProp = xmldoc.CreateElement("FacDir");
					eDVProp.InnerText = _facDir;
					props.AppendChild(eDVProp);
					eDVProp = xmldoc.CreateElement("FacName");
					eDVProp.InnerText = dataFacility.FacilityName(_facDir, null);
					props.AppendChild(eDVProp);
					eDVProp = xmldoc.CreateElement("Email");
					eDVProp.InnerText = userVars.eDVEmailAddress;
					props.AppendChild(eDVProp);
					eDVProp = xmldoc.CreateElement("StartDate");
					eDVProp.InnerText = DateTimeEx.ToYYYYMMDDHHMM(startDate);
					props.AppendChild(eDVProp);
					eDVProp = xmldoc.CreateElement("EndDate");
					eDVProp.InnerText = DateTimeEx.ToYYYYMMDDHHMM(endDate);
					props.AppendChild(eDVProp);
					eDVProp = xmldoc.CreateElement("Inverted");
					// Flags in this document are written as "1" or "0" rather than as true or
					// false.
					eDVProp.InnerText = _orientation == GridOrientation.Inverted ? "1" : "0";
					props.AppendChild(eDVProp);
					root.AppendChild(props);

					var columns = xmldoc.CreateElement("Columns");
					foreach (DVColumn col in _dvColumns)
					{
						if (!progress.Continue)
							break;
						// The entry with Index 0 is the date column and is left out of the Columns
						// list.
						if (col.Index == 0)
							continue;

						var column = xmldoc.CreateElement("Column");
						eDVProp = xmldoc.CreateElement("Facility");
						eDVProp.InnerText = col.FacName;
						column.AppendChild(eDVProp);
						eDVProp = xmldoc.CreateElement("Location");
						eDVProp.InnerText = col.LocName;
						column.AppendChild(eDVProp);
						eDVProp = xmldoc.CreateElement("Parameter");
						eDVProp.InnerText = col.ParName;
						column.AppendChild(eDVProp);
						eDVProp = xmldoc.CreateElement("Caption");
						eDVProp.InnerText = col.Caption;
						column.AppendChild(eDVProp);
						eDVProp = xmldoc.CreateElement("Decimal");
						eDVProp.InnerText = col.Decimal.ToString();
						column.AppendChild(eDVProp);
						eDVProp = xmldoc.CreateElement("Hourly");
						eDVProp.InnerText = col.IsHourly ? "1" : "0";
						column.AppendChild(eDVProp);
						eDVProp = xmldoc.CreateElement("Protected");
						eDVProp.InnerText = col.IsProtectedLP ? "1" : "0";
						column.AppendChild(eDVProp);
						eDVProp = xmldoc.CreateElement("Formula");
						eDVProp.InnerText = col.CalcFormula ? "1" : "0";
						column.AppendChild(eDVProp);
						eDVProp = xmldoc.CreateElement("Fecal");
						// Fecal is "1" only when this column's parameter name appears in
						// userVars.FecalParNames.
						eDVProp.InnerText = userVars.FecalParNames.Contains(col.ParName) ? "1" : "0";
						column.AppendChild(eDVProp);
						eDVProp = xmldoc.CreateElement("LocationType");
						eDVProp.InnerText = col.LocType.ToString();
						column.AppendChild(eDVProp);

						var data = xmldoc.CreateElement("Data");
						// With AsTemplate the Data element stays empty, so the file keeps the
						// view's layout but carries no values.
						if (!AsTemplate)
						{
							foreach (TypedData item in col.DataArray)
							{
								if (!progress.Continue)
									break;

								eDVProp = xmldoc.CreateElement("Value");
								eDVProp.SetAttribute("DateTime", DateTimeEx.ToYYYYMMDDHHMM(item.Source.DateTime));
								// Each value is keyed by its source timestamp; a timestamp with no
								// entry in NotesArray gets an empty Note attribute, not a missing
								// one.
								eDVProp.SetAttribute("Note", col.NotesArray.ContainsKey(item.Source.DateTime) ? col.NotesArray[item.Source.DateTime] : "");
								eDVProp.InnerText = item.ToString();
								data.AppendChild(eDVProp);
							}
						}
						column.AppendChild(data);
						columns.AppendChild(column);
						progress.Increment();
					}
					root.AppendChild(columns);

					xmldoc.AppendChild(root);

					// A failed save is logged and shown to the user but not rethrown, so the
					// caller gets no signal that the save failed.
					if (progress.Continue)
					{
						try
						{
							xmldoc.Save(FileName);
						}
						catch (Exception ex)
						{
							ErrorHandler.WriteError(string.Format("Failed to save eDV XML document: {0}", ex.Message));
							ErrorHandler.Show("Failed to save eDV XML document.", "Save Failed", ex);
						}
					}
				});
			}
		}

		/// <summary>
		/// Writes a workbook with one sheet named SheetName: a header row of captions followed by
		/// one row per grid data row. It runs without a progress dialog or try block, so any
		/// exception from the SDK reaches the caller.
		/// </summary>
		public void ExportAsExcel(string FileName, string SheetName)
		{
			SpreadsheetDocument xslDoc = SpreadsheetDocument.Create(FileName, SpreadsheetDocumentType.Workbook);
			WorkbookPart workbookpart = xslDoc.AddWorkbookPart();
			workbookpart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
			WorksheetPart worksheetPart = workbookpart.AddNewPart<WorksheetPart>();
			SheetData sheetData = new SheetData();
			worksheetPart.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet(sheetData);

			Sheets sheets = xslDoc.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());
			// The relationship id from GetIdOfPart links this sheet entry to the worksheet part
			// created above; without it the sheet would have no content.
			Sheet sheet = new Sheet() { Id = xslDoc.WorkbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = SheetName };
			sheets.Append(sheet);

			DocumentFormat.OpenXml.Spreadsheet.Row headerRow = new DocumentFormat.OpenXml.Spreadsheet.Row();
			// Captions start at column 1, so the date column has no header cell, and the data
			// cells below also start at column 1.
			for (int ch = 1; ch < _dvColumns.Count; ch++)
			{
				Cell hdrCell = new Cell();
				hdrCell.DataType = CellValues.String;
				hdrCell.CellValue = new CellValue(_dvColumns[ch].Caption);
				headerRow.Append(hdrCell);
			}
			sheetData.AppendChild(headerRow);

			// Grid row r reads DataArray element r - 1; with one fixed row, the first data row
			// reads element 0. Rows stop just before LastDataEntryCell.RowNumber.
			int r = Rows.Fixed;
			while (r < LastDataEntryCell.RowNumber)
			{
				DocumentFormat.OpenXml.Spreadsheet.Row row = new DocumentFormat.OpenXml.Spreadsheet.Row();
				for (int c = 1; c < _dvColumns.Count; c++)
				{
					Cell cell = new Cell();
					// Every cell is typed as a number, with its text taken from ToStringFull.
					cell.DataType = CellValues.Number;
					cell.CellValue = new CellValue(_dvColumns[c].DataArray[r - 1].ToStringFull());
					row.Append(cell);
				}
				sheetData.Append(row);
				r++;
			}

			// Saving the workbook part and closing the package flush the parts into the file;
			// without Close the file on disk may be incomplete.
			workbookpart.Workbook.Save();
			xslDoc.Close();
		}

		/// <summary>
		/// Exports the entire dataview to a delimited or fixed width text file
		/// </summary>
		/// <param name="FileName">Name of file to write to disk</param>
		/// <param name="TextColumnHeaders">User wants column headers written</param>
		/// <param name="DataInQuotes">User wants data values wrapped in quotes</param>
		/// <param name="NonDataInQuotes">User wants non-data values wrapped in quotes</param>
		/// <param name="TextSummaries">User wants summaries exported as well</param>
		/// <param name="CommaDelimited">User wants data delimited - false implies fixed width output</param>
		/// <returns>Text of file as it has been/will be written</returns>
		public string ExportAsText(string FileName, bool TextColumnHeaders, bool DataInQuotes, bool NonDataInQuotes, bool LTGTWithSymbol, bool TextSummaries, bool CommaDelimited)
		{
			// When CommaDelimited is false, fields are separated by tabs.
			string delimiter = CommaDelimited ? "," : "\t";
			var outputText = new System.Text.StringBuilder();
			if (TextColumnHeaders)
			{
				// The header line's first field is the view's date range, "start-end", in
				// _dateFormat, which stands above the date column.
				outputText.Append(StringEx.ToDateTime(StartDate).ToString(_dateFormat));
				outputText.Append("-");
				outputText.Append(StringEx.ToDateTime(EndDate).ToString(_dateFormat));
				for (int col = 1; col < _dvColumns.Count; col++)
				{
					outputText.Append(delimiter);
					// Each kind of line break in a caption becomes "|", so a multi-line caption
					// stays on the single header line.
					var caption = _dvColumns[col].Caption.Replace("\r\n", "|").Replace('\r', '|').Replace('\n', '|');
					// A caption is quoted only when it contains a comma, whichever delimiter is in
					// use.
					if (caption.Contains(","))
						outputText.Append("\"" + caption + "\"");
					else
						outputText.Append(caption);
				}
				outputText.Append(Environment.NewLine);
			}
			// Summary lines are gathered here and not written in place, so that they can follow
			// all data rows, or be dropped when TextSummaries is false.
			var notesToAppend = new List<string>();
			using (Sql SQL = new Sql())
			{
				// Data and summary lines are produced only when a database connection opens;
				// otherwise the result holds at most the header line.
				if (SQL != null && SQL.ConnectionOpen)
				{
					// In inverted orientation each grid column is one time step, so Cols is walked
					// and the indexer is read as this[c, r], with the data column first.
					if (_orientation == GridOrientation.Inverted)
					{
						for (int r = Cols.Fixed; r < Cols.Count; r++)
						{
							if (((RowAttributes)Cols[r].UserData).IsSummary)
							{
								var summaryLine = new System.Text.StringBuilder();
								summaryLine.Append(this[0, r] as string);
								for (int c = 1; c < _dvColumns.Count; c++)
								{
									summaryLine.Append(delimiter);
									string val = this[c, r] as string;
									// An empty summary cell still gets its delimiter, which keeps
									// later fields aligned with the header.
									if (string.IsNullOrEmpty(val))
										summaryLine.Append("");
									else
									{
										if (DataInQuotes)
											summaryLine.Append("\"");
										summaryLine.Append(val);
										if (DataInQuotes)
											summaryLine.Append("\"");
									}
								}
								notesToAppend.Add(summaryLine.ToString());
							}
							else
							{
								// Values are looked up in DataArray by the row's timestamp rather
								// than by position in the grid.
								var rowDateTime = ((RowAttributes)Cols[r].UserData).RowDateTime;
								outputText.Append(rowDateTime.ToString(_dateFormat));
								for (int c = 1; c < _dvColumns.Count; c++)
								{
									TypedData o = _dvColumns[c].DataArray.GetElementByDateTime(rowDateTime);
									// A missing or blank value gives an empty field: only the
									// delimiter is written.
									if (o == null || o.IsBlank())
										outputText.Append(delimiter);
									else
									{
										outputText.Append(delimiter);
										// Numeric kinds take DataInQuotes; with LTGTWithSymbol,
										// less-than, greater-than and non-detect values get a "<",
										// ">" or "~" prefix inside the quotes.
										if (o.Type == TypedData.DataType.Data || o.Type == TypedData.DataType.LessThan || o.Type == TypedData.DataType.GreaterThan || o.Type == TypedData.DataType.NonDetect)
										{
											if (DataInQuotes)
												outputText.Append("\"");
											if (LTGTWithSymbol)
											{
												if (o.Type == TypedData.DataType.LessThan)
													outputText.Append("<");
												else if (o.Type == TypedData.DataType.GreaterThan)
													outputText.Append(">");
												else if (o.Type == TypedData.DataType.NonDetect)
													outputText.Append("~");
											}
											// Values are rounded to the column's Decimal places
											// under the user's rounding rule: 2.5 at 0 places
											// gives 2 under Even_Biased and 3 otherwise.
											outputText.Append(Math.Round(o.Value, _dvColumns[c].Decimal, (userVars.RoundingRule == RoundingRuleType.Even_Biased ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)).ToStringFull());
											if (DataInQuotes)
												outputText.Append("\"");
										}
										else if (o.Type == TypedData.DataType.AlphaCode || o.Type == TypedData.DataType.Time || o.Type == TypedData.DataType.Date)
										{
											// Alpha codes, times and dates are written as text and
											// take NonDataInQuotes; any other non-blank type
											// writes only the delimiter.
											if (NonDataInQuotes)
												outputText.Append("\"");
											outputText.Append(o.ToString());
											if (NonDataInQuotes)
												outputText.Append("\"");
										}
									}
								}
								outputText.Append(Environment.NewLine);
							}
						}
					}
					else
					{
						// In normal orientation hidden rows are skipped, so the export follows the
						// current row visibility.
						for (int r = Rows.Fixed; r < Rows.Count; r++)
						{
							if (Rows[r].Visible)
							{
								if (((RowAttributes)Rows[r].UserData).IsSummary)
								{
									var summaryLine = new System.Text.StringBuilder();
									summaryLine.Append(this[r, 0] as string);
									for (int c = 1; c < _dvColumns.Count; c++)
									{
										summaryLine.Append(delimiter);
										string val = this[r, c] as string;
										if (string.IsNullOrEmpty(val))
											summaryLine.Append("");
										else
										{
											if (DataInQuotes)
												summaryLine.Append("\"");
											summaryLine.Append(val);
											if (DataInQuotes)
												summaryLine.Append("\"");
										}
									}
									notesToAppend.Add(summaryLine.ToString());
								}
								else
								{
									var rowDateTime = ((RowAttributes)Rows[r].UserData).RowDateTime;
									// The row label is the text shown in grid column 0, falling
									// back to the row timestamp in _dateFormat when that text is
									// blank.
									string cellText = Convert.ToString(Rows[r][0]);
									if (string.IsNullOrWhiteSpace(cellText))
										cellText = rowDateTime.ToString(_dateFormat);
									outputText.Append(cellText);
									for (int c = 1; c < _dvColumns.Count; c++)
									{
										TypedData o = _dvColumns[c].DataArray.GetElementByDateTime(rowDateTime);
										if (o == null || o.IsBlank())
											outputText.Append(delimiter);
										else
										{
											outputText.Append(delimiter);
											if (o.Type == TypedData.DataType.Data || o.Type == TypedData.DataType.LessThan || o.Type == TypedData.DataType.GreaterThan || o.Type == TypedData.DataType.NonDetect)
											{
												if (DataInQuotes)
													outputText.Append("\"");
												if (LTGTWithSymbol)
												{
													if (o.Type == TypedData.DataType.LessThan)
														outputText.Append("<");
													else if (o.Type == TypedData.DataType.GreaterThan)
														outputText.Append(">");
													else if (o.Type == TypedData.DataType.NonDetect)
														outputText.Append("~");
												}
												outputText.Append(Math.Round(o.Value, _dvColumns[c].Decimal, (userVars.RoundingRule == RoundingRuleType.Even_Biased ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)).ToStringFull());
												if (DataInQuotes)
													outputText.Append("\"");
											}
											else if (o.Type == TypedData.DataType.AlphaCode || o.Type == TypedData.DataType.Time || o.Type == TypedData.DataType.Date)
											{
												if (NonDataInQuotes)
													outputText.Append("\"");
												outputText.Append(o.ToString());
												if (NonDataInQuotes)
													outputText.Append("\"");
											}
										}
									}
									outputText.Append(Environment.NewLine);
								}
							}
						}
					}
				}
			}
			// Collected summaries go after every data row, each on its own line.
			if (TextSummaries)
			{
				foreach (string s in notesToAppend)
				{
					outputText.Append(s);
					outputText.Append(Environment.NewLine);
				}
			}
			// With an empty FileName nothing is written and the text is only returned; otherwise
			// File.CreateText replaces any existing file.
			if (!string.IsNullOrEmpty(FileName))
			{
				using (TextWriter tw = File.CreateText(FileName))
				{
					tw.Write(outputText.ToString());
				}
			}
			return outputText.ToString();
		}

		/// <summary>
		/// Imports a .csv, .txt or .xls file into the grid's database values after the user
		/// confirms an options dialog. Problems are gathered and reported in a single message at
		/// the end.
		/// </summary>
		public void ImportFile(string FileName)
		{
			// Both flags are set inside the progress lambdas and read after the dialogs close, for
			// the final notification.
			bool bError = false;
			bool bDisallowed = false;
			DVExportType eFileType;
			// Only the csv, txt and xls extensions are accepted, in any letter case; anything
			// else, ".xlsx" included, shows a message and returns.
			switch (Path.GetExtension(FileName).ToLower().Trim('.'))
			{
				case "csv":
				case "txt":
					eFileType = DVExportType.CSV;
					break;
				case "xls":
					eFileType = DVExportType.Excel;
					break;
				default:
					ZendeLiaMessageBox.Show(this.FindForm(), "Invalid import file type:\n" + FileName, "The selected file cannot be imported into DataView.", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
			}

			using (frmDVImportOptions frm = new frmDVImportOptions(eFileType))
			{
				// Nothing is imported unless the options dialog returns OK; its TextColumnHeaders,
				// TextDateColumn and TextSummaries settings steer both import paths.
				if (FormEx.ShowDialog(frm, this.FindForm(), null) == DialogResult.OK)
				{
					switch (eFileType)
					{
						case DVExportType.CSV:
							ZendeLiaProgress.ShowDialog(this.FindForm(), null, progress =>
							{
								progress.Style = ProgressBarStyle.Marquee;
								progress.Status = "Importing Delimited Text Data...";

								using (StreamReader sr = File.OpenText(FileName))
								{
									// Peek returning -1 means the file has nothing to read, which
									// leads to the error message in the else branch.
									if (sr.Peek() != -1) //check to see if file has data to read
									{
										string line = sr.ReadLine();  // Headers
										if (line == null)
										{
											ErrorHandler.WriteError("Error reading line from import file '" + FileName + "'...aborting import.");
											ZendeLiaMessageBox.Show(this.FindForm(), "Failed to read import file.  Aborting import process.", "Cannot Import", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
											return;
										}
										// With headers turned on, the first line is thrown away
										// and reading starts at the second.
										if (frm.TextColumnHeaders)
											line = sr.ReadLine();

										using (Sql SQL = new Sql())
										{
											if (SQL != null && SQL.ConnectionOpen)
											{
												// File lines map in order onto grid rows, starting
												// at the first non-fixed row.
												int row = Rows.Fixed;
												while (line != null)
												{
													// With both a date column and summaries, the first
													// line that is blank or whose first character is not a digit is taken
													// as the start of the summary block, and the import
													// stops there.
													if (frm.TextDateColumn && frm.TextSummaries)
														if (line.Length == 0 || !StringEx.ContainsOnlyDigits(line.Substring(0, 1)))
															return;
													// Fields are split on commas.
													string[] parsedLine = line.Split(",".ToCharArray());
													int col = Cols.Fixed;
													DateTime dateTime;
													// With a date column, field 0 gives each value's
													// timestamp; otherwise the timestamp comes from the
													// grid row the line lands on.
													if (frm.TextDateColumn)
														dateTime = new DateTime(new TypedDateTime(parsedLine[0]).Value);
													else
														dateTime = ((RowAttributes)Rows[row].UserData).RowDateTime;
													// Grid columns always start at Cols.Fixed; with a
													// date column, field 1 goes to that column, field 2
													// to the next, and so on.
													for (int i = (frm.TextDateColumn ? 1 : 0); i < parsedLine.Length; i++)
													{
														// A cell that CellEditAllowed refuses is skipped and
														// only noted in bDisallowed; the rest of the line is
														// still processed.
														if (CellEditAllowed(row, col, false, true))
														{
															TypedData data = new TypedData(parsedLine[i]);
															if (data == null)
																data = TypedData.Blank;
															// A failed database write is logged with its value
															// and sets bError; the import carries on.
															if (!dataData.UpdateItem(_dvColumns[col].FacName, _dvColumns[col].LocName, _dvColumns[col].ParName, dateTime, data, SQL))
															{
																ErrorHandler.WriteError("Error writing data value '" + data + "' from import file '" + FileName + "' into DataView '" + _dvName + "'.");
																bError = true;
															}
														}
														else
															bDisallowed = true;
														if (!progress.Continue)
															break;
														col++;
													}
													row++;
													// Reading stops once the grid has no more rows or the next grid row is a summary
													// row, so extra lines in the file are ignored.
													if (row >= Rows.Count || ((RowAttributes)Rows[row].UserData).IsSummary)
														break;
													line = sr.ReadLine();
													if (!progress.Continue)
														break;
												}
											}
										}
									}
									else
									{
										ErrorHandler.WriteError("Error reading import file '" + FileName + "'...aborting import.");
										ZendeLiaMessageBox.Show(this.FindForm(), "Failed to read import file.  Aborting import process.", "Cannot Import", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									}
								}
							});
							// The grid reloads after the dialog closes, even after a cancel or an
							// early return, so values already written show up.
							RefreshDataView();
							break;
						case DVExportType.Excel:
							ZendeLiaProgress.ShowDialog(this.FindForm(), null, progress =>
							{
								try
								{
									progress.Style = ProgressBarStyle.Marquee;
									progress.Status = "Importing Excel Data...";
									bool bTryAgain = false;

									//HDR=Yes indicates that the first row contains columnnames, not data. HDR=No indicates the opposite.
									//IMEX=1 tells the driver to always read "intermixed" (numbers, dates, strings etc) data columns as text. Note that this option might affect excel sheet write access negative.
									System.Data.OleDb.OleDbConnectionStringBuilder importBuilder = new System.Data.OleDb.OleDbConnectionStringBuilder();
									// The connection targets the Jet OLE DB provider in Excel 8.0
									// mode, which reads the older .xls format.
									importBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
									importBuilder.DataSource = FileName;
									string extendedProperties = "Excel 8.0";
									extendedProperties += ";HDR=No";
									extendedProperties += ";IMEX=1";
									importBuilder.Add("Extended Properties", extendedProperties);

									// The loop runs at most twice: once with the plain connection
									// string and once more with the "OLEDB;" prefix.
									while (true)
									{
										try
										{
											using (System.Data.OleDb.OleDbConnection import = new System.Data.OleDb.OleDbConnection(string.Format("{0}{1}", bTryAgain ? "OLEDB;" : "", importBuilder.ConnectionString)))
											{
												import.Open();
												// The first table the schema lists is the one
												// imported.
												string tName = import.GetSchema("Tables").Rows[0]["TABLE_NAME"].ToString();
												// Rows at or beyond LastDataEntryCell.RowNumber are
												// not imported, whatever the sheet holds.
												int row = LastDataEntryCell.RowNumber;
												// Any "]" in the sheet name is doubled, so the name
												// stays valid inside the bracket-quoted identifier.
												using (System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM [" + tName.Replace("]", "]]") + "]", import))
												{
													using (DataSet ds = new DataSet())
													{
														da.Fill(ds);
														if (ds.Tables.Count > 0)
														{
															DataTable table = ds.Tables[0];
															if (table.Rows.Count > 0)
															{
																using (Sql SQL = new Sql())
																{
																	if (SQL != null && SQL.ConnectionOpen)
																	{
																		// Sheet row r is written to grid row r; with headers
																		// turned on, reading starts at sheet row 1.
																		for (int r = (frm.TextColumnHeaders ? (table.Rows[0][0] == null ? 2 : 1) : 0); r < row && r < table.Rows.Count; r++)
																		{
																			// With a date column, sheet column 0 is skipped;
																			// sheet column c feeds _dvColumns[c].
																			for (int c = (frm.TextDateColumn ? 1 : 0); c < _dvColumns.Count; c++)
																			{
																				if (CellEditAllowed(r, c, false, true))
																				{
																					// The currency and percent symbols are removed
																					// before parsing; with "%" as the percent symbol,
																					// "12.5%" is parsed as 12.5.
																					TypedData data = new TypedData(StringEx.Replace(table.Rows[r][c].ToString(), new string[] { userVars.currencySymbol, userVars.percentSymbol }, null).Trim());
																					if (data == null)
																						data = TypedData.Blank;
																					// The timestamp comes from grid row r, never from
																					// the sheet's date column.
																					if (!dataData.UpdateItem(_dvColumns[c].FacName, _dvColumns[c].LocName, _dvColumns[c].ParName, ((RowAttributes)Rows[r].UserData).RowDateTime, data, SQL))
																					{
																						ErrorHandler.WriteError("Error writing data value '" + data + "' from import file '" + FileName + "' into DataView '" + _dvName + "'.");
																						bError = true;
																					}
																				}
																				else
																					bDisallowed = true;
																				if (!progress.Continue)
																					break;
																			}
																			if (!progress.Continue)
																				break;
																		}
																	}
																}
															}
														}
													}
												}
											}
											// A successful pass, or one that finds no rows, leaves
											// the retry loop.
											break;
										}
										catch (Exception e)
										{
											// Only the first ArgumentException triggers the
											// prefixed retry; any other error, or a second
											// failure, reaches the outer catch.
											if (e is ArgumentException && !bTryAgain)
											{
												bTryAgain = true;
												continue;
											}
											throw;
										}
									}
								}
								catch (Exception e)
								{
									// Errors are logged and shown inside the dialog, so the grid
									// refresh below still runs.
									ErrorHandler.WriteError(string.Format("Error importing Excel file '{0}' into DataView '{1}'.", FileName, _dvName));
									ErrorHandler.Show("An error occurred while importing Excel data into the DataView.", "Import Error", e);
								}
							});
							RefreshDataView();
							break;
						case DVExportType.XMLText:
							throw new NotSupportedException("Importing from an XML file is not supported.");
					}
				}
			}
			if (bError || bDisallowed)
			{
				string msg = "";
				if (bError) msg = "There were errors during the import process.  Please consult the log file for details.";
				// When both conditions occur, the two notices are separated by a blank line.
				if (bDisallowed) { if (!string.IsNullOrEmpty(msg)) msg += Environment.NewLine + Environment.NewLine; msg += "Some data was not imported due to security restrictions."; }
				ZendeLiaMessageBox.Show(this.FindForm(), msg, "Import Notification", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Repeats the last search with its stored column, direction and current-cell settings, and
		/// does nothing before any search has been made.
		/// </summary>
		public void FindValue()
		{
			// Repeat the last find operation, if there was one
			if (!string.IsNullOrEmpty(_lastFindValue))
				FindValue(_lastFindValue, _lastFindColumn, _lastFindForward, _lastFindCurrent);
		}
		#endregion
	}
}
