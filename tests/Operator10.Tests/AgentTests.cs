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
using System.Xml;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// Backup, calculate, import and sync schedules saved through the program's own dialogs (frmScheduleBackup,
    /// SchedulerSetup, the task sheet of the TaskScheduler stand-in) on a database made by the program's code,
    /// each a daily trigger at midnight; the agent's Operator10Scheduler checks once (nothing is due), then again
    /// after the rows' LastRun is set back a day, as a day later. The sync goes to the stand-in server (stubs/SyncServer).
    /// </summary>
    public sealed class AgentFixture : IDisposable
    {
        public const string Server = Database.Server, App = "WAS";
        public readonly Database Db;
        public readonly SyncServer.Server Sync;
        public readonly string Root, ZipFolder, ImportFolder;
        public readonly DateTime Yesterday = DateTime.Today.AddDays(-1);
        public int RunBeforeDue = -1, RunWhenDue = -1, FacilityID;
        public List<string> Windows;

        public AgentFixture()
        {
            Root = Path.Combine(Database.Folder, "agent");
            ZipFolder = Path.Combine(Root, "zips");
            ImportFolder = Path.Combine(Root, "import");
            Directory.CreateDirectory(ZipFolder);
            Directory.CreateDirectory(ImportFolder);
            // On the test's own thread: Mono's WindowsFormsSynchronizationContext posts every completion (WebClient's
            // among them) to one control, made on the first thread that makes a window, so no window is made on a thread that ends.
            Db = new Database("agentjobs");
            Sync = new SyncServer.Server();

            userVars.dbName = Db.DataDb;
            using (var sql = new Sql(Server, Db.DataDb, false))
            {
                foreach (var lp in new[] { "FLOW|0|", "BOD|0|", "PH|0|", "DO|0|", "TOTAL|1|FB_SUM" })
                {
                    var p = lp.Split('|');
                    Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Formula, FormulaName) VALUES (@dir, 'INFL', @par, @par, @formula, @name)",
                        new SqlParams(new ZendeLiaSqlParam("@dir", Db.FacDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@par", p[0], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@formula", p[1] == "1", SqlDbType.Bit), new ZendeLiaSqlParam("@name", p[2], SqlDbType.VarChar))));
                }
                FacilityID = sql.ReadInt("SELECT ID FROM Facility WHERE Directory = @dir", new SqlParams("@dir", Db.FacDir, SqlDbType.VarChar));
                Sync.FacilityIDs.Add(FacilityID);
            }
            Assert.True(new dataFormula(Db.Facility).AddItem(Db.Facility, "FB_SUM", "[INFL:FLOW]+[INFL:BOD]", ""));
            Assert.True(dataData.UpdateItem(Db.FacDir, "INFL", "FLOW", Yesterday, new TypedData("2")));
            Assert.True(dataData.UpdateItem(Db.FacDir, "INFL", "BOD", Yesterday, new TypedData("3")));
            Sql.SetOption("ImportPath", ImportFolder);
            Sql.SetOption("DataPortSyncPath", Path.Combine(ImportFolder, "sync"));
            File.WriteAllText(Path.Combine(ImportFolder, "plant.imp"),
                Yesterday.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "\t" + Db.FacDir.Substring(5) + "\tINFL\tPH\t7.5\r\n");
            // The mobile side's entry, waiting on the server.
            using (var wc = new System.Net.WebClient())
                wc.UploadString(Sync.BaseAddress + "/data/upload", "{\"FacilityID\":" + FacilityID + ",\"Records\":[{\"DateTime\":\"" + Yesterday.ToString("s") +
                    "\",\"FacDir\":\"" + Db.FacDir + "\",\"LocName\":\"INFL\",\"ParName\":\"DO\",\"Value\":\"4.5\"}]}");

            // The agent's config.xml as the agent writes it, the checklist as the program stores it, the sync account.
            // As on a machine where the agent never ran: no Agent folder, which the agent makes with its config.xml.
            if (Directory.Exists(Path.GetDirectoryName(SchedulerVars.ConfigFilePath)))
                Directory.Delete(Path.GetDirectoryName(SchedulerVars.ConfigFilePath), true);
            Assert.True((bool)typeof(Operator10Agent).GetMethod("CreateDefaultConfigXML", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            SchedulerVars.SchedulerChecklist = new List<string> { Server + "|" + Db.DataDb + "|" + App };
            EditConfig(doc =>
            {
                var sync = doc.SelectSingleNode("/ZendeLia/Operator10Agent").AppendChild(doc.CreateElement("SyncSettings"));
                sync.AppendChild(doc.CreateElement("APIBase")).InnerText = Sync.BaseAddress;
                sync.AppendChild(doc.CreateElement("AccountNumber")).InnerText = "A-100";
                sync.AppendChild(doc.CreateElement("APIKey")).InnerText = "key-1";
            });

            var scheduler = new Operator10Scheduler(SchedulerVars.SchedulerChecklist);
            using (var owner = new Form { Icon = SystemIcons.Application })
            {
                owner.Show();
                (Func<Form, bool>, Action<Form>) sheet = (f => f.GetType().Name == "ScheduleDialog" && f.DialogResult == DialogResult.None, f =>
                {
                    ((DateTimePicker)Ui.Field(f, "_when")).Value = DateTime.Today;   // daily (the sheet's first kind) at midnight
                    f.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).First(b => b.Text == "Add").PerformClick();
                    ((Button)f.AcceptButton).PerformClick();
                });
                Windows = Ui.Run(() =>
                {
                    using (var frm = new frmScheduleBackup(Server, Db.DataDb))
                    {
                        frm.Show(owner);
                        ((TextBox)Ui.Field(frm, "txtFileName")).Text = Db.DataDb;
                        ((ZendeLiaTextBox)Ui.Field(frm, "atbFilePath")).Text = ZipFolder;
                        Ui.Click(frm, "btnSchedSetup_Click");
                        Ui.Click(frm, "btnOK_Click");
                    }
                    SchedulerSetup.DefineCalculateSchedule(owner, Server, Db.DataDb);
                    SchedulerSetup.DefineImportSchedule(owner, Server, Db.DataDb);
                    SchedulerSetup.DefineSyncSchedule(owner, Server, Db.DataDb);
                }, sheet, (f => f is frmCalcSchedule, f =>
                {
                    ((NumericUpDown)Ui.Field(f, "nupDays")).Value = 3;
                    ((Button)f.AcceptButton).PerformClick();
                }), sheet, sheet, sheet);
            }
            Assert.Equal(4, Count("SELECT COUNT(*) FROM Schedules"));

            scheduler.CheckSchedules(null);
            RunBeforeDue = Count("SELECT COUNT(*) FROM Schedules WHERE LastRun IS NOT NULL");
            // A day later: the backup first, left alone until its zip is written (the stand-in's SQLite journal
            // files come and go while the database is used, and a file gone before it is read fails the zip).
            DateTime dayLater = DateTime.Now;
            SetLastRun((int)SchedulerVars.ScheduleType.Backup, dayLater.AddDays(-1));
            scheduler.CheckSchedules(null);
            WaitFor(() => File.Exists(Path.Combine(ZipFolder, Db.DataDb + ".zip")), 60);
            foreach (SchedulerVars.ScheduleType type in Enum.GetValues(typeof(SchedulerVars.ScheduleType)))
                if (type != SchedulerVars.ScheduleType.Backup)
                    SetLastRun((int)type, dayLater.AddDays(-1));
            scheduler.CheckSchedules(null);
            RunWhenDue = Count("SELECT COUNT(*) FROM Schedules WHERE LastRun >= @d", new SqlParams("@d", dayLater, SqlDbType.DateTime));
        }

        public int Count(string query, SqlParams parms = null)
        {
            using (var sql = new Sql(Server, Db.DataDb, false))
                return sql.ReadInt(query, parms);
        }

        public object Value(string par, DateTime day)
        {
            using (var sql = new Sql(Server, Db.DataDb, false))
                return sql.ExecuteScalar("SELECT Value FROM " + Db.FacDir + "_Data WHERE LocName = 'INFL' AND ParName = @par AND DateTime LIKE @day",
                    new SqlParams(new ZendeLiaSqlParam("@par", par, SqlDbType.VarChar), new ZendeLiaSqlParam("@day", day.ToString("yyyyMMdd") + "%", SqlDbType.VarChar)));
        }

        public static void EditConfig(Action<XmlDocument> edit)
        {
            var doc = new XmlDocument();
            doc.Load(SchedulerVars.ConfigFilePath);
            edit(doc);
            doc.Save(SchedulerVars.ConfigFilePath);
        }

        public void SetLastRun(int schedType, DateTime lastRun)
        {
            using (var sql = new Sql(Server, Db.DataDb, false))
                Assert.True(sql.Execute("UPDATE Schedules SET LastRun = @lastRun WHERE SchedType = @type",
                    new SqlParams(new ZendeLiaSqlParam("@lastRun", lastRun, SqlDbType.DateTime), new ZendeLiaSqlParam("@type", schedType, SqlDbType.Int))));
        }

        public static bool WaitFor(Func<bool> done, int seconds)
        {
            for (DateTime until = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < until;)
                Thread.Sleep(250);
            return done();
        }

        public void Dispose()
        {
            Sync.Dispose();
            File.Delete(SchedulerVars.ConfigFilePath);
        }
    }

    public class AgentTests : IClassFixture<AgentFixture>
    {
        readonly AgentFixture f;

        public AgentTests(AgentFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void SchedulesRunOnlyWhenDueAndRecordLastRun()
        {
            Assert.Equal(new[] { "ScheduleDialog", "frmCalcSchedule", "ScheduleDialog", "ScheduleDialog", "ScheduleDialog" }, f.Windows);
            Assert.Equal(0, f.RunBeforeDue);
            Assert.Equal(4, f.RunWhenDue);
        }

        // The backup dialog over the saved schedule: its file name cleared, Save turns off, so no schedule is stored without a name.
        [Fact]
        public void ABackupScheduleWithoutANameCannotBeSaved()
        {
            bool before, after;
            using (var frm = new frmScheduleBackup(AgentFixture.Server, f.Db.DataDb))
            {
                frm.Show();
                var save = ((ToolStrip)Ui.Field(frm, "statusBar_Main")).Items["btnSave"];
                Ui.Call(frm, "ValidateForm");
                before = save.Enabled;
                ((TextBox)Ui.Field(frm, "txtFileName")).Text = "";
                Ui.Click(frm, "txtFileName_Validated");
                after = save.Enabled;
            }
            Assert.True(before);
            Assert.False(after);
        }

        [Fact]
        public void BackupScheduleWritesTheZip()
        {
            string zip = Path.Combine(f.ZipFolder, f.Db.DataDb + ".zip");
            Assert.True(AgentFixture.WaitFor(() => File.Exists(zip) && new FileInfo(zip).Length > 0, 60), "no " + zip);
            using (var archive = new System.IO.Compression.ZipArchive(File.OpenRead(zip)))
            {
                // The database's folder, and none of the folders beside it.
                var names = archive.Entries.Select(e => e.FullName).ToList();
                Assert.Contains("options.btr", names);
                Assert.Contains(f.Db.FacDir.ToLowerInvariant() + "/data.btr", names);
                Assert.DoesNotContain(names, n => Directory.Exists(Path.Combine(Database.Folder, n.Split('/')[0])));
            }
        }

        [Fact]
        public void CalculateScheduleStoresTheFormulaValue()
        {
            Assert.True(AgentFixture.WaitFor(() => f.Value("TOTAL", f.Yesterday) != null, 90), "no formula value");
            Assert.Equal(5.0, Convert.ToDouble(f.Value("TOTAL", f.Yesterday)));
        }

        [Fact]
        public void ImportScheduleImportsTheFolder()
        {
            Assert.Equal(7.5, Convert.ToDouble(f.Value("PH", f.Yesterday)));
            Assert.True(File.Exists(Path.Combine(f.ImportFolder, "plant.im!")));
        }

        [Fact]
        public void ASyncFileThatFailsLeavesTheImportFolderToBeImported()
        {
            // The sync file can't be renamed to its "~" name, which an interrupted import left behind.
            string sync = Path.Combine(f.ImportFolder, "sync");
            DateTime day = f.Yesterday.AddDays(-2);
            File.WriteAllText(Path.Combine(sync, "mobile.imp"), "");
            File.WriteAllText(Path.Combine(sync, "mobile.im~"), "");
            File.WriteAllText(Path.Combine(f.ImportFolder, "later.imp"),
                day.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "\t" + f.Db.FacDir.Substring(5) + "\tINFL\tPH\t7.1\r\n");
            try
            {
                // ImportUtility with no file named imports the database's folders, through Op10Import as the schedule does.
                var psi = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(typeof(Operator10Agent).Assembly.Location), "ImportUtility.exe"),
                    "\"" + AgentFixture.Server + "," + f.Db.DataDb + "\" \"\"") { UseShellExecute = false };
                using (var import = Process.Start(psi))
                    Assert.True(import.WaitForExit(60000), "ImportUtility did not end");
            }
            finally
            {
                File.Delete(Path.Combine(sync, "mobile.imp"));
                File.Delete(Path.Combine(sync, "mobile.im~"));
            }
            Assert.Equal(7.1, Convert.ToDouble(f.Value("PH", day)));
        }

        [Fact]
        public void SyncScheduleUploadsTheLpsAndDownloadsValues()
        {
            var meta = f.Sync.Bodies("/sync/meta").First();
            Assert.Equal("A-100", (string)meta["AccountNumber"]);
            Assert.Equal(f.Db.DataDb, (string)meta["AuthorizationFactor"]);
            Assert.Equal(AgentFixture.App, (string)meta["AppType"]);
            var lps = f.Sync.Bodies("/lp/upload").First()["Records"].Select(r => (string)r["DisplayName"]).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "INFL:BOD", "INFL:DO", "INFL:FLOW", "INFL:PH", "INFL:TOTAL" }, lps);
            Assert.NotEmpty(f.Sync.Bodies("/alpha/sync"));
            Assert.Equal(4.5, Convert.ToDouble(f.Value("DO", f.Yesterday)));
        }

        // The sync schedule, due, run once against the server given; the agent then points at the fixture's server again.
        void SyncWith(SyncServer.Server server)
        {
            AgentFixture.EditConfig(doc => doc.SelectSingleNode("/ZendeLia/Operator10Agent/SyncSettings/APIBase").InnerText = server.BaseAddress);
            try
            {
                f.SetLastRun((int)SchedulerVars.ScheduleType.Sync, DateTime.Now.AddDays(-1));
                new Operator10Scheduler(SchedulerVars.SchedulerChecklist).CheckSchedules(null);
            }
            finally
            {
                AgentFixture.EditConfig(doc => doc.SelectSingleNode("/ZendeLia/Operator10Agent/SyncSettings/APIBase").InnerText = f.Sync.BaseAddress);
            }
        }

        [Fact]
        public void RefusingServerGetsTheFailureReport()
        {
            using (var server = new SyncServer.Server(f.FacilityID))
            {
                server.Refused.Add("/data/download");
                SyncWith(server);
                var failure = server.Bodies("/report/failure").Single();
                Assert.Equal("A-100", (string)failure["AccountNumber"]);
                Assert.Equal(new DateTime(2020, 1, 1), (DateTime)failure["RevertTo"]);
            }
        }

        // A log note the mobile side wrote with a table is stored as RTF whose rows an RTF reader keeps apart.
        [Fact]
        public void DownloadedLogNoteKeepsItsTableRows()
        {
            using (var server = new SyncServer.Server(f.FacilityID))
            {
                using (var wc = new System.Net.WebClient())
                    wc.UploadString(server.BaseAddress + "/operatorlog/upload", "{\"FacilityID\":" + f.FacilityID + ",\"Records\":[{\"LogDateTime\":\"" + f.Yesterday.ToString("s") +
                        "\",\"UserName\":\"mobile\",\"NoteText\":\"<table><tr><td>C1</td><td>skimmed</td></tr><tr><td>C2</td><td>drained</td></tr></table>\"}]}");
                SyncWith(server);
            }
            using (var sql = new Sql(AgentFixture.Server, f.Db.DataDb, false))
            using (var reader = new RichTextBox())
            {
                reader.Rtf = (string)sql.ExecuteScalar("SELECT NoteText FROM OperatorLog WHERE UserName = 'mobile'");
                var lines = reader.Text.Split('\n');
                Assert.Contains(lines, l => l.Contains("C1") && l.Contains("skimmed") && !l.Contains("C2"));
                Assert.Contains(lines, l => l.Contains("C2") && l.Contains("drained") && !l.Contains("C1"));
            }
        }

        [Fact]
        public void ServiceStartedAsTheReadmeSaysImportsAndWritesTheBackupZipInOnePass()
        {
            string evDir = Path.Combine(f.Root, "eventlog"), lockFile = Path.Combine(f.Root, "agent.lock"), zip = Path.Combine(f.ZipFolder, f.Db.DataDb + ".zip");
            DateTime day = f.Yesterday.AddDays(-1), lastRun = DateTime.Now.AddDays(-1);
            File.WriteAllText(Path.Combine(f.ImportFolder, "service.imp"),
                day.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "\t" + f.Db.FacDir.Substring(5) + "\tINFL\tPH\t6.8\r\n");
            using (var server = new SyncServer.Server(f.FacilityID))
            {
                // A config.xml with no provider yet, as the agent first writes it.
                AgentFixture.EditConfig(doc =>
                {
                    doc.SelectSingleNode("/ZendeLia/Operator10Agent/SyncSettings/APIBase").InnerText = server.BaseAddress;
                    doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings/SchedulerInterval").InnerText = "2000";
                    var provider = doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings/DBProvider");
                    provider?.ParentNode.RemoveChild(provider);
                });
                f.SetLastRun((int)SchedulerVars.ScheduleType.Sync, lastRun);
                f.SetLastRun((int)SchedulerVars.ScheduleType.Import, lastRun);
                f.SetLastRun((int)SchedulerVars.ScheduleType.Backup, lastRun);
                // As the README starts it: from the project root, in out/ (-d:out), in the foreground of an xvfb-run
                // that gives its utilities a display (a service has no desktop) and ends with it.
                string outDir = Path.GetDirectoryName(typeof(Operator10Agent).Assembly.Location);
                var psi = new ProcessStartInfo("xvfb-run", "-a -s \"-screen 0 1280x1024x24 -noreset\" mono-service --no-daemon -d:" + Path.GetFileName(outDir) + " -l:" + lockFile + " Operator10Agent.exe") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(outDir) };
                psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + evDir;
                psi.EnvironmentVariables.Remove("DISPLAY");
                DateTime started = DateTime.Now;
                Process agent = Process.Start(psi);
                try
                {
                    // The database is read only once the zip is written (see AgentFixture).
                    Assert.True(AgentFixture.WaitFor(() => File.Exists(zip) && File.GetLastWriteTime(zip) >= started &&
                        server.Bodies("/operatorlog/download").Any() && f.Value("PH", day) != null, 60), "the service's backup, sync or import did not run");
                    Assert.Equal(6.8, Convert.ToDouble(f.Value("PH", day)));
                    // The provider the service's check saved is the one a missing setting means.
                    var config = new XmlDocument();
                    config.Load(SchedulerVars.ConfigFilePath);
                    Assert.Equal(((int)DBProviderType.Pervasive).ToString(), config.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings/DBProvider").InnerText);
                }
                finally
                {
                    if (File.Exists(lockFile))
                        Process.Start("kill", File.ReadAllText(lockFile).Trim()).WaitForExit();
                    AgentFixture.EditConfig(doc =>
                    {
                        doc.SelectSingleNode("/ZendeLia/Operator10Agent/SyncSettings/APIBase").InnerText = f.Sync.BaseAddress;
                        doc.SelectSingleNode("/ZendeLia/Scheduler/SchedulerSettings/SchedulerInterval").InnerText = "60000";
                    });
                }
                Assert.True(agent.WaitForExit(10000), "xvfb-run did not end with the service");
                Assert.True(AgentFixture.WaitFor(() => Directory.Exists(evDir) && Directory.GetFiles(evDir, "*.log", SearchOption.AllDirectories)
                    .Any(e => File.ReadAllText(e).Contains("Operator10Agent stopped.")), 10), "no stop entry in the service's event log");
                Assert.Contains(Directory.GetFiles(evDir, "*.log", SearchOption.AllDirectories), e => File.ReadAllText(e).Contains("Operator10Agent started."));
            }
        }

        // A config.xml cut short, as a write that failed leaves it: the service started as the README says fails its start and
        // ends, not one logged as started that never checks a schedule.
        [Fact]
        public void ServiceWithAConfigCutShortFailsToStart()
        {
            string evDir = Path.Combine(f.Root, "eventlog-cut"), lockFile = Path.Combine(f.Root, "agent-cut.lock"), kept = File.ReadAllText(SchedulerVars.ConfigFilePath);
            File.WriteAllText(SchedulerVars.ConfigFilePath, kept.Substring(0, kept.Length / 2));
            string outDir = Path.GetDirectoryName(typeof(Operator10Agent).Assembly.Location);
            var psi = new ProcessStartInfo("xvfb-run", "-a -s \"-screen 0 1280x1024x24 -noreset\" mono-service --no-daemon -d:" + Path.GetFileName(outDir) + " -l:" + lockFile + " Operator10Agent.exe") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(outDir) };
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + evDir;
            psi.EnvironmentVariables.Remove("DISPLAY");
            Process agent = Process.Start(psi);
            try
            {
                Assert.True(agent.WaitForExit(30000), "the service runs on");
            }
            finally
            {
                if (!agent.HasExited && File.Exists(lockFile))
                    Process.Start("kill", File.ReadAllText(lockFile).Trim()).WaitForExit();
                File.Delete(lockFile);
                File.WriteAllText(SchedulerVars.ConfigFilePath, kept);
            }
            Assert.DoesNotContain(Directory.GetFiles(evDir, "*.log", SearchOption.AllDirectories), e => File.ReadAllText(e).Contains("Operator10Agent started."));
        }
    }
}
