using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// OpcDdeInterface.exe (033): its window started for a user, the links it keeps (frmLinkSetup), the poll
    /// that reads them into the facility's data, its options and its list of links, on a database of its own.
    /// </summary>
    public class OpcDdeTests : IDisposable
    {
        const string User = "operator";
        const string OpcEnum = @"SOFTWARE\Classes\AppID\OpcEnum.EXE";
        const string Settings = @"Software\ZendeLiaSoftware\Operator10_WAS\OPC_DDE";
        // The OPC stand-in's in-memory server, named as a ProgID names a server class.
        const string MemoryServer = "OpcRcw.Da.OpcMemoryServer, OpcComRcw";
        static Database made;
        readonly Database db;
        readonly string server = userVars.serverName, database = userVars.dbName;
        readonly long logStart;
        frmOpcDdeInterface form;

        public OpcDdeTests()
        {
            // Program.Main takes the user from its first argument.
            ZendeLiaLicense.UserName = User;
            lock (typeof(OpcDdeTests))
                db = made ?? (made = Database.OnSta(() =>
                {
                    var d = new Database("opcdde");
                    // An LP of the facility, inserted as frmLPAdd inserts one.
                    using (var sql = new Sql(Database.Server, d.DataDb, false))
                        Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Units, ParDecimal) VALUES (@facDir, 'Effluent', 'Flow', 'MGD', 2)",
                            new SqlParams("@facDir", d.FacDir, SqlDbType.VarChar)));
                    return d;
                }));
            // The OPC core components register OpcEnum's AppID; the program asks for it before anything else.
            using (var key = Registry.LocalMachine.CreateSubKey(OpcEnum))
                key.SetValue("AppID", "{13486D44-4821-11D2-A494-3CB306C10000}");
            using (var key = Registry.CurrentUser.CreateSubKey(Settings))
            {
                key.SetValue("Server", Database.Server);
                key.SetValue("Database", db.DataDb);
            }
            // A config file left by a test host ended mid-test (empty where a save was cut short) would stop the next
            // start at the program's "Failed to Set Provider" box: each test starts with none, as Dispose leaves it.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZendeLia", "Operator10",
                dataFacility.FacilityType.WasteWater.ToStringAppName(), "OpcDde", "OpcDdeConfig.xml"));
            // What a keycode with the OPC/DDE option grants: the jobs begin behind the licence check.
            userVars.OPCDDELicense = true;
            logStart = File.Exists(LogFile) ? new FileInfo(LogFile).Length : 0;
        }

        public void Dispose()
        {
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                Assert.True(sql.Execute("DELETE FROM OpcDdeLinks") && sql.Execute($"DELETE FROM {db.FacDir}_Data"));
            if (frmOpcDdeInterface.ConfigFilePath != null)
                File.Delete(frmOpcDdeInterface.ConfigFilePath);
            Registry.CurrentUser.DeleteSubKeyTree(Settings, false);
            Registry.LocalMachine.DeleteSubKeyTree(OpcEnum, false);
            userVars.OPCDDELicense = false;
            ZendeLiaLicense.UserName = null;
            userVars.serverName = server;
            userVars.dbName = database;
        }

        // ZendeLiaMessageBox shows its own dialog, not a MessageBox.
        static bool IsBox(Form f) => f.Name == "frmMessageBox";

        static string BoxText(Form box) => Find<RichTextBox>(box, t => t.Name == "txt_Body").Text;

        static string LogFile => new OpcDdeLog(null, null).LogFilePath;

        string NewLog() => File.Exists(LogFile) ? File.ReadAllText(LogFile).Substring((int)logStart) : "";

        static void Pump(Func<bool> until)
        {
            for (int i = 0; i < 200 && !until(); i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        /// <summary>
        /// Starts the interface on a UI thread of its own, runs the job, then exits from the tray as the user does.
        /// </summary>
        void Run(Action job) => Database.OnSta(() =>
        {
            form = new frmOpcDdeInterface(null, null);
            form.Show();
            Pump(() => (bool)Ui.Field(form, "_collecting"));
            try { job(); }
            finally
            {
                if (!form.IsDisposed)
                {
                    File.Delete(form.BinFilePath);
                    form.Hide();
                    Ui.Run(() => Ui.Click(form, "mnuExitOpcDde_Click"), (IsBox, f => f.DialogResult = DialogResult.Yes));
                }
            }
            return 0;
        });

        // The backstage Options tab, chosen as a click chooses it.
        void OpenOptions()
        {
            var tab = (DevExpress.XtraBars.Ribbon.BackstageViewTabItem)Ui.Field(form, "bsviewOptions");
            tab.Selected = false;
            tab.Selected = true;
        }

        DataTable Links()
        {
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                return sql.ReadDataTable("SELECT LinkName, IsOpcLink, Topic, Item, Schedule FROM OpcDdeLinks");
        }

        static T Find<T>(Control parent, Func<T, bool> which) where T : Control =>
            parent.Controls.OfType<T>().FirstOrDefault(which) ?? parent.Controls.Cast<Control>().Select(c => Find(c, which)).FirstOrDefault(c => c != null);

        /// <summary>Adds a link through the Add button's dialog, with a daily schedule that is already due (or due tomorrow).</summary>
        /// <summary>
        /// Runs a step that saves a link and pumps until the list's last refresh has ended, the list holding the one link and
        /// the selection put back (a refresh empties and fills the table, and its end puts back the selection it began with,
        /// so a row selected before that end is lost). A fetch clears what an earlier refresh's end set.
        /// </summary>
        static void AfterRefresh(ZendeLiaGrid grid, Action step)
        {
            bool ended = false;
            EventHandler end = (s, e) => ended = true;
            EventHandler<RefreshEventArgs> fetched = (s, e) => ended = false;
            grid.RefreshFetchData += fetched;
            grid.ZendeLia_AfterBusy += end;
            try
            {
                step();
                Pump(() => ended && grid.RowCount == 1);
                Application.DoEvents();   // what the refresh posted to the list before its end
            }
            finally { grid.RefreshFetchData -= fetched; grid.ZendeLia_AfterBusy -= end; }
        }

        void AddLink(string name, bool opc, string service, string topic, string item, bool due = true, OPCDDESummary? summary = null, int runs = 1)
        {
            Ui.Run(() => Ui.Call(form, "rbtnAddLink_ItemClick", null, null),
                (f => f is frmLinkSetup, f =>
                {
                    ((TextBox)Ui.Field(f, "txtLinkName")).Text = name;
                    ((ComboBox)Ui.Field(f, "cmbFacility")).SelectedValue = db.FacDir;
                    ((ComboBox)Ui.Field(f, "cmbLocation")).SelectedItem = "Effluent";
                    ((ComboBox)Ui.Field(f, "cmbParameter")).SelectedItem = "Flow";
                    ((RadioButton)Ui.Field(f, opc ? "rdoOPC" : "rdoDDE")).Checked = true;
                    ((TextBox)Ui.Field(f, "txtService")).Text = service;
                    ((TextBox)Ui.Field(f, "txtTopic")).Text = topic;
                    ((TextBox)Ui.Field(f, "txtItem")).Text = item;
                    if (summary != null)
                    {
                        ((ComboBox)Ui.Field(f, "cmbSaveDataType1")).SelectedItem = OPCDDESaveType.Summary;
                        ((ComboBox)Ui.Field(f, "cmbSaveDataType2")).SelectedItem = summary.Value;
                    }
                    Ui.Click(f, "btnSchedule_Click");
                    Ui.Click(f, "btnSave_Click");
                }),
                (f => f.GetType().Name == "ScheduleDialog", f =>
                {
                    for (int i = 1; i <= runs; i++)
                    {
                        Find<DateTimePicker>(f, p => true).Value = due ? DateTime.Now.AddMinutes(-5 * i) : DateTime.Now.AddDays(i);
                        Find<Button>(f, b => b.Text == "Add").PerformClick();
                    }
                    f.DialogResult = DialogResult.OK;
                }));
        }

        [Fact]
        public void StartsForItsUserOnTheStoredDatabaseCollectsAndExitsFromTheTray()
        {
            Run(() =>
            {
                Assert.Equal("localhost/opcdde - " + frmOpcDdeInterface.AppName, form.Text);
                Assert.Equal("Collecting Data", ((DevExpress.XtraBars.BarItem)Ui.Field(form, "rlblStatus")).Caption);
                Assert.Contains("ZendeLia OPC/DDE Interface Loaded by operator", NewLog());
                // Closing the window puts it in the tray; Exit there asks before it stops collecting.
                form.Close();
                Assert.False(form.Visible);
                string question = null;
                Ui.Run(() => Ui.Click(form, "mnuExitOpcDde_Click"), (IsBox, f => { question = BoxText(f); f.DialogResult = DialogResult.Yes; }));
                Assert.StartsWith("OPC/DDE Interface is actively polling links.", question);
                Assert.True(form.IsDisposed);
                Assert.Contains("ZendeLia OPC/DDE Interface Unloaded by operator", NewLog());
            });
        }

        // With no keycode in the licence database the start ends at the program's licence message: after OK the
        // program quits cleanly. It runs as its own process, as Operator10 starts it (the user as its argument), so an
        // exception after the message shows in its exit code and its error log (Program.Main logs what no handler caught).
        [Fact]
        public void AStartWithoutAKeycodeEndsAtTheLicenceMessage()
        {
            ErrorHandler.SetErrorLog();
            long errorsStart = File.Exists(ErrorHandler.ErrorLog) ? new FileInfo(ErrorHandler.ErrorLog).Length : 0;
            Assert.Equal(0, Operator10StartTests.ExitCodeAfterOk("OpcDdeInterface.exe", User, "Not licensed for the ZendeLia OPC/DDE Interface"));
            Assert.Contains("Start-up failed:  license '' not valid for OPC/DDE Interface.", NewLog());
            Assert.DoesNotContain("Unhandled exception", File.ReadAllText(ErrorHandler.ErrorLog).Substring((int)errorsStart));
        }

        [Fact]
        public void ALinkIsAddedEditedAndDeleted()
        {
            Run(() =>
            {
                var grid = (ZendeLiaGrid)Ui.Field(form, "gridLinks");
                AfterRefresh(grid, () => AddLink("Effluent flow", true, "", MemoryServer, "Plant.Level", false));
                var link = Links().Rows.Cast<DataRow>().Single();
                Assert.Equal("Plant.Level", link["Item"]);
                Assert.True(((byte[])link["Schedule"]).Length > 0);

                // The edit adds a run at a start the schedule dialog's date/time box shows.
                grid.SelectAllRows();
                string shown = null, picked = null, schedule = null;
                var start = DateTime.Today.AddDays(2).AddHours(6).AddMinutes(30);
                AfterRefresh(grid, () => Ui.Run(() => Ui.Call(form, "rbtnEditLink_ItemClick", null, null), (f => f is frmLinkSetup, f =>
                {
                    shown = ((TextBox)Ui.Field(f, "txtLinkName")).Text;
                    ((TextBox)Ui.Field(f, "txtItem")).Text = "Plant.Flow";
                    Ui.Click(f, "btnSchedule_Click");
                    schedule = ((Label)Ui.Field(f, "lblScheduleData")).Text;
                    Ui.Click(f, "btnSave_Click");
                }), (f => f.GetType().Name == "ScheduleDialog", f =>
                {
                    Find<ComboBox>(f, c => true).SelectedItem = "Once";
                    var when = Find<DateTimePicker>(f, p => true);
                    when.Value = start;
                    picked = when.Text;
                    Find<Button>(f, b => b.Text == "Add").PerformClick();
                    f.DialogResult = DialogResult.OK;
                })));
                Assert.Equal("Effluent flow", shown);
                Assert.Equal(start.ToString("g"), picked);
                Assert.Contains(string.Format("At {0:t} on {0:d}", start), schedule);
                Assert.Equal("Plant.Flow", Links().Rows[0]["Item"]);

                grid.SelectAllRows();
                string question = null;
                Ui.Run(() => Ui.Call(form, "rbtnDeleteLink_ItemClick", null, null), (IsBox, f => { question = BoxText(f); f.DialogResult = DialogResult.Yes; }));
                Assert.Equal("Delete Selected Links?", question);
                Assert.Equal(0, Links().Rows.Count);
            });
        }

        [Fact]
        public void APollReadsTheOpcItemIntoTheFacilityData()
        {
            lock (OpcRcw.Da.OpcMemoryServer.Items)
                OpcRcw.Da.OpcMemoryServer.Items["Plant.Flow"] = 4.25;
            Run(() =>
            {
                AddLink("Effluent flow", true, "", MemoryServer, "Plant.Flow");
                object value = null;
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                    Pump(() => (value = sql.ReadObject($"SELECT Value FROM {db.FacDir}_Data WHERE LocName = 'Effluent' AND ParName = 'Flow'")) is double);
                Assert.Equal(4.25, value);
            });
        }

        [Fact]
        public void AGeometricMeanLinkTakesEachSampleOnce()
        {
            lock (OpcRcw.Da.OpcMemoryServer.Items)
                OpcRcw.Da.OpcMemoryServer.Items["Plant.Flow"] = 4.0;
            Run(() =>
            {
                AddLink("Effluent flow", true, "", MemoryServer, "Plant.Flow", summary: OPCDDESummary.DailyGMean);
                DataTable link = null;
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                    Pump(() => (link = sql.ReadDataTable("SELECT HourlySum, HourlyCount FROM OpcDdeLinks WHERE LastAttempt IS NOT NULL")).Rows.Count == 1);
                Assert.Equal(4.0, Convert.ToDouble(link.Rows[0]["HourlySum"]));
                Assert.Equal(1, Convert.ToInt32(link.Rows[0]["HourlyCount"]));
            });
        }

        // A schedule with two daily runs, both past: the poll collects the link once, not once for each run.
        [Fact]
        public void ALinkWithTwoDueRunsIsCollectedOnceInACycle()
        {
            lock (OpcRcw.Da.OpcMemoryServer.Items)
                OpcRcw.Da.OpcMemoryServer.Items["Plant.Flow"] = 4.0;
            Run(() =>
            {
                form.LogData = true;
                AddLink("Two runs", true, "", MemoryServer, "Plant.Flow", runs: 2);
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                    Pump(() => sql.ReadDataTable("SELECT LinkName FROM OpcDdeLinks WHERE LastAttempt IS NOT NULL").Rows.Count == 1);
                Pump(() => !(bool)Ui.Field(form, "_busyPolling"));
                Assert.Single(NewLog().Split('\n'), l => l.Contains("saved for link 'Two runs'"));
            });
        }

        [Fact]
        public void ADdeLinkWithNoPartnerIsLoggedWithItsConnectionError()
        {
            Run(() =>
            {
                AddLink("Effluent DDE", false, "Excel", "Sheet1", "R1C1");
                Pump(() => NewLog().Contains("Effluent DDE: "));
                Assert.Contains("Effluent DDE: Connection Error", NewLog());
            });
        }

        [Fact]
        public void OptionsChangeTheGroupShown()
        {
            Run(() =>
            {
                Ui.Run(OpenOptions,
                    (f => f.GetType() == typeof(frmOpcDdeInterface).Assembly.GetType("ZendeLia.frmOptions"), f =>
                    {
                        ((ComboBox)Ui.Field(f, "cmbGroupID")).SelectedIndex = 3;
                        ((NumericUpDown)Ui.Field(f, "nupdnSamplingInterval")).Value = 2000;
                        Ui.Click(f, "btnSave_Click");
                    }));
                Assert.Equal("Viewing Group #3", ((DevExpress.XtraBars.BarItem)Ui.Field(form, "rlblGroupID")).Caption);
                Assert.Equal(3, form.GroupID);
                Assert.Equal(2000, form.Interval);
                // A link added now joins the group shown.
                AddLink("Group link", true, "", MemoryServer, "Plant.Flow");
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                    Assert.Equal(3, sql.ReadInt("SELECT GroupID FROM OpcDdeLinks"));
            });
        }

        [Fact]
        public void AShutdownPasswordSetInTheOptionsGuardsTheExit()
        {
            Run(() =>
            {
                Ui.Run(OpenOptions,
                    (f => f.GetType() == typeof(frmOpcDdeInterface).Assembly.GetType("ZendeLia.frmOptions"), f => { Ui.Click(f, "btnSetPassword_Click"); Ui.Click(f, "btnSave_Click"); }),
                    (f => f is frmPassword, f =>
                    {
                        ((TextBox)Ui.Field(f, "txtPassword")).Text = ((TextBox)Ui.Field(f, "txtConfirm")).Text = "valve7";
                        Ui.Click(f, "btnSave_Click");
                    }));
                Assert.True(File.Exists(form.BinFilePath));
                form.Hide();
                string refusal = null;
                Ui.Run(() => Ui.Click(form, "mnuExitOpcDde_Click"),
                    (f => f is frmRequestName, f => { ((TextBox)Ui.Field(f, "atbValue")).Text = "valve8"; Ui.Click(f, "btnSave_Click"); }),
                    (IsBox, f => { refusal = BoxText(f); f.Close(); }));
                Assert.Equal("Incorrect Password", refusal);
                // The prompt brought the window back; it goes to the tray again before the next try.
                Assert.True(form.Visible);
                form.Hide();
                Ui.Run(() => Ui.Click(form, "mnuExitOpcDde_Click"),
                    (f => f is frmRequestName, f => { ((TextBox)Ui.Field(f, "atbValue")).Text = "valve7"; Ui.Click(f, "btnSave_Click"); }),
                    (IsBox, f => f.DialogResult = DialogResult.Yes));
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void PrintListsTheLinksWhenAllAreChosen()
        {
            Run(() =>
            {
                AddLink("Effluent flow", true, "", MemoryServer, "Plant.Flow");
                string question = null;
                Ui.Run(() => Ui.Call(form, "rbtnPrint_ItemClick", null, null),
                    (IsBox, f => { question = BoxText(f); f.DialogResult = DialogResult.Yes; }),
                    (f => f.Text == "Output Options", f => { Find<ComboBox>(f, c => true).SelectedItem = "PRN"; f.DialogResult = DialogResult.OK; }));
                Assert.Equal("Please select at least one row to print.", question);
                string file = Path.Combine(Path.GetTempPath(), "rpt_op00.prn"), printed = File.ReadAllText(file);
                File.Delete(file);
                Assert.Contains("Effluent flow", printed);
                Assert.Contains("Daily, Current", printed);
                Assert.Contains(MemoryServer + ", Plant.Flow", printed);
            });
        }
    }
}
