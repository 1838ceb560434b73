/*
 * Produces a batch of report templates through the List & Label engine and either combines them
 * into one preview or print job or exports each one, then logs the results if the user's settings
 * call for it. PrintReports walks the ReportMap list. For each map, SetupPrintJob starts the job
 * and PrintReportMap feeds it variables, rows and chart data. The resulting storage file is
 * appended to one shared temporary storage. The _tmpMap field is set only while a map prints, so
 * the DrawPage callback can read that map's page scale and offsets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using combit.ListLabel20;

namespace ZendeLia
{
	public class ReportPrintEngine : IDisposable
	{
		/// <summary>
		/// The single engine instance is reused for every report, so each job's variable, field and
		/// chart definitions must be restarted before the next job is set up.
		/// </summary>
		ZendeLiaListLabel _listLabel = new ZendeLiaListLabel();

		/// <summary>
		/// Holds the map being printed so LL_DrawPage, which receives only engine callback data,
		/// can read its scaling values. It is null outside PrintReportMap.
		/// </summary>
		ReportMap _tmpMap;

		public ReportPrintEngine()
		{
			this._listLabel.Core.LlSetOption(LlOption.LL_OPTION_USELOCALEDECIMALPOINT, 0);
			// The handler rescales each drawn page. It reads _tmpMap, so pages drawn while no map
			// is printing would find it null.
			this._listLabel.DrawPage += this.LL_DrawPage;
		}

		public void Dispose()
		{
			if (this._listLabel != null)
			{
				this._listLabel.Dispose();
			}
		}

		/// <summary>
		/// Works on one combined storage file in the temp folder. Each report's own storage is
		/// appended to it and then closed. The handle is reopened only if more reports follow. The
		/// default printer may be switched at the start and is always restored in finally.
		/// </summary>
		public void PrintReports(List<ReportMap> ReportMaps)
		{
			IntPtr prevHandle = IntPtr.Zero;
			IntPtr appendHandle = IntPtr.Zero;
			string previousPrinter = null;
			try
			{
				string defaultPrinter;
				// Reports the previous printer so finally can put it back, and a fallback name
				// used when the engine reports no default printer.
				PrinterHelper.TryEnsureUsablePrinter(out previousPrinter, out defaultPrinter);

				string pszTempPath = Path.GetTempPath();
				// GetTempFileName creates an empty file. It is deleted here, and only its unique
				// base name is reused as "~LL<name>.ll" for the combined storage.
				string pszFileName = Path.GetTempFileName();
				File.Delete(pszFileName);
				pszFileName = "~LL" + Path.GetFileNameWithoutExtension(pszFileName) + ".ll";
				prevHandle = new IntPtr(LlCore.LlStgsysStorageCreate(pszFileName, pszTempPath));
				// If the storage cannot be created or the list is empty, nothing is produced. Only
				// the printer restore in finally runs.
				if (prevHandle != IntPtr.Zero && ReportMaps.Count > 0)
				{
					string prevFileName = LlCore.LlStgsysGetFilename(prevHandle, 0, 0);
					string defaultPrinter2 = "";
					LlCore.LlGetDefaultPrinter(ref defaultPrinter2);
					if (string.IsNullOrEmpty(defaultPrinter2) && !string.IsNullOrEmpty(defaultPrinter))
					{
						defaultPrinter2 = defaultPrinter;
					}
					bool bCombinedLLs = false;
					bool bPrint = false;
					string outputType = "";
					string exportName = "";
					string printSettings = Path.Combine(pszTempPath, "~LLPrint.lsp");
					// Holds the index of the last report, not a page number. Several branches
					// compare i to it to decide whether settings, storage and the settings file
					// must be kept for a later report.
					int lastPage = ReportMaps.Count - 1;
					// Running count of pages already sent to the printer. It lets each appended
					// report print only its own page range from the combined file.
					int printedPages = 0;
					IntPtr windowHandle = IntPtr.Zero;
					DateTime reportDate = default(DateTime);
					List<DocumentRecord> _documents = new List<DocumentRecord>();
					// The first map that has a window handle supplies the owner for the printing
					// and preview calls.
					foreach (ReportMap item in ReportMaps)
					{
						if (item.WindowHandle != IntPtr.Zero)
						{
							windowHandle = item.WindowHandle;
							break;
						}
					}
					ZendeLiaProgress.ShowDialogSTA(null, null, delegate(ZendeLiaProgress progress)
					{
						progress.Status = "Producing reports...";
						progress.Style = ProgressBarStyle.Marquee;
						// A break in either catch below leaves this loop entirely, so no report
						// after the failing one is produced.
						for (int i = 0; i <= lastPage; i++)
						{
							ReportMap reportMap = ReportMaps[i];
							// Only the first ReportDate found is kept. It becomes StartDate on
							// every logged document record.
							if (reportDate == default(DateTime))
							{
								LLDataItem variable = reportMap.GetVariable("ReportDate");
								if (variable != null)
								{
									reportDate = variable.Value.ToDateTime();
								}
							}
							// Restarting the variable, field and chart definitions clears whatever
							// the previous report defined on the shared engine.
							_listLabel.Core.LlDefineVariableStart();
							_listLabel.Core.LlDefineFieldStart();
							_listLabel.Core.LlDefineChartFieldStart();
							_listLabel.Core.LlPreviewSetTempPath(pszTempPath);
							// On failure SetupPrintJob sets Abort, and this report is skipped
							// without ending the loop.
							SetupPrintJob(reportMap);
							if (!reportMap.Abort)
							{
								// Only the first report that starts shows the output dialog. The chosen format
								// and printer setup are stored and then applied to every later
								// report.
								if (string.IsNullOrEmpty(outputType))
								{
									_listLabel.Core.LlSetOptionString(LlOptionString.LL_OPTIONSTR_EXPORTS_ALLOWED, "PRN;PRV;PDF;XLS;DOCX;RTF;PICTURE_TIFF;PICTURE_PNG;PICTURE_JPEG;PICTURE_BMP;PPTX");
									Form owner = ((reportMap.WindowHandle != IntPtr.Zero) ? (Control.FromHandle(reportMap.WindowHandle) as Form) : null);
									using (new CenterWinDialog(owner))
									{
										try
										{
											_listLabel.Core.LlPrintOptionsDialogTitle(reportMap.WindowHandle, "Output Options", "Set output options for the selected reports");
										}
										catch (Exception ex)
										{
											if (!(ex is LL_User_Aborted_Exception))
											{
												ErrorHandler.Show(string.Format("An error occurred while printing '{0}'.", reportMap.ReportName), ex);
											}
											break;
										}
									}
									outputType = _listLabel.Core.LlPrintGetOptionString(LlPrintOptionString.LL_PRNOPTSTR_EXPORT).ToUpper();
									// Printer and empty choices are turned into a preview export
									// so every report lands in one storage file. bPrint records
									// whether the pages must later be sent to the printer from
									// that combined file.
									if (string.IsNullOrWhiteSpace(outputType) || outputType.Equals("PRN"))
									{
										bPrint = outputType.Equals("PRN");
										bCombinedLLs = true;
										outputType = "PRV";
										_listLabel.Core.LlPrintSetOptionString(LlPrintOptionString.LL_PRNOPTSTR_EXPORT, "PRV");
									}
									// The printer configuration is saved to ~LLPrint.lsp only when
									// another report follows. The else branch restores it for each
									// later report, and the last one deletes it.
									if (i < lastPage)
									{
										_listLabel.Core.LlPrintCopyPrinterConfiguration(printSettings, LlPrinterConfiguration.LL_PRINTERCONFIG_SAVE);
										if (outputType.Equals("FILE"))
										{
											exportName = _listLabel.Core.LlPrintGetOptionString(LlPrintOptionString.LL_PRNOPTSTR_PRINTDST_FILENAME);
										}
									}
								}
								else
								{
									try
									{
										_listLabel.Core.LlPrintSetOptionString(LlPrintOptionString.LL_PRNOPTSTR_EXPORT, outputType);
									}
									catch (Exception ex2)
									{
										if (!(ex2 is LL_User_Aborted_Exception))
										{
											ErrorHandler.Show(string.Format("An error occurred while printing '{0}'.", reportMap.ReportName), ex2);
										}
										break;
									}
									if (outputType.Equals("FILE"))
									{
										using (OpenFileDialog openFileDialog = new OpenFileDialog())
										{
											openFileDialog.CheckFileExists = true;
											openFileDialog.CheckPathExists = true;
											openFileDialog.DefaultExt = "PRN";
											openFileDialog.FileName = "";
											openFileDialog.Filter = "Print Files|*.prn|All Files|*.*||";
											openFileDialog.RestoreDirectory = false;
											openFileDialog.ShowReadOnly = false;
											openFileDialog.ShowHelp = false;
											if (openFileDialog.ShowDialog() == DialogResult.OK)
											{
												exportName = openFileDialog.FileName;
												_listLabel.Core.LlPrintSetOptionString(LlPrintOptionString.LL_PRNOPTSTR_PRINTDST_FILENAME, exportName);
											}
										}
									}
									_listLabel.Core.LlPrintCopyPrinterConfiguration(printSettings, LlPrinterConfiguration.LL_PRINTERCONFIG_RESTORE);
									if (i == lastPage)
									{
										File.Delete(printSettings);
									}
								}
								// Returns IntPtr.Zero when the template is missing, and then
								// nothing is appended for this report.
								appendHandle = PrintReportMap(reportMap);
								if (appendHandle != IntPtr.Zero)
								{
									string pszFileName2 = LlCore.LlStgsysGetFilename(appendHandle, 0, 0);
									int pageCount = LlCore.LlStgsysGetPageCount(appendHandle);
									// Both handles are closed and zeroed right after the append.
									// The outer catch then closes only handles that are still
									// open, and the per-report preview files can be deleted.
									LlCore.LlStgsysAppend(prevHandle, appendHandle);
									LlCore.LlStgsysStorageClose(prevHandle);
									LlCore.LlStgsysStorageClose(appendHandle);
									prevHandle = IntPtr.Zero;
									appendHandle = IntPtr.Zero;
									_listLabel.Core.LlPreviewDeleteFiles(pszFileName2, pszTempPath);
									if (bCombinedLLs)
									{
										if (bPrint)
										{
											// The pages this report appended follow those of the
											// reports appended before it.
											LlCore.LlStgsysStoragePrint(prevFileName, pszTempPath, defaultPrinter2, null, printedPages + 1, printedPages + pageCount, 1, LlStgsysPrintFlag.LL_STGSYSPRINT_USETEMPPRINTERINFO, "Operator10 Report", windowHandle);
											// Example: a first report of 3 pages prints pages 1 to
											// 3, and a second report of 2 pages then prints pages
											// 4 to 5.
											printedPages += pageCount;
										}
									}
									else
									{
										// In export mode, each report's exported files become
										// separate document records. For HTML, MHTML and XML
										// exports, only the .jpg entries of the export list are
										// kept.
										string[] exportedFiles = _listLabel.Core.LlGetOptionString(LlOptionString.LL_OPTIONSTR_EXPORTFILELIST).Split(';');
										foreach (string exportedFile in exportedFiles)
										{
											string filePath = exportedFile;
											if ((outputType.Equals("HTML") || outputType.Equals("MHTML") || outputType.Equals("XML")) && !filePath.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase))
											{
												filePath = "";
											}
											if (string.IsNullOrEmpty(filePath))
											{
												continue;
											}
											DocumentRecord documentRecord = new DocumentRecord();
											documentRecord.Date = DateTime.Now;
											documentRecord.Description = reportMap.ReportName;
											documentRecord.FacName = reportMap.FacName;
											documentRecord.StartDate = reportDate;
											Uri uri = new Uri(filePath);
											// UNC paths are stored lowercased. A mapped network
											// drive is rewritten to its share path, so
											// "z:\docs\a.pdf" on a drive whose ProviderName is
											// "\\host\share" becomes "\\host\share\docs\a.pdf". If
											// the WMI lookup fails, the mapped path is kept.
											if (uri.IsUnc)
											{
												filePath = uri.LocalPath.ToLower();
											}
											else if (new DriveInfo(filePath).DriveType == DriveType.Network)
											{
												try
												{
													ManagementObject managementObject = new ManagementObject($"Win32_LogicalDisk.DeviceID='{uri.LocalPath.Substring(0, 2)}'");
													uri = new Uri((managementObject["ProviderName"].ToString() + uri.LocalPath.Remove(0, 2)).ToLower());
													filePath = uri.LocalPath.ToLower();
												}
												catch
												{
												}
											}
											documentRecord.Path = filePath;
											_documents.Add(documentRecord);
										}
									}
									if (i < lastPage)
									{
										// Reopens the combined storage so the next report can be
										// appended. After the last report it stays closed.
										prevHandle = LlCore.LlStgsysStorageOpen(prevFileName, pszTempPath, false, true);
									}
								}
							}
						}
					});
					// Preview and logging happen only if at least one report did not abort.
					// Reports left unprocessed after an early break still count as not aborted.
					if (ReportMaps.Any((ReportMap x) => !x.Abort))
					{
						if (!bPrint && outputType.Equals("PRV"))
						{
							_listLabel.Core.LlPreviewDisplay(prevFileName, pszTempPath, windowHandle);
						}
						bool logDocument = false;
						string note = "";
						// Only the Always and Prompt settings enable logging. Any other value
						// leaves logDocument false, and nothing is logged.
						switch (userVars.DocumentLogType.Report)
						{
						case LoggedDocumentsLogType.Always:
							logDocument = true;
							break;
						case LoggedDocumentsLogType.Prompt:
						{
							IntPtr ownerHandle = IntPtr.Zero;
							foreach (ReportMap item2 in ReportMaps)
							{
								if (item2.WindowHandle != IntPtr.Zero)
								{
									ownerHandle = item2.WindowHandle;
									break;
								}
							}
							Form owner2 = ((ownerHandle != IntPtr.Zero) ? (Control.FromHandle(ownerHandle) as Form) : null);
							using (frmLogDocument frmLogDocument = new frmLogDocument())
							{
								frmLogDocument.Owner = owner2;
								frmLogDocument.StartPosition = FormStartPosition.CenterParent;
								if (frmLogDocument.ShowDialog() == DialogResult.Yes)
								{
									logDocument = true;
									note = frmLogDocument.Comment;
								}
							}
							break;
						}
						}
						// For combined preview or print output, the whole combined storage is
						// converted to one PDF in the logged-documents folder, and only its file
						// name is recorded.
						if ((bCombinedLLs || bPrint) && logDocument)
						{
							string pdfPath = Path.Combine(userVars.Storage.GetLoggedDocsPath(), Path.GetFileNameWithoutExtension(prevFileName) + ".pdf");
							try
							{
								prevHandle = LlCore.LlStgsysStorageOpen(prevFileName, pszTempPath, false, true);
								LlCore.LlStgsysConvert(prevHandle, pdfPath, "PDF");
								DocumentRecord documentRecord2 = new DocumentRecord();
								documentRecord2.Date = DateTime.Now;
								documentRecord2.StartDate = reportDate;
								// With several reports, FacName is kept only when every non-blank
								// name matches case-insensitively. Blank names before the first
								// real one are skipped, so "", "A", "a" gives "A". A different
								// name, or a blank after "A", clears it to null.
								if (ReportMaps.Count > 1)
								{
									documentRecord2.Description = $"-multiple- ({ReportMaps.Count} docs)";
									foreach (ReportMap item3 in ReportMaps)
									{
										if (string.IsNullOrWhiteSpace(documentRecord2.FacName))
										{
											documentRecord2.FacName = item3.FacName;
											continue;
										}
										if (StringEx.EqualsNoCase(documentRecord2.FacName, item3.FacName))
										{
											continue;
										}
										documentRecord2.FacName = null;
										break;
									}
								}
								else
								{
									documentRecord2.Description = ReportMaps[0].ReportName;
									documentRecord2.FacName = ReportMaps[0].FacName;
								}
								documentRecord2.Path = Path.GetFileName(pdfPath);
								_documents.Add(documentRecord2);
							}
							catch (IOException ex3)
							{
								ErrorHandler.Show("Error", "An error occurred while saving the preview file.", ex3);
							}
						}
						if (logDocument)
						{
							foreach (DocumentRecord item4 in _documents)
							{
								// The single note from the prompt is applied to every record
								// logged in this batch.
								item4.Note = note ?? "";
								dataLoggedDocs.LogDocComplete(item4.FacName, item4.Description, item4.Path, 2, ZendeLiaLicense.UserName, item4.Note);
							}
						}
					}
					// Removes the combined storage and its related preview files once preview,
					// printing and conversion are finished.
					if (!string.IsNullOrEmpty(prevFileName) && File.Exists(Path.Combine(pszTempPath, prevFileName)))
					{
						_listLabel.Core.LlPreviewDeleteFiles(prevFileName, pszTempPath);
					}
				}
			}
			catch (Exception ex4)
			{
				// Handles still open at the failure point are closed here. Ones already closed in
				// the loop were set to zero and are skipped.
				if (prevHandle != IntPtr.Zero)
				{
					LlCore.LlStgsysStorageClose(prevHandle);
				}
				if (appendHandle != IntPtr.Zero)
				{
					LlCore.LlStgsysStorageClose(appendHandle);
				}
				if (!(ex4 is LL_User_Aborted_Exception) && !(ex4 is LL_LicenseViolation_Exception) && !(ex4 is EntryPointNotFoundException))
				{
					ErrorHandler.Show("Error", "An error occurred while printing reports.", ex4);
				}
			}
			finally
			{
				PrinterHelper.RestoreDefault(previousPrinter);
			}
		}

		/// <summary>
		/// Runs the print loop for one map whose job was already started by SetupPrintJob. It
		/// returns a handle to the storage file the engine wrote, named after the template with a
		/// .ll extension in the temp folder. Throws if the template path or the variables are
		/// missing.
		/// </summary>
		private IntPtr PrintReportMap(ReportMap map)
		{
			if (string.IsNullOrEmpty(map.LSTPath))
			{
				throw new ArgumentException("The LSTPath cannot be null or empty when printing a ReportMap.", "LSTPath");
			}
			if (map.Variables == null || map.Variables.Count == 0)
			{
				throw new ArgumentNullException("Variables", "The variables collection cannot be empty when printing a ReportMap.");
			}
			IntPtr result = IntPtr.Zero;
			if (File.Exists(map.LSTPath))
			{
				_tmpMap = map;
				if (map.Commands == null || map.Commands.Count == 0)
				{
					// Without explicit commands, variables are printed first, then every row of
					// every group, and the table is closed. The whole sequence repeats if LlPrint
					// returns false.
					bool restart = true;
					while (restart)
					{
						restart = false;
						// The loop keeps going as long as a call returns -998. Starting with that
						// value makes the loop body run at least once.
						int printResult = -998;
						int rowIndex = 0;
						int groupIndex = 0;
						// groupIndex and rowIndex live outside this loop, so after a -998 the loop
						// redefines variables, calls LlPrint again and resumes at the row that
						// returned it. Example: if row 3 of group 0 returns -998, rowIndex stays 3
						// and that row is sent again.
						while (printResult == -998)
						{
							DefineVariables(map);
							if (map.ChartFields.Count > 0 && map.PrintChart)
							{
								foreach (LLDataItemCollection chartField in map.ChartFields)
								{
									PrintChartFields(chartField);
								}
							}
							restart = !_listLabel.Core.LlPrint();
							if (map.Fields.Count > 0 && map.Fields[0].Count > 0)
							{
								for (int i = groupIndex; i < map.Fields.Count; i++)
								{
									for (int j = rowIndex; j < map.Fields[i].Count; j++)
									{
										LLDataItemCollection fields = map.Fields[i][j];
										DefineFields(fields);
										printResult = _listLabel.Core.LlPrintFields();
										if (printResult == -998)
										{
											break;
										}
										// The inner index is reset when the outer index moves
										// on, so each later group begins at its first row.
										rowIndex++;
									}
									if (printResult == -998)
									{
										break;
									}
									groupIndex++;
									rowIndex = 0;
								}
								if (map.FillToFooter)
								{
									FillToFooter(map);
								}
							}
							else if (printResult == -998)
							{
								break;
							}
						}
						// Each time LlPrintFieldsEnd returns -998, the variables are defined again
						// before the next call. Clearing restart here keeps the outer loop from
						// rerunning the report.
						while (_listLabel.Core.LlPrintFieldsEnd() == -998)
						{
							restart = false;
							DefineVariables(map);
						}
					}
					_listLabel.Core.LlPrintEnd(0);
				}
				else
				{
					// Command mode replays map.Commands in order. The list is rerun only when a
					// PrintVariables step's LlPrint returns false and no later PrintEnd clears the
					// repeat flag.
					try
					{
						int groupIndex = 0;
						bool repeat = true;
						while (repeat)
						{
							repeat = false;
							foreach (LLPrintCommand command in map.Commands)
							{
								switch (command.Type)
								{
								case LLPrintCommandType.SetVariable:
									if (!string.IsNullOrEmpty(command.ArgumentName))
									{
										LLDataItem variable = map.GetVariable(command.ArgumentName);
										if (variable != null)
										{
											if (command.Argument == null)
											{
												variable.Value = "";
											}
											else
											{
												variable.Value = command.Argument.ToString();
											}
											DefineVariables(map);
										}
									}
									break;
								case LLPrintCommandType.DefineVariables:
									DefineVariables(map);
									break;
								case LLPrintCommandType.PrintChartFields:
									foreach (LLDataItemCollection chartField in map.ChartFields)
									{
										PrintChartFields(chartField);
									}
									break;
								case LLPrintCommandType.PrintVariables:
									repeat = !_listLabel.Core.LlPrint();
									break;
								case LLPrintCommandType.PrintFields:
									// Prints the rows of the current group only. PageBreak moves
									// to the next group, and each row is resent after redefining
									// variables and calling LlPrint whenever LlPrintFields returns
									// -998.
									foreach (LLDataItemCollection fields in map.Fields[groupIndex])
									{
										DefineFields(fields);
										while (_listLabel.Core.LlPrintFields() == -998)
										{
											DefineVariables(map);
											_listLabel.Core.LlPrint();
										}
									}
									break;
								case LLPrintCommandType.FillToFooter:
									FillToFooter(map);
									break;
								case LLPrintCommandType.PrintFieldsEnd:
									while (_listLabel.Core.LlPrintFieldsEnd() == -998)
									{
									}
									break;
								case LLPrintCommandType.PrintEnd:
									repeat = false;
									_listLabel.Core.LlPrintEnd(0);
									break;
								case LLPrintCommandType.PageBreak:
									groupIndex++;
									break;
								case LLPrintCommandType.StartJob:
									break;
								}
							}
						}
					}
					catch (Exception ex)
					{
						if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
						{
							ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Print, map.LSTPath.Replace('\\', '/')), ex);
						}
					}
					finally
					{
						// The .~lst, .lsp and .lsv files beside the template are deleted after
						// command-mode printing, including when it fails.
						File.Delete(Path.ChangeExtension(map.LSTPath, ".~lst"));
						File.Delete(Path.ChangeExtension(map.LSTPath, ".lsp"));
						File.Delete(Path.ChangeExtension(map.LSTPath, ".lsv"));
					}
				}
				// Opened whether or not printing succeeded. If the engine wrote no storage file,
				// the caller's zero check skips the append.
				result = LlCore.LlStgsysStorageOpen(Path.GetFileNameWithoutExtension(map.LSTPath) + ".ll", Path.GetTempPath(), false, true);
			}
			else
			{
				ErrorHandler.WriteError($"{DateTime.Now}\tCannot print ReportMap, template file not found: {map.LSTPath}");
				ErrorHandler.Show("Cannot find the template file: " + map.LSTPath, "Cannot Print Report", null);
			}
			_tmpMap = null;
			return result;
		}

		/// <summary>
		/// Pads the table with blank rows, built from the first row's field names, until the
		/// remaining table space is 3175 or less, or stops changing between two reads. The second
		/// test ends the loop when an empty row takes no space. Nothing happens when there are no
		/// rows.
		/// </summary>
		private void FillToFooter(ReportMap map)
		{
			if (map.Fields.Count <= 0 || map.Fields[0].Count <= 0)
			{
				return;
			}
			LLDataItemCollection[] array = map.Fields[0].ToArray();
			DefineEmptyFields(array[0]);
			int lastSpace = 0;
			int space;
			while (true)
			{
				int remaining = _listLabel.Core.LlPrintGetRemainingSpacePerTable("", 1);
				if (remaining <= 3175 || (space = remaining) == lastSpace)
				{
					break;
				}
				lastSpace = space;
				_listLabel.Core.LlPrintFields();
			}
		}

		/// <summary>
		/// The first row of fields and chart fields is defined before LlPrintStart, with the
		/// variables, so the project sees their names. On any start failure the map is marked Abort
		/// and a message is shown instead of throwing.
		/// </summary>
		private void SetupPrintJob(ReportMap map)
		{
			DefineVariables(map);
			if (map.ChartFields.Count > 0 && map.ChartFields[0].Count > 0)
			{
				DefineChartFields(map.ChartFields[0]);
			}
			if (map.Fields.Count > 0 && map.Fields[0].Count > 0)
			{
				DefineFields(map.Fields[0][0]);
			}
			try
			{
				_listLabel.Core.LlPrintStart(LlProject.LL_PROJECT_LIST, map.LSTPath, LlPrintMode.Export);
				// Page and copies are both set to -32768, and export defaults to preview.
				// PrintReports later replaces the export format with the user's choice.
				_listLabel.Core.LlPrintSetOptionString(LlPrintOptionString.LL_PRNOPTSTR_PRINTJOBNAME, ZendeLiaLicense.AppSplit("Operator10® Report"));
				_listLabel.Core.LlPrintSetOption(LlPrintOption.LL_PRNOPT_PAGE, -32768);
				_listLabel.Core.LlPrintSetOption(LlPrintOption.LL_PRNOPT_COPIES, -32768);
				_listLabel.Core.LlPrintSetOptionString(LlPrintOptionString.LL_PRNOPTSTR_EXPORT, "PRV");
			}
			catch (Exception ex)
			{
				map.Abort = true;
				string caption;
				string msg;
				if (ex is LL_Expression_Exception)
				{
					caption = "Report cannot be printed using the current template (LST) file.";
					msg = $"The design template for '{map.ReportName}' does not match the data source.\nContact ZendeLia for assistance.";
				}
				else
				{
					caption = "Cannot Print Report";
					msg = $"Unable to start the print job for '{map.ReportName}'.\n\nPlease verify that a printer is installed on this computer, then try again.";
					ErrorHandler.WriteError($"{DateTime.Now}\tLlPrintStart failed for '{map.ReportName}': {ex}");
				}
				// If the map has a window whose control can be found, the message box is shown
				// through InvokeEx on that control. Otherwise it is shown without an owner.
				Control control = ((map.WindowHandle == IntPtr.Zero) ? null : Control.FromHandle(map.WindowHandle));
				if (control != null)
				{
					control.InvokeEx(delegate
					{
						ZendeLiaMessageBox.Show(control, caption, msg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					});
				}
				else
				{
					ZendeLiaMessageBox.Show(caption, msg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		private void DefineVariables(ReportMap map)
		{
			foreach (LLDataItem variable in map.Variables)
			{
				// The integer FieldType is cast straight to the engine's field type, so both must
				// use the same numbering.
				_listLabel.Core.LlDefineVariableExt(variable.Name, variable.Value, (LlFieldType)variable.FieldType);
			}
		}

		/// <summary>
		/// Keeps the field names and types but sends empty values. FillToFooter uses it for blank
		/// padding rows.
		/// </summary>
		private void DefineEmptyFields(LLDataItemCollection Fields)
		{
			foreach (LLDataItem field in Fields)
			{
				_listLabel.Core.LlDefineFieldExt(field.Name, "", (LlFieldType)field.FieldType);
			}
		}

		private void DefineFields(LLDataItemCollection Fields)
		{
			foreach (LLDataItem field in Fields)
			{
				_listLabel.Core.LlDefineFieldExt(field.Name, field.Value, (LlFieldType)field.FieldType);
			}
		}

		private void DefineChartFields(LLDataItemCollection ChartFields)
		{
			foreach (LLDataItem chartField in ChartFields)
			{
				_listLabel.Core.LlDefineChartFieldExt(chartField.Name, chartField.Value, (LlFieldType)chartField.FieldType);
			}
		}

		/// <summary>
		/// Declares the chart row after defining its values so chart objects take this row as one
		/// data point.
		/// </summary>
		private void PrintChartFields(LLDataItemCollection ChartFields)
		{
			DefineChartFields(ChartFields);
			_listLabel.Core.LlPrintDeclareChartRow(LlDeclareChartRow.LL_DECLARECHARTROW_FOR_OBJECTS);
		}

		/// <summary>
		/// Shrinks the page around its centre by PageScale percent and shifts it by the map's
		/// offsets. Example: PageScale 80 on a viewport 1000 wide gives scale 0.8 and a centring
		/// offset of 0.2*1000/2 = 100. PageOffsetX is then multiplied by the capability value read
		/// with index 88, because the *1000 and /scaleBase cancel out.
		/// </summary>
		private void LL_DrawPage(object sender, DrawPageEventArgs e)
		{
			int scaleBase = 1000;
			NativeMethods.GetViewportExtEx(e.CallbackData.hPaintDC, out var size);
			double scale = _tmpMap.PageScale;
			scale /= 100.0;
			int offsetX = Convert.ToInt32((1.0 - scale) * (double)size.Width / 2.0);
			offsetX = Convert.ToInt32((double)_tmpMap.PageOffsetX * 1000.0 * (double)NativeMethods.GetDeviceCaps(e.CallbackData.hPaintDC, 88) / (double)scaleBase + (double)offsetX);
			int offsetY = Convert.ToInt32((1.0 - scale) * (double)size.Height / 2.0);
			offsetY = Convert.ToInt32((double)_tmpMap.PageOffsetY * 1000.0 * (double)NativeMethods.GetDeviceCaps(e.CallbackData.hPaintDC, 90) / (double)scaleBase + (double)offsetY);
			Point point = default(Point);
			// The window and viewport origins are reset to zero before the offset is applied, so
			// the offset is not added to a value left from an earlier draw.
			NativeMethods.SetWindowOrgEx(e.CallbackData.hPaintDC, 0, 0, ref point);
			NativeMethods.SetViewportOrgEx(e.CallbackData.hPaintDC, 0, 0, out point);
			NativeMethods.OffsetViewportOrgEx(e.CallbackData.hPaintDC, offsetX, offsetY, out point);
			// Scales both viewport axes by the same ratio, for example 800/1000 at PageScale 80.
			NativeMethods.ScaleViewportExtEx(e.CallbackData.hPaintDC, Convert.ToInt32(scale * (double)scaleBase), scaleBase, Convert.ToInt32(scale * (double)scaleBase), scaleBase, IntPtr.Zero);
		}
	}
}
