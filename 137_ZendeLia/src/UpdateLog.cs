/*
 * Writes a plain-text log of a database update. The constructor creates the target directory if
 * needed and opens a new file stamped with the time. The Write methods add tagged lines or framed
 * header and footer blocks. Dispose flushes and closes the writer, so every write must come before
 * it.
 */
using System;
using System.IO;

namespace ZendeLia
{
    /// <summary>
    /// Log file written during a database update.
    /// </summary>
    public class UpdateLog : IDisposable
    {
        private StreamWriter _logFile;

        /// <summary>
        /// Create a new update log file in the given directory.
        /// </summary>
        /// <param name="DestinationPath">Directory to write the log file to.</param>
        public UpdateLog(string DestinationPath)
        {
            if (!Directory.Exists(DestinationPath))
            {
                Directory.CreateDirectory(DestinationPath);
            }
            // The name carries the local time to the minute in yyyyMMddHHmm form. File.CreateText
            // overwrites an existing file, so two logs opened in the same minute end up as one
            // file holding only the later run.
            string strFile = Path.Combine(DestinationPath, string.Format("DBUpdate_1125_{0}.log", DateTime.Now.ToString("yyyyMMddHHmm")));
            this._logFile = File.CreateText(strFile);
        }

        public void Dispose()
        {
            if (this._logFile != null)
            {
                this._logFile.Flush();
                this._logFile.Close();
            }
        }

        /// <summary>
        /// Every Write method uses the writer directly, so calling one after Dispose throws
        /// ObjectDisposedException.
        /// </summary>
        public void WriteEntry(string text)
        {
            this._logFile.WriteLine(text);
        }

        /// <summary>
        /// WriteHeader and WriteFooter form a pair. The header opens with a blank line and an
        /// asterisk rule, and the footer closes with the same rule and a blank line, framing the
        /// entries between them.
        /// </summary>
        public void WriteHeader(string text)
        {
            this._logFile.WriteLine();
            this._logFile.WriteLine("***********************************************************************************************");
            this._logFile.WriteLine("******  " + text + "  ******");
        }

        public void WriteFooter(string text)
        {
            this._logFile.WriteLine("******  " + text + "  ******");
            this._logFile.WriteLine("***********************************************************************************************");
            this._logFile.WriteLine();
        }

        public void WriteInformation(string text)
        {
            this._logFile.WriteLine("INFORMATION:  " + text);
        }

        public void WriteError(string text)
        {
            this._logFile.WriteLine("ERROR:  " + text);
        }

        public void WriteDebug(string text)
        {
            this._logFile.WriteLine("DEBUG:  " + text);
        }

        public void WriteWarning(string text)
        {
            this._logFile.WriteLine("WARNING:  " + text);
        }
    }
}
