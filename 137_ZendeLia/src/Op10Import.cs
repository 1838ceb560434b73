/*
 * Imports data and notes files into the database, first from a sync folder and then from an import
 * folder or a list of dropped files. DoImport collects the files for each folder and hands them to
 * StartImport. StartImport opens an appended ASCII log, or a null writer when the log's folder is
 * missing, and runs OP10IMP_Import over each data file and then OP10NOTE_Import over each notes
 * file. Both readers rename a file to a "~" name, split each line with the same regex, check it
 * with VerifyLine, store it, and rename the file to a "!" name on success. When the entry assembly
 * is operator10agent.exe, no progress dialog is shown and add/edit permission is assumed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Drawing;

namespace ZendeLia
{
    public static class Op10Import
    {
        /// <summary>
        /// Field names checked against the last column of a six-column data line. A match in either
        /// list sends the line to the sampling-event store instead of the data store. VerifyLine
        /// looks only at SamplingEventFieldNoPar, where it checks just the location. A line ending
        /// in a SamplingEventField name must still match a location and parameter pair.
        /// </summary>
        private static string[]
            SamplingEventField = new string[] {"MethodNum","BottleNum","PreviousNum","Special","AnalCompDate","AnalystNumber","Comment","DataQuality","DataQualReas","DataQualReslt","AnalStartDate","AnalStartTime","AnalCompTime","RunNum","BasisCode","QACode","PriorityReview","QCDate","AnalyteCode","AnalyticalLab"},
            SamplingEventFieldNoPar = new string[] { "COCNum", "Employee", "SampleType", "SampleNum", "SamplerNum", "CollectMeth", "LabCert", "SampTime", "Duration", "Status", "Comments", "CollPhone", "PwsIDNum", "FacCode", "SampPointID", "SampLocType"};

        /// <summary>
        /// Imports first from the sync folder and then from the import folder. A failure in the
        /// sync pass still lets the import folder run. Returns false if any file failed in either
        /// pass, or if the import-folder pass hit an exception. An exception in the sync pass is
        /// logged where the sync folder is there, but does not clear success.
        /// </summary>
        public static bool DoImport(List<string> filesToImport)
        {
            // Starts true so the first StartImport call in the sync pass is not short-circuited
            // away.
            bool success = true;
            // The sync pass uses these fixed extensions, while the import-folder pass reads its
            // extensions from storage settings.
            string dataExtension = "imp";
            string strNoteExtension = "impnote";
            string dataFileList = userVars.Storage.ImportDataExt;
            string noteFileList = userVars.Storage.ImportNotesExt;

            // Import the sync directory files
            string strSyncDir = userVars.Storage.GetDataPortSyncPath();
            if (!String.IsNullOrEmpty(strSyncDir))
            {
                // Each pass writes its log inside the folder it imports from.
                string logFile = Path.Combine(strSyncDir, "Import.log");

                try
                {
                    List<FileInfo> dataFiles = new List<FileInfo>();
                    List<FileInfo> notesFiles = new List<FileInfo>();

                    DirectoryInfo syncDir = new DirectoryInfo(strSyncDir);

                    // Do not search subdirectories
                    dataFiles.AddRange(syncDir.GetFilesByExactExtension(dataExtension, SearchOption.TopDirectoryOnly));
                    // Do not search subdirectories
                    notesFiles.AddRange(syncDir.GetFilesByExactExtension(strNoteExtension, SearchOption.TopDirectoryOnly));

                    // StartImport is called only when there is something to import, so empty
                    // folders get no log header.
                    if (dataFiles.Count > 0 || notesFiles.Count > 0)
                    {
                        // get the process that started us
                        string processName = Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly().Location);
                        // Run from the agent, the import runs on this thread with no progress
                        // dialog; otherwise it runs inside a progress dialog that supplies
                        // cancellation and the bar.
                        if (processName.EqualsNoCase("operator10agent.exe"))
                        {
                            // success is still true here, so the short-circuit never skips this
                            // sync-pass call.
                            success = success && StartImport(logFile, dataFiles, notesFiles);
                        }
                        else
                        {
                            ZendeLiaProgress.ShowDialog((IWin32Window)null, (Icon)null, delegate(ZendeLiaProgress progress)
                            {
                                success = success && StartImport(logFile, dataFiles, notesFiles, progress);
                            });
                        }
                    }
                }
                catch // thrown if the ImportPath isn't valid
                {
                    // A folder that isn't there can't hold the log.
                    if (Directory.Exists(strSyncDir))
                    {
                        using (StreamWriter stream = new StreamWriter(logFile, true, Encoding.ASCII))
                        {
                            stream.WriteLine();
                            stream.WriteLine(DateTime.Now + "Import path is invalid:\t" + strSyncDir);
                        }
                    }
                }
            }

            //import Op10 file
            if (!String.IsNullOrEmpty(userVars.Storage.GetImportPath()))
            {
                // A drop list is imported under this folder's log even when the dropped files live
                // elsewhere.
                string logFile = Path.Combine(userVars.Storage.GetImportPath(), "Import.log");
                try
                {
                    List<FileInfo> dataFiles = new List<FileInfo>();
                    List<FileInfo> notesFiles = new List<FileInfo>();

                    // If they've dragged files from explorer onto Operator10 to import
                    if (filesToImport != null && filesToImport.Count > 0)
                    {
                        foreach (string importFile in filesToImport)
                        {
                            if (!String.IsNullOrEmpty(importFile))
                            {
                                // Quotes are trimmed because dropped paths may arrive quoted, for
                                // example "C:\a b\x.imp" becomes C:\a b\x.imp.
                                string importFileName = importFile.Trim(new char[] { '"' });
                                try
                                {
                                    FileInfo fileInfo = new FileInfo(importFileName);
                                    if (File.Exists(fileInfo.FullName))
                                    {
                                        // The data extension is tested first, so an extension
                                        // ending in both configured values is treated as data. A
                                        // file matching neither is silently ignored.
                                        if (fileInfo.Extension.EndsWith(dataFileList, StringComparison.OrdinalIgnoreCase))
                                        {
                                            dataFiles.Add(fileInfo);
                                        }
                                        else if (fileInfo.Extension.EndsWith(noteFileList, StringComparison.OrdinalIgnoreCase))
                                        {
                                            notesFiles.Add(fileInfo);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A bad drop entry is logged and skipped; the other dropped
                                    // files are still collected.
                                    using (StreamWriter stream = new StreamWriter(logFile, true, Encoding.ASCII))
                                    {
                                        stream.WriteLine();
                                        if (ex is System.Security.SecurityException || ex is UnauthorizedAccessException)
                                        {
                                            stream.WriteLine(DateTime.Now + "\tAccess to file " + importFileName + " is denied.");
                                        }
                                        else
                                        {
                                            stream.WriteLine(DateTime.Now + "\tError accessing file " + importFileName + ":  " + ex);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else // they have not do drag and drop
                    {
                        DirectoryInfo importDirectory = new DirectoryInfo(userVars.Storage.GetImportPath());
                        dataFiles.AddRange(importDirectory.GetFilesByExactExtension(dataFileList, SearchOption.TopDirectoryOnly));
                        notesFiles.AddRange(importDirectory.GetFilesByExactExtension(noteFileList, SearchOption.TopDirectoryOnly));
                    }

                    if (dataFiles.Count > 0 || notesFiles.Count > 0)
                    {
                        // get the process that started us
                        string processName = Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly().Location);
                        if (processName.EqualsNoCase("operator10agent.exe"))
                        {
                            // StartImport is placed before && so the import-folder pass runs even
                            // when the sync pass already failed.
                            success = StartImport(logFile, dataFiles, notesFiles) && success;
                        }
                        else
                        {
                            ZendeLiaProgress.ShowDialog((IWin32Window)null, (Icon)null, delegate(ZendeLiaProgress progress)
                            {
                                success = StartImport(logFile, dataFiles, notesFiles, progress) && success;
                            });
                        }
                    }
                }
                catch // thrown if the ImportPath isn't valid
                {
                    // Any exception escaping this pass marks the whole import as failed, unlike
                    // the sync pass.
                    success = false;
                    // A folder that isn't there can't hold the log.
                    if (Directory.Exists(Path.GetDirectoryName(logFile)))
                    {
                        using (StreamWriter stream = new StreamWriter(logFile, true, Encoding.ASCII))
                        {
                            stream.WriteLine();
                            stream.WriteLine(DateTime.Now + "Import path is invalid:\t" + userVars.Storage.GetImportPath());
                        }
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Runs data files before notes files and returns false if any file failed. Because of the
        /// &amp;&amp; short-circuit, the first failing data file stops every later data file and
        /// every notes file from being imported. The caller owns the lists; nothing is removed from
        /// them.
        /// </summary>
        private static bool StartImport(string LogFile, List<FileInfo> DataFiles, List<FileInfo> NoteFiles, ZendeLiaProgress progress = null)
        {
            bool success = true;

            if (progress != null)
            {
                progress.Title = "Operator10® Import";
            }

            // Where the log's folder is missing (an import folder that can't be made), the files
            // are imported without a log.
            using (StreamWriter stream = Directory.Exists(Path.GetDirectoryName(LogFile)) ? new StreamWriter(LogFile, true, Encoding.ASCII) : StreamWriter.Null)
            {
                if (stream != null)
                {
                    stream.WriteLine();
                    // Each run appends a header with the time and licensed user, giving a block
                    // per run in the same log.
                    stream.WriteLine(" Operator10 Import on " + DateTime.Now.ToYYYYMMDDHHMM() + " (" + ZendeLiaLicense.UserName + ")");
                }

                // do the data files
                if (progress == null || progress.Continue)
                {
                    foreach (FileInfo info in DataFiles)
                    {
                        success = success && OP10IMP_Import(null, info.FullName, null, stream, progress);
                    }
                }
                // do the notes
                if (progress == null || progress.Continue)
                {
                    foreach (FileInfo info in NoteFiles)
                    {
                        success = success && OP10NOTE_Import(null, info.FullName, null, stream, progress);
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// <para>Example Fields:</para>
        /// <para>05/23/2007	PROC16	PROC16	Ph	6.52	NUMBER</para>
        /// </summary>
        private static bool OP10IMP_Import(string ImportPath, string FilePath, string Ext, StreamWriter log, ZendeLiaProgress progress)
        {
            if (progress != null)
            {
                progress.Status = "Importing data files...please wait.";
            }

            bool success = true;
            string origFile = "";
            string importFile = "";
            string finalFile = "";

            if (String.IsNullOrEmpty(FilePath))
            {
                origFile = ImportPath + @"\op10." + Ext;
                importFile = ImportPath + @"\op10." + Ext.Substring(0, Ext.Length - 1) + "~"; //Rename to OP10.IM~
                finalFile = ImportPath + @"\op10." + Ext.Substring(0, Ext.Length - 1) + "!"; //Rename to OP10.IM!
            }
            else
            {
                origFile = FilePath;
                // Only the last character is swapped, for example C:\in\op10.imp gives
                // C:\in\op10.im~ and C:\in\op10.im!.
                importFile = FilePath.Substring(0, FilePath.Length - 1) + "~"; //Rename to OP10.IM~
                finalFile = FilePath.Substring(0, FilePath.Length - 1) + "!"; //Rename to OP10.IM!
            }

            //rename file to prevent new entries from modifying file
            try
            {
                // The move makes sure the file read is the one captured now; a writer reopening
                // the original name starts a new file.
                File.Move(origFile, importFile);
            }
            catch (FileNotFoundException)
            {
                if (log != null)
                {
                    log.WriteLine(DateTime.Now + "\tThe file '" + origFile + "' could not be opened.");
                }
                success = false;
            }
            catch (IOException)
            {
                if (log != null)
                {
                    log.WriteLine(DateTime.Now + "\tCould not rename '" + origFile + "' to '" + importFile + "'.");
                }
                success = false;
            }

            if (success)
            {
                string line;

                try
                {
                    if (progress == null || progress.Continue)
                    {
                        // First pass only counts lines to size the progress bar. The bar is
                        // advanced only for lines that pass validation, so it may end short of
                        // full.
                        using (StreamReader counter = File.OpenText(importFile))
                        {
                            int i = 0; while (counter.ReadLine() != null) { i += 1; }
                            if (progress != null)
                            {
                                progress.MaxBarSize = i;
                            }
                        }
                    }

                    // do the auditing
                    using (StreamReader stream = File.OpenText(importFile))
                    {
                        if (log != null)
                        {
                            log.WriteLine(DateTime.Now + "\tOpened '" + importFile + "' for import.");
                        }
                        // Long paths are shortened for the audit entry. Example: with a
                        // 100-character path, the last 77 characters are kept, the partial folder
                        // name before the first backslash is dropped, and "..." is prefixed if a
                        // folder part remains, so the result is at most 80 characters.
                        if (origFile.Length > 80)
                        {
                            string tmp = origFile.Substring(origFile.Length - 77);
                            int pos = tmp.IndexOf('\\');
                            if (pos >= 0)
                            {
                                tmp = tmp.Substring(pos + 1);
                            }
                            if (tmp.IndexOf('\\') >= 0)
                            {
                                tmp = "..." + tmp;
                            }

                            dataAudit.WriteAudit("Import User", tmp, "Import Data", null);
                        }
                        else
                        {
                            dataAudit.WriteAudit("Import User", origFile, "Import Data", null);
                        }

                        // Cancellation is checked before each line, so a stop leaves the rest of
                        // the file unread.
                        while ((progress == null || progress.Continue) && (line = stream.ReadLine()) != null)
                        {
                            // Blank lines, lines starting with ";" and lines starting with a tab
                            // are skipped without logging.
                            if (!String.IsNullOrEmpty(line) && !line.StartsWith(";") && !line.StartsWith("\t"))
                            {
                                // Each match is a double-quoted string, a single-quoted string, or
                                // a run of characters other than comma, caret, tab, CR and LF.
                                // Empty fields between two separators produce no match, so later
                                // fields shift left. Example:
                                // 05/23/2007,PROC16,PROC16,Ph,6.52,NUMBER gives six matches.
                                Regex regex = new Regex(@"(""[^""\r\n]*"")|('[^'\r\n]*')|([^,^\t\r\n]+)");
                                MatchCollection matches = regex.Matches(line);

                                // Four fields are accepted when the line ends with a separator,
                                // such as "05/23/2007,PROC16,PROC16,Ph,". Shorter lines ending in
                                // a separator also pass here but fail VerifyLine's five-field
                                // check.
                                if ((matches.Count >= 5) || line.EndsWith(",") || line.EndsWith("\t")) // Allow this to import since some sampling events have blank analysis concentrations.
                                {
                                    // Lines with more than six fields are dropped without a log
                                    // entry.
                                    if (matches.Count <= 6) // allow the quality fields in case they are present (they will not be imported)
                                    {
                                        // A four-field line is padded to five so that index 4, the
                                        // value, exists and holds null.
                                        string[] brokenLine = new string[(matches.Count == 4) ? 5 : matches.Count];

                                        for (int i = 0; i < matches.Count; i++)
                                        {
                                            // Only leading and trailing quote characters are
                                            // stripped; quotes inside a field remain.
                                            brokenLine[i] = matches[i].ToString().Trim(new char[] { '"', '\'' });
                                        }

                                        //time to put information in database
                                        if ((matches.Count != 4 || brokenLine[4] == null) && VerifyLine(brokenLine, log) != LineValidationEnum.Failed)
                                        {
                                            DateTime dateTime = new DateTime(new TypedDateTime(brokenLine[0]).Value);
                                            // Facility directories are stored with a DATA_ prefix,
                                            // which VerifyLine also adds when it looks up the
                                            // Facility table.
                                            string dir = "DATA_" + brokenLine[1];
                                            string location = brokenLine[2];
                                            string parameter = "";
                                            string method = "";
                                            string value = "";

                                            // We're dealing with a sampling event, if there isn't a parameter or its an analysis method
                                            if (brokenLine.Length == 6 && (StringArrayEx.Contains(SamplingEventField, brokenLine[brokenLine.Length - 1]) || StringArrayEx.Contains(SamplingEventFieldNoPar, brokenLine[brokenLine.Length - 1])))
                                            {
                                                // For a sampling event, the fifth column is the
                                                // value and the sixth names the field being set.
                                                value = brokenLine[brokenLine.Length - 2];
                                                method = brokenLine[brokenLine.Length - 1];
                                                parameter = brokenLine[3];
                                                OP10_Net.OldSampling.SetSamplingValueString(dir, location, dateTime.ToJulian(), parameter, method, value);
                                            }
                                            else // this is ordinary data
                                            {
                                                parameter = brokenLine[3];
                                                // For a padded four-field line, brokenLine[4] is
                                                // null and the value is blank.
                                                TypedData typed = new TypedData(brokenLine[4]);
                                                if (brokenLine.Length == 6)
                                                {
                                                    try
                                                    {
                                                        // Enum.Parse is case-sensitive here, so the sixth
                                                        // column must match a DataType name exactly.
                                                        TypedData.DataType type = (TypedData.DataType)Enum.Parse(typeof(TypedData.DataType), brokenLine[5]);
                                                        typed = new TypedData(typed.Value, type);
                                                    }
                                                    catch
                                                    {
                                                        // A line with an unknown type name is skipped
                                                        // without a log entry or progress step.
                                                        continue;
                                                    }
                                                }
                                                // see if the data could be translated
                                                if (typed.IsBlank() && !String.IsNullOrEmpty(brokenLine[4]) && log != null)
                                                {
                                                    // appears that it was not, so log the problem
                                                    log.WriteLine(DateTime.Now + "\tValue in this line is not valid:  " + DateTimeEx.ToStringHourly(dateTime) + "," + dir + "," + location + "," + parameter + "," + typed.ToStringFull() + "," + typed.Type.ToString());
                                                }
                                                else if (dataData.UpdateItem(dir, location, parameter, dateTime, typed) == false && log != null)
                                                {
                                                    log.WriteLine(DateTime.Now + "\tError saving value in this line:  " + DateTimeEx.ToStringHourly(dateTime) + "," + dir + "," + location + "," + parameter + "," + typed.ToStringFull() + "," + typed.Type.ToString());
                                                }
                                            }

                                            if (progress != null)
                                            {
                                                progress.Increment();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // A cancelled run keeps its "~" name, because the final rename below runs
                        // only on success.
                        if (progress != null && !progress.Continue && log != null)
                        {
                            log.WriteLine(DateTime.Now + "\tImport of Operator10 data stopped manually.");
                            success = false;
                        }
                    }
                }
                catch (FileNotFoundException)
                {
                    if (log != null)
                    {
                        log.WriteLine(DateTime.Now + "\tThe file '" + importFile + "' could not be opened.");
                    }
                    success = false;
                }
            }

            // Rename the file to .im!
            if (success && File.Exists(importFile))
            {
                try
                {
                    if (File.Exists(finalFile))
                    {
                        File.Delete(finalFile);
                    }
                    File.Move(importFile, finalFile);
                    if (log != null)
                    {
                        log.WriteLine(DateTime.Now + "\tImport file renamed to '" + finalFile + "'.");
                    }
                }
                catch (IOException)
                {
                    // A failed final rename leaves the file under its "~" name and is not logged.
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// <para>should be Date, Facility, Location, Parameter, Notes.</para>
        /// </summary>
        private static bool OP10NOTE_Import(string ImportPath, string FilePath, string Ext, StreamWriter log, ZendeLiaProgress progress)
        {
            if (progress != null)
            {
                progress.Status = "Importing notes file...please wait.";
            }

            bool success = true;
            string origFile = "";
            string importFile = "";
            string finalFile = "";

            if (String.IsNullOrEmpty(FilePath))
            {
                origFile = ImportPath + @"\op10note." + Ext;
                importFile = ImportPath + @"\op10note." + Ext.Substring(0, Ext.Length - 1) + "~"; //Rename to OP10NOTE.NO~
                finalFile = ImportPath + @"\op10note." + Ext.Substring(0, Ext.Length - 1) + "!"; //Rename to OP10NOTE.NO!
            }
            else
            {
                origFile = FilePath;
                // For example, C:\in\op10note.not gives C:\in\op10note.no~ and C:\in\op10note.no!.
                importFile = FilePath.Substring(0, FilePath.Length - 1) + "~"; //Rename to OP10NOTE.NO~
                finalFile = FilePath.Substring(0, FilePath.Length - 1) + "!"; //Rename to OP10NOTE.NO!
            }

            //rename file to prevent new entries from modifying file
            try
            {
                File.Move(origFile, importFile);
            }
            catch (FileNotFoundException)
            {
                if (log != null)
                {
                    log.WriteLine(DateTime.Now + "\tImport file '" + origFile + "' could not be opened.");
                }
                success = false;
            }
            catch (IOException)
            {
                if (log != null)
                {
                    log.WriteLine(DateTime.Now + "\tCould not rename '" + origFile + "' to '" + importFile + "'.");
                }
                success = false;
            }

            if (success)
            {
                string line;

                try
                {
                    if (progress == null || progress.Continue)
                    {
                        using (StreamReader counter = File.OpenText(importFile))
                        {
                            int i = 0; while (counter.ReadLine() != null) { i += 1; }
                            if (progress != null)
                            {
                                progress.MaxBarSize = i;
                            }
                        }
                    }

                    using (StreamReader stream = File.OpenText(importFile))
                    {
                        if (log != null)
                        {
                            log.WriteLine(DateTime.Now + "\tImport file '" + importFile + "' opened for import.");
                        }
                        while ((progress == null || progress.Continue) && (line = stream.ReadLine()) != null)
                        {
                            if (!String.IsNullOrEmpty(line) && !line.StartsWith(";") && !line.StartsWith("\t"))
                            {
                                Regex regex = new Regex(@"(""[^""\r\n]*"")|('[^'\r\n]*')|([^,^\t\r\n]+)");
                                MatchCollection matches = regex.Matches(line);
                                // Lines with any other field count, including ones with empty
                                // fields that produce no match, are dropped without logging.
                                if (matches.Count == 5)
                                {
                                    string[] brokenLine = new string[matches.Count];
                                    for (int i = 0; i < matches.Count; i++)
                                    {
                                        brokenLine[i] = matches[i].ToString().Trim(new char[] { '"', '\'' });
                                    }
                                    // With fromNotes true, VerifyLine skips the location and
                                    // parameter lookup. It returns NotesLine once the date,
                                    // facility and permission checks pass.
                                    if (VerifyLine(brokenLine, log, true) == LineValidationEnum.NotesLine)
                                    {
                                        DateTime dateTime = new DateTime(new TypedDateTime(brokenLine[0]).Value);
                                        // Each backslash in the note text becomes a line break, so
                                        // a multi-line note is carried on one file line, for
                                        // example "pump off\checked" becomes two lines.
                                        brokenLine[4] = brokenLine[4].Replace(@"\", Environment.NewLine);
                                        dataNotes.UpdateItem("DATA_" + brokenLine[1],
                                            brokenLine[2], brokenLine[3],
                                            dateTime, brokenLine[4]);

                                        if (progress != null)
                                        {
                                            progress.Increment();
                                        }
                                    }
                                }
                            }
                        }
                        if (progress != null && !progress.Continue && log != null)
                        {
                            log.WriteLine(DateTime.Now + "\tImport of Operator10 Notes stopped manually.");
                            success = false;
                        }
                    }
                }
                catch (FileNotFoundException)
                {
                    if (log != null)
                    {
                        log.WriteLine(DateTime.Now + "\tImport file '" + origFile + "' could not be opened.");
                    }
                    success = false;
                }
            }

            // Rename the file to .no!
            if (success)
            {
                try
                {
                    // File.Delete does not throw when the file is absent, so no existence check is
                    // needed before the move.
                    File.Delete(finalFile);
                    File.Move(importFile, finalFile);

                    if (log != null)
                    {
                        log.WriteLine(DateTime.Now + "\tImport file '" + importFile + "' renamed to '" + finalFile + "'.");
                    }
                }
                catch (IOException)
                {
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Result of VerifyLine. Failed is returned whenever a check does not pass; the other
        /// values say which kind of line passed.
        /// </summary>
        private enum LineValidationEnum
        {
            Failed,
            DataLine,
            SamplingEventLine,
            NotesLine,
        }

        /// <summary>
        /// Validates a data or sampling-event line; see the overload below.
        /// </summary>
        private static LineValidationEnum VerifyLine(string[] brokenLine, StreamWriter log)
        {
            return VerifyLine(brokenLine, log, false);
        }
        /// <summary>
        /// Runs its checks in order: at least five fields, a parseable date, an open SQL
        /// connection, a facility row for DATA_ plus field 1, and the AddEdit permission. For data
        /// lines it then also checks a location or location-parameter lookup. The first failed
        /// check logs one line and returns Failed. A new Sql connection is opened for every line
        /// checked.
        /// </summary>
        private static LineValidationEnum VerifyLine(string[] brokenLine, StreamWriter log, bool fromNotes)
        {
            LineValidationEnum valid = LineValidationEnum.Failed;

            if (brokenLine.Length >= 5)
            {
                // Any date that parses to TypedDateTime.MinValue is treated as unparseable.
                if (new TypedDateTime(brokenLine[0]) != TypedDateTime.MinValue)
                {
                    using (Sql sql = new Sql())
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            string dir = "DATA_" + brokenLine[1];
                            // The facility name is passed as a SQL parameter; the later lookups
                            // build their SQL text with StringEx.SqlSafe instead.
                            if (sql.ReadInt("SELECT COUNT(*) FROM Facility WHERE Directory = @facDir", new SqlParams("@facDir", dir, System.Data.SqlDbType.VarChar)) > 0)
                            {
                                SecurityType type;

                                // get the process that started us
                                string processName = Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly().Location);
                                // The agent runs with AddEdit rights without a per-user check;
                                // interactive runs use the user's Import-section rights for this
                                // facility.
                                if (processName.Equals("operator10agent.exe", StringComparison.OrdinalIgnoreCase))
                                {
                                    type = SecurityType.AddEdit;
                                }
                                else
                                {
                                    type = dataUserSecurity.GetSecurityType(dir, SecuritySection.Import);
                                }

                                // ContainsFlag tests for the AddEdit bit, so a security value
                                // holding more flags still passes.
                                if (type.ContainsFlag(SecurityType.AddEdit))
                                {
                                    // data line
                                    if (!fromNotes)
                                    {
                                        // We're dealing with a sampling event, cause there is no parameter (as well as the fact the last string in the array isn't numeric)
                                        if (StringArrayEx.Contains(SamplingEventFieldNoPar, brokenLine[brokenLine.Length - 1]))
                                        {
                                            // Sampling events need only the location to exist in
                                            // the facility's own location table, whose name
                                            // FacilitySql builds from the directory.
                                            DataTable dtbl = sql.ReadDataTable(dataFacility.FacilitySql("SELECT LocName FROM \"{0}Location\" WHERE LocName = '" + StringEx.SqlSafe(brokenLine[2]) + "'", StringEx.SqlSafe(dir), sql));

                                            if (dtbl.Rows.Count > 0)
                                            {
                                                valid = LineValidationEnum.SamplingEventLine;
                                            }
                                            else
                                            {
                                                // log the problem
                                                if (log != null)
                                                {
                                                    log.WriteLine(DateTime.Now + "\tLocation:Parameter in this line was not found:  " + brokenLine[0] + "," + brokenLine[1] + "," + brokenLine[2] + "," + brokenLine[3] + "," + brokenLine[4]);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Data lines need a row in LP matching location,
                                            // parameter and facility together; a known location
                                            // with an unknown parameter fails.
                                            DataTable dtbl = sql.ReadDataTable("SELECT FacDir, LocName, ParName FROM \"LP\" WHERE LocName = '" +
                                                StringEx.SqlSafe(brokenLine[2]) + "' AND ParName = '" + StringEx.SqlSafe(brokenLine[3]) + "' AND FacDir = '" + StringEx.SqlSafe(dir) + "'");
                                            if (dtbl.Rows.Count > 0)
                                            {
                                                valid = LineValidationEnum.DataLine;
                                            }
                                            else
                                            {
                                                // log the problem
                                                if (log != null)
                                                {
                                                    log.WriteLine(DateTime.Now + "\tLocation:Parameter in this line was not found:  " + brokenLine[0] + "," + brokenLine[1] + "," + brokenLine[2] + "," + brokenLine[3] + "," + brokenLine[4]);
                                                }
                                            }
                                        }
                                    }
                                    // notes line
                                    else
                                    {
                                        // Notes lines skip the location and parameter lookup; the
                                        // facility and permission checks above still apply.
                                        valid = LineValidationEnum.NotesLine;
                                    }
                                }
                                else if (log != null)
                                {
                                    // log the problem
                                    log.WriteLine(DateTime.Now + "\tUser '" + ZendeLiaLicense.UserName + "' does not have import permission.");
                                }
                            }
                            else
                            {
                                if (log != null)
                                {
                                    // log the problem
                                    log.WriteLine(DateTime.Now + "\tFacility is not valid in this line:  " + brokenLine[0] + "," + brokenLine[1] + "," + brokenLine[2] + "," + brokenLine[3] + "," + brokenLine[4]);
                                }
                            }
                        }
                        else
                        {
                            // log the problem
                            if (log != null)
                            {
                                // The log names the configured server and database so that a
                                // connection failure can be traced from the log alone.
                                log.WriteLine(DateTime.Now + "\tUnable to establish SQL connection to server/db:  " + userVars.serverName + "/" + userVars.dbName);
                            }
                        }
                    }
                }
                else
                {
                    if (log != null)
                    {
                        // log the problem
                        log.WriteLine(DateTime.Now + "\tDateTime not valid in this line:  " + brokenLine[0] + "," + brokenLine[1] + "," + brokenLine[2] + "," + brokenLine[3] + "," + brokenLine[4]);
                    }
                }
            }
            return valid;
        }
    }
}
