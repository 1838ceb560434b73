using System;
using System.Diagnostics;
using System.IO;

namespace ZendeLia
{
    /// <summary>
    /// The OPC/DDE log: op10_dde.log in the OpcDde folder of the application data, the file the
    /// other programs open as the OPC/DDE log. Each entry is one line with its time, the server and
    /// database the interface was started on, and the link group.
    /// </summary>
    public class OpcDdeLog
    {
        private static readonly object _lock = new object();
        private readonly string _server;
        private readonly string _database;

        public OpcDdeLog(string Server, string Database)
        {
            _server = Server;
            _database = Database;
        }

        public string LogFilePath
        {
            get { return Path.Combine(Path.Combine(userVars.appDataRoot, "OpcDde"), "op10_dde.log"); }
        }

        /// <summary>
        /// The poll thread writes here too, so entries are written one at a time.
        /// </summary>
        public void WriteLogEntry(string Message, int GroupID)
        {
            try
            {
                lock (_lock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
                    File.AppendAllText(LogFilePath, string.Format("{0}\t{1}/{2}\tGroup {3}\t{4}{5}",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), _server, _database, GroupID, Message, Environment.NewLine));
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError("Failed to write to the OPC/DDE log: " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the log in the program that shows .log files; the groups share the one file.
        /// </summary>
        public void OpenLogFile(int GroupID)
        {
            try
            {
                if (!File.Exists(LogFilePath))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
                    File.CreateText(LogFilePath).Close();
                }
                Process.Start(LogFilePath);
            }
            catch (Exception ex)
            {
                ErrorHandler.Show("Cannot open the OPC/DDE log file:\n" + LogFilePath, "Cannot Open Log", ex);
            }
        }
    }
}
