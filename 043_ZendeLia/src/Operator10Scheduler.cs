using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Operator10Sync.Models.Config;
using Operator10Sync.Models.Payloads;
using Operator10Sync.Models.Responses;
using Operator10Sync.Services;

namespace ZendeLia
{
    /// <summary>
    /// Runs the Schedules table of every "server|database[|app]" entry on the checklist. A row is
    /// due when its stored job (LinkSchedule) has a trigger time after the row's LastRun (after the
    /// previous check when it never ran) that is not later than now. LastRun is written before the
    /// job starts; one check runs at a time, so no check reads a row before a running one writes it.
    /// </summary>
    public class Operator10Scheduler
    {
        private const string LogSource = "Operator10AgentService";

        private static readonly object _checking = new object();
        private DateTime _lastCheck = DateTime.Now;

        public List<String> ServerChecklist { get; set; }

        public Operator10Scheduler(List<String> serverChecklist)
        {
            ServerChecklist = serverChecklist;
            // The agent reads no program registry, so its provider starts as the one a missing setting means;
            // SchedulerVars.ProviderType saves this value when config.xml has none (userVars' own default is SqlServer).
            userVars.providerType = DBProviderType.Pervasive;
        }

        public void CheckSchedules(Object stateObject)
        {
            // The agent's timer ticks on while a check runs (a sync can take a minute): such a tick is skipped.
            if (!Monitor.TryEnter(_checking))
                return;
            try
            {
                Check();
            }
            finally
            {
                Monitor.Exit(_checking);
            }
        }

