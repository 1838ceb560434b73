/*
 * Lets a user define three kinds of Windows scheduled task, for calculation, import and sync, and
 * keeps each one in the Schedules table rather than only on disk. Each Define method follows the
 * same path. It removes the temp job file and restores it from the LinkSchedule blob of the row
 * whose SchedType matches. It then opens or creates the task from that file and shows the task's
 * schedule property sheet. If the sheet is accepted, it saves the task, reads the job file back,
 * and writes those bytes plus a dictionary of launch data into LinkSchedule and LinkData,
 * inserting a row first when none of that type exists. Every failure ends in one catch per method
 * that logs the error and shows it.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using TaskScheduler;

namespace ZendeLia
{
    /// <summary>
    /// SchedulerSetup helps you setup Calculate Schedules, Import Schedules, and Sync Schedules
    /// </summary>
    public class SchedulerSetup
    {
        /// <summary>
        /// The overload without parameters passes a null Owner, and the property sheet below
        /// then opens without a parent window.
        /// </summary>
        public static void DefineCalculateSchedule()
        {
            // Server and DbName are also passed as null, so the form and the Sql connection
            // receive no server or database from this overload.
            DefineCalculateSchedule(null, null, null);
        }
        /// <summary>
        /// Only the calculation flow asks the user first: frmCalcSchedule supplies the facility
        /// names and day count stored in LinkData. A dialog result other than OK returns without
        /// touching the scheduler or the database.
        /// </summary>
        public static void DefineCalculateSchedule(Form Owner, string Server, string DbName)
        {
            try
            {
                using (frmCalcSchedule frmSched = new frmCalcSchedule(Server, DbName))
                {
                    if (frmSched.ShowDialog() == DialogResult.OK)
                    {
                        using (TaskScheduler.ScheduledTasks scheduler = new TaskScheduler.ScheduledTasks())
                        {
                            // The scheduler and connection are opened only after the form is
                            // accepted; if the connection does not report itself open, the method
                            // ends quietly with nothing saved and no message shown.
                            using (Sql conn = new Sql(SchedulerVars.ProviderType, Server, DbName, true))
                            {
                                if (conn != null && conn.ConnectionOpen)
                                {
                                    TaskScheduler.Task t = null;

                                    // The job file lives in the temp folder under a fixed name, so
                                    // each run of the calculation flow reuses the same path.
                                    string module = System.IO.Path.Combine(Path.GetTempPath(), SchedulerVars.calcFileName);

                                    // Deleting first means a file left by an earlier run is never
                                    // mistaken for the stored schedule, and File.Delete does not
                                    // fail when the file is absent. With no stored row, the
                                    // File.Exists test below is then false and a new task is
                                    // created.
                                    File.Delete(module);

                                    // parms4 carries only @schedType here and is reused for both
                                    // reads below and for the COUNT before the insert.
                                    SqlParams parms4 = new SqlParams("@schedType", (int)SchedulerVars.ScheduleType.Calculate, SqlDbType.Int);
                                    if (conn.ReadInt("SELECT COUNT(*) FROM Schedules WHERE SchedType = @schedType", parms4) > 0)
                                    {
                                        // LinkSchedule holds the raw bytes of the job file saved
                                        // by an earlier run. Only a byte[] result is written back
                                        // to disk, so a null or other value leaves no file and
                                        // leads to a fresh task.
                                        object jobObj = conn.DeserializeObject("SELECT LinkSchedule FROM Schedules WHERE SchedType = @schedType", parms4);
                                        if (jobObj != null && jobObj is byte[])
                                        {
                                            byte[] jobFile = (byte[])jobObj;
                                            // FileMode.Create overwrites any file at the path,
                                            // giving an exact copy of the stored bytes.
                                            using (FileStream writer = new FileStream(module, FileMode.Create, FileAccess.ReadWrite)) { writer.Write(jobFile, 0, jobFile.Length); }
                                        }
                                    }
                                    // Whether the task is opened or created depends only on the
                                    // file restored above, so editing an existing schedule starts
                                    // from its stored settings.
                                    if (File.Exists(module))
                                        t = scheduler.OpenTask(module);
                                    else
                                        t = scheduler.CreateTask(module);

                                    // When Owner is null, the sheet opens without a parent window.
                                    // When the user cancels the sheet, nothing is saved to
                                    // the database.
                                    if (t.DisplayPropertySheet(Task.PropPages.Schedule, "Operator10 Scheduled Calculations", Owner != null ? Owner.Handle : IntPtr.Zero, Owner != null ? Owner.Icon.Handle : IntPtr.Zero))
                                    {
                                        // Save must come before the read below, because the bytes
                                        // stored in the database are taken from the job file that
                                        // Save writes at module.
                                        t.Save();
                                        using (FileStream reader = new FileStream(module, FileMode.Open, FileAccess.ReadWrite))
                                        {
                                            // Write the stream out as a blog to serialize to the database
                                            byte[] buffer = new byte[reader.Length];
                                            // The buffer is sized to the whole file, and those
                                            // bytes become the @linkSched value.
                                            reader.Read(buffer, 0, (int)reader.Length);

                                            // Data file will store what database to calculate specifically
                                            Dictionary<string, string> dataFile = new Dictionary<string, string>();
                                            // The calculation entry points at CalculateUtility.exe
                                            // in the folder of the running executable.
                                            dataFile.Add("FileName", System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "CalculateUtility.exe"));
                                            dataFile.Add("ServerName", Server);
                                            dataFile.Add("DbName", DbName);
                                            // Facility names get numbered keys in enumeration
                                            // order, so names A and B become FacName0 = A and
                                            // FacName1 = B; the count starts at zero on each call.
                                            int faccount = 0;
                                            foreach (string fName in frmSched.FacNames)
                                            {
                                                dataFile.Add(string.Format("FacName{0}", faccount), fName);
                                                faccount++;
                                            }
                                            dataFile.Add("Days", frmSched.Days.ToString());

                                            string sql = "SELECT COUNT(*) FROM Schedules WHERE SchedType = @schedType";
                                            // The count is read again so that a row is inserted
                                            // only when none of this type exists. The UPDATE below
                                            // then fills both blobs, either in that new row or in
                                            // every existing row of the type.
                                            if (conn.ReadInt(sql, parms4) == 0)
                                            {
                                                sql = "INSERT INTO Schedules (SchedName, SchedDesc, SchedType) VALUES ('Operator10 Calc', 'Operator10 Scheduled Calculations', @schedType)";
                                                // parms4 is rebuilt with the same single parameter
                                                // before the insert, then replaced again below with
                                                // the three parameters the UPDATE needs.
                                                parms4 = new SqlParams("@schedType", (int)SchedulerVars.ScheduleType.Calculate, SqlDbType.Int);
                                                conn.Execute(sql, parms4);
                                            }

                                            sql = "UPDATE Schedules SET LinkData = @linkData, LinkSchedule = @linkSched WHERE SchedType = @schedType";
                                            // The dictionary and the job bytes are both passed as
                                            // VarBinary parameter values, and the row is chosen by
                                            // @schedType.
                                            parms4 = new SqlParams(new ZendeLiaSqlParam[]{
                                                new ZendeLiaSqlParam("@schedType", (int)SchedulerVars.ScheduleType.Calculate, SqlDbType.Int, false),
                                                new ZendeLiaSqlParam("@linkData", dataFile, SqlDbType.VarBinary, true),
                                                new ZendeLiaSqlParam("@linkSched", buffer, SqlDbType.VarBinary, true)
                                            });
                                            conn.Execute(sql, parms4);

                                        }
                                    }
                                    // The task is disposed both when the sheet was accepted and
                                    // when it was cancelled.
                                    t?.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the form, the scheduler, the file steps or the database lands
                // here. Its message is logged with a prefix naming the schedule type and then
                // shown to the user, and the method returns normally, so the caller never sees the
                // exception.
                ErrorHandler.WriteError(String.Format("Error in Calculation Schedule: {0}", ex.Message));
                ErrorHandler.Show("An error has occurred and scheduling cannot continue.\n\nChanges have been lost, but any existing schedules will remain.",
                    "Unexpected Error", ex);
            }
        }

        /// <summary>
        /// Passes null for owner, server and database, so the property sheet opens without a parent
        /// window.
        /// </summary>
        public static void DefineImportSchedule()
        {
            DefineImportSchedule(null, null, null);
        }
        /// <summary>
        /// The import flow has no form of its own: it goes straight to the stored job and the
        /// property sheet, and its LinkData carries no facility list or day count.
        /// </summary>
        public static void DefineImportSchedule(Form Owner, string Server, string DbName)
        {
            try
            {
                using (TaskScheduler.ScheduledTasks scheduler = new TaskScheduler.ScheduledTasks())
                {
                    using (Sql conn = new Sql(SchedulerVars.ProviderType, Server, DbName, true))
                    {
                        if (conn != null && conn.ConnectionOpen)
                        {
                            TaskScheduler.Task t = null;

                            string module = System.IO.Path.Combine(Path.GetTempPath(), SchedulerVars.importFileName);

                            // A leftover file would otherwise be opened as if it were the stored
                            // import schedule.
                            File.Delete(module);//remove this if it exists

                            SqlParams parms = new SqlParams("@schedType", (int)SchedulerVars.ScheduleType.Import, SqlDbType.Int);
                            string sqlString = "SELECT COUNT(*) FROM Schedules WHERE SchedType = @schedType";
                            if (conn.ReadInt(sqlString, parms) > 0)
                            {
                                sqlString = "SELECT LinkSchedule FROM Schedules WHERE SchedType = @schedType";
                                // An import row whose LinkSchedule is not a byte array is treated
                                // like no row at all: no file is written and a new task is
                                // created.
                                object jobObj = conn.DeserializeObject(sqlString, parms);
                                if (jobObj != null && jobObj is byte[])
                                {
                                    byte[] jobFile = (byte[])jobObj;
                                    using (FileStream writer = new FileStream(module, FileMode.Create, FileAccess.ReadWrite)) { writer.Write(jobFile, 0, jobFile.Length); }
                                }
                            }

                            if (File.Exists(module))
                                t = scheduler.OpenTask(module);
                            else
                                t = scheduler.CreateTask(module);

                            // Declining the sheet skips the save, so the stored row and its blobs
                            // stay as they were.
                            if (t.DisplayPropertySheet(Task.PropPages.Schedule, "Operator10 Scheduled Import", Owner != null ? Owner.Handle : IntPtr.Zero, Owner != null ? Owner.Icon.Handle : IntPtr.Zero))
                            {
                                t.Save();
                                using (FileStream reader = new FileStream(module, FileMode.Open, FileAccess.ReadWrite))
                                {
                                    // Write the stream out as a blog to serialize to the database
                                    byte[] buffer = new byte[reader.Length];
                                    reader.Read(buffer, 0, (int)reader.Length);

                                    // Data file will store what database to import data to and resolve SqlParams
                                    Dictionary<string, string> dataFile = new Dictionary<string, string>();
                                    // Here the executable path is built from
                                    // Application.StartupPath, pointing at ImportUtility.exe
                                    // beside the application.
                                    dataFile.Add("FileName", System.IO.Path.Combine(Application.StartupPath, "ImportUtility.exe"));
                                    dataFile.Add("ServerName", Server);
                                    dataFile.Add("DbName", DbName);

                                    sqlString = "SELECT COUNT(*) FROM Schedules WHERE SchedType = @schedType";
                                    // parms2 holds only @schedType when the INSERT runs; the two
                                    // blob parameters are added to it only afterwards, for the
                                    // UPDATE. The COUNT itself uses a separate SqlParams instance.
                                    SqlParams parms2 = new SqlParams("@schedType", (int)SchedulerVars.ScheduleType.Import, SqlDbType.Int);
                                    if (conn.ReadInt(sqlString, new SqlParams("@schedType", (int)SchedulerVars.ScheduleType.Import, SqlDbType.Int)) == 0)
                                    {
                                        sqlString = "INSERT INTO Schedules (SchedName, SchedDesc, SchedType) VALUES ('Operator10 Import', 'Operator10 Scheduled Import', @schedType)";
                                        conn.Execute(sqlString, parms2);
                                    }

                                    sqlString = "UPDATE Schedules SET LinkData = @linkData, LinkSchedule = @linkSched WHERE SchedType = @schedType";
                                    // Adding to parms2 gives the UPDATE all three parameters, and
                                    // the row inserted just above, if any, is one it fills.
                                    parms2.Add("@linkData", dataFile, SqlDbType.VarBinary, true);
                                    parms2.Add("@linkSched", buffer, SqlDbType.VarBinary, true);
                                    conn.Execute(sqlString, parms2);

                                }
                            }
                            t?.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Import failures are logged with their own prefix and shown with the same message
                // as the other two schedule types.
                ErrorHandler.WriteError(String.Format("Error in Import Schedule: {0}", ex.Message));
                ErrorHandler.Show("An error has occurred and scheduling cannot continue.\n\nChanges have been lost, but any existing schedules will remain.",
                    "Unexpected Error", ex);
            }
        }

        /// <summary>
        /// The sync flow has no parameterless overload, and owner must not be null here: its Handle
        /// and Icon are read directly for the property sheet, so a null owner ends in the catch
        /// below.
        /// </summary>
        public static void DefineSyncSchedule(Form owner, string server, string dbName)
        {
            try
            {
                using (TaskScheduler.ScheduledTasks scheduler = new TaskScheduler.ScheduledTasks())
                {
                    using (Sql conn = new Sql(SchedulerVars.ProviderType, server, dbName, true))
                    {
                        if (conn != null && conn.ConnectionOpen)
                        {
                            TaskScheduler.Task t = null;

                            string module = System.IO.Path.Combine(Path.GetTempPath(), SchedulerVars.syncFileName);

                            File.Delete(module);

                            string query = "SELECT COUNT(*) FROM Schedules WHERE SchedType = @schedType";
                            // Each sync query builds a new SqlParams with the same @schedType
                            // value instead of reusing one instance.
                            if (conn.ReadInt(query, new SqlParams("@schedType", (int)SchedulerVars.ScheduleType.Sync, SqlDbType.Int)) > 0)
                            {
                                query = "SELECT LinkSchedule FROM Schedules WHERE SchedType = @schedType";
                                object jobObj = conn.DeserializeObject(query, new SqlParams("@schedType", (int)SchedulerVars.ScheduleType.Sync, SqlDbType.Int));
                                if (jobObj != null && jobObj is byte[])
                                {
                                    byte[] jobFile = (byte[])jobObj;
                                    using (FileStream writer = new FileStream(module, FileMode.Create, FileAccess.ReadWrite)) { writer.Write(jobFile, 0, jobFile.Length); }
                                }
                            }

                            if (System.IO.File.Exists(module) == true)
                                t = scheduler.OpenTask(module);
                            else
                                t = scheduler.CreateTask(module);

                            if (t.DisplayPropertySheet(Task.PropPages.Schedule, "Operator10 Mobile Sync", owner.Handle, owner.Icon.Handle))
                            {
                                t.Save();
                                using (FileStream reader = new FileStream(module, FileMode.Open, FileAccess.ReadWrite))
                                {
                                    // Write the stream out as a blog to serialize to the database
                                    byte[] buffer = new byte[reader.Length];
                                    reader.Read(buffer, 0, (int)reader.Length);

                                    // Data file will store what database to import data to and resolve SqlParams
                                    Dictionary<string, string> dataFile = new Dictionary<string, string>();
                                    // Sync LinkData stores only the server and database; unlike
                                    // the other two types it has no FileName entry.
                                    dataFile.Add("ServerName", server);
                                    dataFile.Add("DbName", dbName);

                                    query = "SELECT COUNT(*) FROM Schedules WHERE SchedType = @schedType";
                                    // As in the import flow, parms2 goes to the INSERT with only
                                    // @schedType and gains the two blob parameters afterwards for
                                    // the UPDATE.
                                    SqlParams parms2 = new SqlParams("@schedType", (int)SchedulerVars.ScheduleType.Sync, SqlDbType.Int);
                                    if (conn.ReadInt(query, new SqlParams("@schedType", (int)SchedulerVars.ScheduleType.Sync, SqlDbType.Int)) == 0)
                                    {
                                        query = "INSERT INTO Schedules (SchedName, SchedDesc, SchedType) VALUES ('Operator10 Sync', 'Operator10 Mobile Sync', @schedType)";
                                        conn.Execute(query, parms2);
                                    }

                                    query = "UPDATE Schedules SET LinkSchedule = @linkSched, LinkData = @linkData WHERE SchedType = @schedType";
                                    parms2.Add("@linkSched", buffer, SqlDbType.VarBinary, true);
                                    parms2.Add("@linkData", dataFile, SqlDbType.VarBinary, true);
                                    conn.Execute(query, parms2);
                                }
                            }
                            t?.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Sync failures are logged with their own prefix before the shared message is
                // shown.
                ErrorHandler.WriteError(String.Format("Error in Sync Schedule: {0}", ex.Message));
                ErrorHandler.Show("An error has occurred and scheduling cannot continue.\n\nChanges have been lost, but any existing schedules will remain.",
                    "Unexpected Error", ex);
            }
        }
    }
}
