using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// A default setup: no import or sync folder option, the licence's License row holding the storage path as the
    /// licence makers write it. Import, sync and calculate schedules (in that order) saved through SchedulerSetup are
    /// due; the agent is started with mono-service (its timer ticking each second, verbose log on) while the stand-in
    /// sync server holds its first answer until the import is in and three ticks have passed. The mobile side's
    /// entry carries a note.
    /// </summary>
    public sealed class AgentPassFixture : IDisposable
    {
        public readonly Database Db;
        public readonly string Storage, EventLogFolder;
        public readonly DateTime Yesterday = DateTime.Today.AddDays(-1);
        public DataTable Schedules;

        public AgentPassFixture()
        {
            Db = new Database("agentpass");
            Storage = Path.Combine(Database.Folder, "agentstorage");
            EventLogFolder = Path.Combine(Database.Folder, "agentpass-eventlog");
            Directory.CreateDirectory(Path.Combine(Storage, Db.DataDb));
            int facilityID;
            using (var lic = new Sql(Database.Server, Database.License, false))
                Assert.True(lic.Execute("INSERT INTO License (StoragePath) VALUES (@path)", new SqlParams("@path", Storage, SqlDbType.VarChar)));
            using (var sql = new Sql(Database.Server, Db.DataDb, false))
            {
                foreach (var par in new[] { "PH", "DO" })
                    Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description) VALUES (@dir, 'INFL', @par, @par)",
                        new SqlParams(new ZendeLiaSqlParam("@dir", Db.FacDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@par", par, SqlDbType.VarChar))));
                facilityID = sql.ReadInt("SELECT ID FROM Facility WHERE Directory = @dir", new SqlParams("@dir", Db.FacDir, SqlDbType.VarChar));
            }
            File.WriteAllText(Path.Combine(Storage, Db.DataDb, "plant.imp"),
                Yesterday.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "\t" + Db.FacDir.Substring(5) + "\tINFL\tPH\t7.5\r\n");

            using (var sync = new SyncServer.Server(facilityID))
            {
                using (var wc = new System.Net.WebClient())
                    wc.UploadString(sync.BaseAddress + "/data/upload", "{\"FacilityID\":" + facilityID + ",\"Records\":[{\"DateTime\":\"" + Yesterday.ToString("s") +
                        "\",\"FacDir\":\"" + Db.FacDir + "\",\"LocName\":\"INFL\",\"ParName\":\"DO\",\"Value\":\"4.5\",\"Note\":\"Probe recalibrated\"}]}");

                // As on a machine where the agent never ran: no Agent folder, which the agent makes with its config.xml.
                if (Directory.Exists(Path.GetDirectoryName(SchedulerVars.ConfigFilePath)))
                    Directory.Delete(Path.GetDirectoryName(SchedulerVars.ConfigFilePath), true);
                Assert.True((bool)typeof(Operator10Agent).GetMethod("CreateDefaultConfigXML", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                SchedulerVars.SchedulerChecklist = new List<string> { Database.Server + "|" + Db.DataDb + "|WAS" };
                AgentFixture.EditConfig(doc =>
                {
                    doc.SelectSingleNode("/ZendeLia/Operator10Agent/AgentSettings/VerboseLogging").InnerText = "1";
                    doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings/SchedulerInterval").InnerText = "1000";
                    var settings = doc.SelectSingleNode("/ZendeLia/Operator10Agent").AppendChild(doc.CreateElement("SyncSettings"));
                    settings.AppendChild(doc.CreateElement("APIBase")).InnerText = sync.BaseAddress;
                    settings.AppendChild(doc.CreateElement("AccountNumber")).InnerText = "A-100";
                    settings.AppendChild(doc.CreateElement("APIKey")).InnerText = "key-1";
                });

                using (var owner = new Form { Icon = SystemIcons.Application })
                {
                    owner.Show();
                    (Func<Form, bool>, Action<Form>) sheet = (f => f.GetType().Name == "ScheduleDialog" && f.DialogResult == DialogResult.None, f =>
                    {
                        ((DateTimePicker)Ui.Field(f, "_when")).Value = DateTime.Today;   // daily at midnight
                        f.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).First(b => b.Text == "Add").PerformClick();
                        ((Button)f.AcceptButton).PerformClick();
                    });
                    Ui.Run(() =>
                    {
                        SchedulerSetup.DefineImportSchedule(owner, Database.Server, Db.DataDb);
                        SchedulerSetup.DefineSyncSchedule(owner, Database.Server, Db.DataDb);
                        SchedulerSetup.DefineCalculateSchedule(owner, Database.Server, Db.DataDb);
                    }, sheet, sheet, (f => f is frmCalcSchedule, f => ((Button)f.AcceptButton).PerformClick()), sheet);
                }
                using (var sql = new Sql(Database.Server, Db.DataDb, false))
                    Assert.True(sql.Execute("UPDATE Schedules SET LastRun = @lastRun", new SqlParams("@lastRun", DateTime.Now.AddDays(-1), SqlDbType.DateTime)));

                string lockFile = Path.Combine(Database.Folder, "agentpass.lock");
                string outDir = Path.GetDirectoryName(typeof(Operator10Agent).Assembly.Location);
                var psi = new ProcessStartInfo("mono-service", "-d:" + outDir + " -l:" + lockFile + " " + Path.Combine(outDir, "Operator10Agent.exe")) { UseShellExecute = false };
                psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + EventLogFolder;
                try
                {
                    lock (sync.Kept)   // the server answers nothing while this is held
                    {
                        Process.Start(psi).WaitForExit();
                        AgentFixture.WaitFor(() => Value("PH") != null, 60);
                        Thread.Sleep(3000);
                    }
                    Assert.True(AgentFixture.WaitFor(() => sync.Bodies("/operatorlog/download").Any() && Runs("Calculate") > 0, 120), "the sync or the calculation did not run");
                    Thread.Sleep(3000);   // a later tick's pass, if one ran the calculation again
                }
                finally
                {
                    if (File.Exists(lockFile))
                        Process.Start("kill", File.ReadAllText(lockFile).Trim()).WaitForExit();
                }
                using (var sql = new Sql(Database.Server, Db.DataDb, false))
                    Schedules = sql.ReadDataTable("SELECT SchedType, LastRun FROM Schedules");
            }
        }

        public object Value(string par) => Scalar("SELECT Value FROM " + Db.FacDir + "_Data WHERE LocName = 'INFL' AND ParName = @par AND DateTime LIKE @day", par);

        object Scalar(string query, string par)
        {
            using (var sql = new Sql(Database.Server, Db.DataDb, false))
                return sql.ExecuteScalar(query, new SqlParams(new ZendeLiaSqlParam("@par", par, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@day", Yesterday.ToString("yyyyMMdd") + "%", SqlDbType.VarChar)));
        }

        /// <summary>The agent's verbose entries for the schedules of a kind it ran.</summary>
        public int Runs(string type)
        {
            return Directory.Exists(EventLogFolder) ? Directory.GetFiles(EventLogFolder, "*.log", SearchOption.AllDirectories)
                .Count(e => File.ReadAllText(e).Contains("Running scheduled " + type + ":")) : 0;
        }

        public void Dispose()
        {
            File.Delete(SchedulerVars.ConfigFilePath);
        }
    }

    public class AgentPassTests : IClassFixture<AgentPassFixture>
    {
        readonly AgentPassFixture f;

        public AgentPassTests(AgentPassFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void ImportOnADefaultSetupImportsTheLicencesStorageFolder()
        {
            Assert.Equal(7.5, Convert.ToDouble(f.Value("PH")));
            Assert.True(File.Exists(Path.Combine(f.Storage, f.Db.DataDb, "plant.im!")));
        }

        [Fact]
        public void DueSchedulesRunOnceInOnePassWhileTheTimerTicks()
        {
            Assert.Equal(new[] { 1, 1, 1 }, new[] { "Import", "Sync", "Calculate" }.Select(f.Runs));
            Assert.Single(f.Schedules.Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["LastRun"])).Distinct());
        }

        [Fact]
        public void DownloadedValueIsStoredWithItsNote()
        {
            Assert.Equal(4.5, Convert.ToDouble(f.Value("DO")));
            // As the notes list shows it.
            var note = Assert.Single(new dataNotes(f.Db.Facility).FetchPatchedData().Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "INFL", "DO", new TypedDateTime(f.Yesterday), "Probe recalibrated" },
                new[] { note["LocName"], note["ParName"], note["DataDateTime"], note["NoteText"] });
        }
    }
}