        private void Check()
        {
            DateTime now = DateTime.Now, lastCheck = _lastCheck;
            _lastCheck = now;
            userVars.providerType = SchedulerVars.ProviderType;
            userVars.DatabaseTimeout = SchedulerVars.DatabaseTimeout;

            foreach (String check in ServerChecklist)
            {
                string[] parts = check.Split('|');
                try
                {
                    using (Sql sql = new Sql(userVars.providerType, parts[0], parts[1], false))
                    {
                        if (!sql.ConnectionOpen || !sql.TableExists("Schedules"))
                            continue;

                        foreach (DataRow row in sql.ReadDataTable("SELECT SchedID, SchedType, LastRun FROM Schedules").Rows)
                        {
                            SqlParams id = new SqlParams("@id", row["SchedID"], SqlDbType.Int);
                            byte[] job = sql.DeserializeObject("SELECT LinkSchedule FROM Schedules WHERE SchedID = @id", id) as byte[];
                            Dictionary<string, string> linkData = sql.DeserializeObject("SELECT LinkData FROM Schedules WHERE SchedID = @id", id) as Dictionary<string, string>;
                            if (job == null || linkData == null)
                                continue;

                            // The task scheduler opens a job from a file, so the stored bytes are written out first.
                            string jobFile = Path.GetTempFileName();
                            File.WriteAllBytes(jobFile, job);
                            DateTime next;
                            using (TaskScheduler.ScheduledTasks tasks = new TaskScheduler.ScheduledTasks())
                            using (TaskScheduler.Task task = tasks.OpenTask(jobFile))
                            {
                                next = task.NextRunTimeAfter(row["LastRun"] is DBNull ? lastCheck : Convert.ToDateTime(row["LastRun"]));
                            }
                            File.Delete(jobFile);
                            if (next == DateTime.MinValue || next > now)
                                continue;

                            sql.Execute("UPDATE Schedules SET LastRun = @lastRun WHERE SchedID = @id", new SqlParams(
                                new ZendeLiaSqlParam("@lastRun", now, SqlDbType.DateTime),
                                new ZendeLiaSqlParam("@id", row["SchedID"], SqlDbType.Int)));
                            try
                            {
                                RunJob((SchedulerVars.ScheduleType)Convert.ToInt32(row["SchedType"]), linkData, parts.Length > 2 ? parts[2] : "WAS", now);
                            }
                            catch (Exception err)
                            {
                                // One schedule's failure leaves the database's other schedules to run.
                                EventLog.WriteEntry(LogSource, string.Format("{0}\tError running schedule {1} of {2}:  {3}", DateTime.Now, row["SchedID"], check, err), EventLogEntryType.Error);
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    EventLog.WriteEntry(LogSource, string.Format("{0}\tError running the schedules of {1}:  {2}", DateTime.Now, check, err), EventLogEntryType.Error);
                }
            }
        }

        private static void RunJob(SchedulerVars.ScheduleType type, Dictionary<string, string> linkData, string app, DateTime now)
        {
            if (SchedulerVars.VerboseLogging)
                EventLog.WriteEntry(LogSource, string.Format("{0}\tRunning scheduled {1}:  {2}", now, type, string.Join(", ", linkData.Select(d => d.Key + "=" + d.Value))), EventLogEntryType.Information);

            switch (type)
            {
                case SchedulerVars.ScheduleType.Backup:
                    {
                        // MultipleFiles keeps one zip per run, named with the run time; the delete
                        // options then remove that schedule's zips older than the days or months given.
                        string zipName = linkData["ZipName"], zipPath = linkData["ZipPath"];
                        bool multiple = linkData["MultipleFiles"] == "1";
                        string zipFile = Path.Combine(zipPath, (multiple ? zipName + now.ToString("_yyyyMMdd_HHmm") : zipName) + ".zip");
                        // The folder is given ending in a separator: BackupUtility zips the folder its last separator ends.
                        Start(linkData["ExeName"], Quote(linkData["DBPath"] + Path.DirectorySeparatorChar) + " " + Quote(zipFile)).Dispose();

                        if (multiple && linkData["KeepAllBackups"] != "1")
                        {
                            int num = int.Parse(linkData["NumDaysMonths"]);
                            DateTime oldest = linkData["ByDays"] == "1" ? now.AddDays(-num) : now.AddMonths(-num);
                            foreach (FileInfo zip in new DirectoryInfo(zipPath).GetFiles(zipName + "_*.zip"))
                            {
                                if (zip.LastWriteTime < oldest)
                                    zip.Delete();
                            }
                        }
                        break;
                    }
                case SchedulerVars.ScheduleType.Calculate:
                    {
                        // "server,db,user" "Facility <days>" then each facility chosen for the schedule.
                        string args = Quote(string.Format("{0},{1},{2}", linkData["ServerName"], linkData["DbName"], ZendeLiaLicense.UserName)) + " " + Quote("Facility " + linkData["Days"]);
                        foreach (string fac in linkData.Where(d => d.Key.StartsWith("FacName")).Select(d => d.Value))
                            args += " " + Quote(fac);
                        Start(linkData["FileName"], args).Dispose();
                        break;
                    }
                case SchedulerVars.ScheduleType.Import:
                    {
                        // Op10Import runs without a progress window inside the agent; it imports
                        // into the database userVars names, from that database's import folders.
                        userVars.serverName = linkData["ServerName"];
                        userVars.dbName = linkData["DbName"];
                        // The storage root, which the import and sync folders default under, is read from the licence
                        // database as the programs' start reads it (ZendeLiaLicense.AppStartup).
                        using (Sql license = new Sql(userVars.serverName, userVars.dbLicenseName, false))
                            userVars.StoragePath = license.ReadString("SELECT StoragePath FROM License");
                        userVars.Storage = new ZendeLiaStorage();
                        if (!Op10Import.DoImport(null))
                            EventLog.WriteEntry(LogSource, string.Format("{0}\tScheduled import into {1} failed; see Import.log in the import folder.", now, userVars.dbName), EventLogEntryType.Warning);
                        break;
                    }
                case SchedulerVars.ScheduleType.Sync:
                    {
                        SyncConfig config = new SyncConfig()
                        {
                            AppType = app,
                            APIBase = SyncSetting("APIBase"),
                            AccountNumber = SyncSetting("AccountNumber"),
                            APIKey = SyncSetting("APIKey"),
                            ServerName = linkData["ServerName"],
                            DatabaseName = linkData["DbName"]
                        };
                        // Run on the thread pool, so its awaits never wait for a blocked caller's synchronization context.
                        Payload_Process result = Task.Run(() => new Service_SyncingProcessExecutor(config).ExecuteAsync()).GetAwaiter().GetResult();
                        foreach (PayloadMessage message in result.Messages)
                        {
                            if (message.MessageType == PayloadMessageType.ERROR || SchedulerVars.VerboseLogging)
                                EventLog.WriteEntry(LogSource, string.Format("{0}\t{1}", message.Timestamp, message.Message),
                                    message.MessageType == PayloadMessageType.ERROR ? EventLogEntryType.Error : EventLogEntryType.Information);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// The utilities are looked for beside the agent, under the file name the schedule stored.
        /// </summary>
        private static Process Start(string exeName, string args)
        {
            return Process.Start(new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path.GetFileName(exeName)), args) { UseShellExecute = false });
        }

        private static string Quote(string value)
        {
            return "\"" + value.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// The mobile sync service's address and account, kept in the agent's config.xml under
        /// /ZendeLia/Operator10Agent/SyncSettings.
        /// </summary>
        private static string SyncSetting(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(SchedulerVars.ConfigFilePath);
            XmlNode node = doc.SelectSingleNode("/ZendeLia/Operator10Agent/SyncSettings/" + name);
            return node != null ? node.InnerText : string.Empty;
        }
    }
}
