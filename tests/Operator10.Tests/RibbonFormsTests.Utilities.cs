using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// Tools (Calculate, Import > Browse, Setup schedules), Biosolids > Owners and the Support page, each from
    /// its ribbon item. The utilities the ribbon starts are looked for beside the program (Application.ExecutablePath).
    /// </summary>
    public partial class RibbonFormsTests
    {
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>Runs a job with the program's path as Application.ExecutablePath: Operator10.exe in out/, beside its utilities.</summary>
        static T AsProgram<T>(Func<T> job)
        {
            var args = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(1, new[] { typeof(frmOperator10).Assembly.Location });
            try { return job(); }
            finally { mono_runtime_set_main_args(args.Length, args); }
        }

        /// <summary>What a utility the ribbon started has stored, once it is the expected (or after two minutes).</summary>
        static string Until(string expected, Func<string> read) => AgentFixture.WaitFor(() => read() == expected, 120) ? expected : read();

        static string Day(DateTime d) => d.ToString("yyyyMMdd") + "0000";

        // Tools > Calculate Now, Month to Date, Previous Month to Date: CalculateUtility computes the
        // facility's formulas for today, from the 1st, from the previous month's 1st. A utility that died now and then (SIGSEGV
        // in libgdiplus, storing nothing) was the project's fault, not Mono's: its progress job set the window's status from the
        // job's thread while the window was still laid out (mended in ZendeLiaProgress), so no calculation is started again here.
        [Fact]
        public void CalculationsStoreTheirValuesFromTheRibbon()
        {
            string plant = Database.Shared.DataDb;
            var db = Database.OnSta(() => CalculateUtilityTests.MakeDatabase("calcribbon"));
            try
            {
                DateTime first = DateTimeEx.FirstOfMonth(DateTime.Today), previous = DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-1));
                var sums = new SortedDictionary<string, double> { [Day(DateTime.Today)] = 3.75, [Day(DateTime.Today.AddDays(-10))] = 7, [Day(DateTime.Today.AddDays(-40))] = 11 };
                foreach (var day in new[] { first, previous })
                {
                    Assert.True(dataData.UpdateItem(db.Facility, "Plant", "Flow A", day, new TypedData(1.0)) && dataData.UpdateItem(db.Facility, "Plant", "Flow B", day, new TypedData(2.0)));
                    sums[Day(day)] = 3;
                }
                foreach (var (handler, from) in new[] { ("rbtnCalculateNow_ItemClick", DateTime.Today), ("rbtnCalculateMTD_ItemClick", first), ("rbtnCalculatePMTD_ItemClick", previous) })
                {
                    Assert.Empty(AsProgram(() => Ribbon(handler)));
                    string expected = string.Join(" ", sums.Where(s => string.CompareOrdinal(s.Key, Day(from)) >= 0).Select(s => $"{s.Key}={s.Value}"));
                    Assert.Equal(expected, Until(expected, () => CalculateUtilityTests.Values(db, "Sum AB")));
                }
            }
            finally { userVars.dbName = plant; }
        }

        // Tools > Import > Browse: two files picked in the open dialog are imported by ImportUtility.
        [Fact]
        public void BrowsedFilesAreImported()
        {
            string plant = Database.Shared.DataDb, folder = Path.Combine(Database.Folder, "browse");
            var db = Database.OnSta(() => new Database("importdb"));
            try
            {
                Directory.CreateDirectory(folder);
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                {
                    foreach (var par in new[] { "PH", "DO" })
                        Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description) VALUES (@dir, 'INFL', @par, @par)",
                            new SqlParams(new ZendeLiaSqlParam("@dir", db.FacDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@par", par, SqlDbType.VarChar))));
                    Assert.True(Sql.SetOption(sql, "ImportPath", folder) && Sql.SetOption(sql, "DataPortSyncPath", Path.Combine(folder, "sync")));
                }
                string date = DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), fac = db.FacDir.Substring(5);
                string[] files = { Path.Combine(folder, "ph.imp"), Path.Combine(folder, "do.imp") };
                File.WriteAllText(files[0], $"{date}\t{fac}\tINFL\tPH\t7.5\r\n");
                File.WriteAllText(files[1], $"{date}\t{fac}\tINFL\tDO\t4.25\r\n");
                var seen = AsProgram(() => Ribbon("rbtnImportBrowse_ItemClick", (f => f.GetType().Name == "DialogForm", f =>
                {
                    var dialog = Ui.Field(f, "owner");
                    ((ComboBox)Ui.Field(dialog, "fileNameComboBox")).Text = string.Join(" ", files.Select(n => "\"" + n + "\""));
                    Ui.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                })));
                Assert.Equal(new[] { "DialogForm" }, seen);
                Func<string> values = () =>
                {
                    using (var sql = new Sql(Database.Server, db.DataDb, false))
                        return string.Join(" ", sql.ReadDataTable($"SELECT ParName, Value FROM \"{db.FacDir}_Data\" ORDER BY ParName").Rows.Cast<DataRow>().Select(r => $"{r["ParName"]}={r["Value"]}"));
                };
                Assert.Equal("DO=4.25 PH=7.5", Until("DO=4.25 PH=7.5", values));
            }
            finally { userVars.dbName = plant; }
        }

        // Tools > Import > Browse with the import folder, which keeps Import.log, set to a file's path (a folder that can't be
        // made): ImportUtility imports the picked file without its log, not dying on the log it can't open.
        [Fact]
        public void BrowsedFileIsImportedWhereTheImportFolderCannotBeMade()
        {
            string plant = Database.Shared.DataDb, folder = Path.Combine(Database.Folder, "nolog"), notFolder = Path.Combine(folder, "readme.txt"), file = Path.Combine(folder, "ph.imp");
            var db = Database.OnSta(() => new Database("nologdb"));
            try
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(notFolder, "");
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                {
                    Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description) VALUES (@dir, 'INFL', 'PH', 'PH')",
                        new SqlParams("@dir", db.FacDir, SqlDbType.VarChar)));
                    Assert.True(Sql.SetOption(sql, "ImportPath", notFolder) && Sql.SetOption(sql, "DataPortSyncPath", Path.Combine(folder, "sync")));
                }
            }
            finally { userVars.dbName = plant; }
            File.WriteAllText(file, DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + $"\t{db.FacDir.Substring(5)}\tINFL\tPH\t7.5\r\n");
            var psi = new System.Diagnostics.ProcessStartInfo(Path.Combine(Path.GetDirectoryName(typeof(Op10Import).Assembly.Location), "ImportUtility.exe"),
                "\"" + Database.Server + "," + db.DataDb + "\" \"\" \"" + file + "\"") { UseShellExecute = false };
            using (var import = System.Diagnostics.Process.Start(psi))
            {
                Assert.True(import.WaitForExit(60000), "ImportUtility did not end");
                Assert.Equal(0, import.ExitCode);
            }
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                Assert.Equal(7.5, Convert.ToDouble(sql.ExecuteScalar($"SELECT Value FROM \"{db.FacDir}_Data\" WHERE ParName = 'PH'")));
        }

        // Tools > Import: ImportUtility (here in a domain of its own, whose entry it is, as in its own process), cancelled (Yes)
        // partway through a long data or notes file of the database's import folder: the import fails and the file keeps its
        // in-progress name (.im~, .impnot~), not the finished one (.im!, .impnot!), with the lines after the cancel left out.
        [Theory]
        [InlineData("imp", "7.5", "\"{0}_Data\"")]
        [InlineData("impnote", "Sampler cleaned", "DataNotes")]
        public void ImportCancelledPartwayLeavesTheFileUnfinished(string ext, string value, string table)
        {
            string plant = Database.Shared.DataDb, folder = Path.Combine(Database.Folder, "cancelled" + ext);
            var db = Database.OnSta(() => new Database("cancel" + ext));
            try
            {
                Directory.CreateDirectory(folder);
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                {
                    Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description) VALUES (@dir, 'INFL', 'PH', 'PH')",
                        new SqlParams("@dir", db.FacDir, SqlDbType.VarChar)));
                    Assert.True(Sql.SetOption(sql, "ImportPath", folder) && Sql.SetOption(sql, "DataPortSyncPath", Path.Combine(folder, "sync")));
                }
            }
            finally { userVars.dbName = plant; }
            string fac = db.FacDir.Substring(5);
            File.WriteAllLines(Path.Combine(folder, "long." + ext), Enumerable.Range(1, 3000).Select(d =>
                DateTime.Today.AddDays(-d).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + $"\t{fac}\tINFL\tPH\t{value}"));
            var domain = AppDomain.CreateDomain("ImportUtility", null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData("args", new[] { Database.Server + "," + db.DataDb, "" });
            Database.OnSta(() => { domain.DoCallBack(ImportDomain.CancelImport); return 0; });
            var seen = (string[])domain.GetData("seen");
            int exit = (int)domain.GetData("exit");
            AppDomain.Unload(domain);
            Assert.Equal("ZendeLiaProgress", seen[0]);
            Assert.Equal(2, seen.Length);
            Assert.Equal(1, exit);
            string stem = Path.Combine(folder, "long." + ext.Substring(0, ext.Length - 1));
            Assert.False(File.Exists(stem + "!"));
            Assert.True(File.Exists(stem + "~"));
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                Assert.InRange(sql.ReadInt("SELECT COUNT(*) FROM " + string.Format(table, db.FacDir)), 1, 2999);
        }

        /// <summary>
        /// What runs in the domain made for ImportUtility: ImportUtility's Main on the domain's arguments, its progress window
        /// cancelled. A class without static state, as this class's (the UI thread, Database's folder) would be made again there.
        /// </summary>
        static class ImportDomain
        {
            public static void CancelImport()
            {
                int exit = -1;
                List<string> seen;
                // xunit's exceptions do not cross domains: a failed run comes back as its message.
                try
                {
                    seen = Ui.Run(() => exit = AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Path.GetDirectoryName(typeof(Op10Import).Assembly.Location), "ImportUtility.exe"),
                        (string[])AppDomain.CurrentDomain.GetData("args")),
                        (f => f is ZendeLiaProgress, f =>
                        {
                            // Once lines are in, as a user waits for the bar to move.
                            for (int i = 0; i < 500 && ((ProgressBar)Ui.Field(f, "progressBar")).Value == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                            Ui.Click(f, "btnCancel_Click");
                        }), (Ui.IsMessage, f => f.DialogResult = DialogResult.Yes));
                }
                catch (Exception ex) { throw new Exception(ex.Message); }
                AppDomain.CurrentDomain.SetData("seen", seen.ToArray());
                AppDomain.CurrentDomain.SetData("exit", exit);
            }
        }

        // Tools > Setup schedules: the form opens (the agent reported offline, as Mono lists no services) and saves
        // a calculate schedule of the database the agent's checklist names.
        [Fact]
        public void SetupSchedulesOpensAndSavesASchedule()
        {
            string config = SchedulerVars.ConfigFilePath, kept = File.Exists(config) ? File.ReadAllText(config) : null;
            Assert.True((bool)typeof(Operator10Agent).GetMethod("CreateDefaultConfigXML", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null));
            SchedulerVars.SchedulerChecklist = new List<string> { Database.Server + "|" + Database.Shared.DataDb + "|WAS" };
            string status = null;
            try
            {
                var seen = Ribbon("rbtnSetupSchedules_ItemClick",
                    (f => f is frmServiceScheduler && ((ZendeLiaGrid)Ui.Field(f, "gridServerDB")).Splits[0].Rows.Count > 0 && !Refreshing((ZendeLiaGrid)Ui.Field(f, "gridServerDB")), f =>
                    {
                        status = ((ZendeLiaToolStrip)Ui.Field(f, "statusBar_Main")).ZendeLia_StatusText;
                        ((ZendeLiaGrid)Ui.Field(f, "gridServerDB")).Row = 0;
                        Ui.Click(f, "btnCalculate_Click");
                    }),
                    (f => f is frmCalcSchedule, f => ((Button)f.AcceptButton).PerformClick()),
                    (f => f.GetType().Name == "ScheduleDialog", f =>
                    {
                        ((DateTimePicker)Ui.Field(f, "_when")).Value = DateTime.Today;
                        f.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).First(b => b.Text == "Add").PerformClick();
                        ((Button)f.AcceptButton).PerformClick();
                    }),
                    (f => f is frmServiceScheduler, f => f.Close()));
                Assert.Equal(new[] { "frmServiceScheduler", "frmCalcSchedule", "ScheduleDialog", "frmServiceScheduler" }, seen);
            }
            finally
            {
                if (kept == null) File.Delete(config); else File.WriteAllText(config, kept);
            }
            Assert.Contains("Service Status:  Operator10 Agent offline", status);
            using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
                Assert.Equal(1, sql.ReadInt("SELECT COUNT(*) FROM Schedules WHERE SchedType = @type", new SqlParams("@type", (int)SchedulerVars.ScheduleType.Calculate, SqlDbType.Int)));
        }

        static bool Owner(Form f, string name) => ((ZendeLiaGrid)Ui.Field(f, "grid")).ZendeLia_BindingSource.DataSource is DataTable dt &&
            dt.Rows.Cast<DataRow>().Any(r => (string)r["OwnerName"] == name);

        // Biosolids > Owners: two owners are added through the list's add window and listed on reopen.
        [Fact]
        public void SiteOwnersAreAddedAndListedOnReopen()
        {
            string first = Unique("Miller"), second = Unique("County");
            Action<Form> add = f => Press(f, "navSiteOwners", "zendeLiaBindingNewItem");
            var seen = OnMain(main => Open(main, "rbtnOwners_ItemClick",
                (f => f is frmSiteOwner, add), (f => f is frmSiteOwnerAdd, f => AddItem(f, ("FacName", Database.Shared.Facility), ("OwnerName", first))),
                (f => f is frmSiteOwner, add), (f => f is frmSiteOwnerAdd, f => AddItem(f, ("FacName", Database.Shared.Facility), ("OwnerName", second))),
                (f => f is frmSiteOwner, f => f.Close()))
                .Concat(Open(main, "rbtnOwners_ItemClick", (f => f is frmSiteOwner && Owner(f, first) && Owner(f, second), f => f.Close()))).ToList());
            Assert.Equal(new[] { "frmSiteOwner", "frmSiteOwnerAdd", "frmSiteOwner", "frmSiteOwnerAdd", "frmSiteOwner", "frmSiteOwner" }, seen);
        }

        // Biosolids > Owners: the main window lies within the screen (it opened wider, its work area's right side past the
        // screen), the window opens within the main window's work area (it opened taller, its remarks below the
        // work area) and its remarks, with its fields scrolled to the bottom, lie inside it; remarks typed there are saved.
        [Fact]
        public void SiteOwnerRemarksAreReachedTypedAndSaved()
        {
            string owner = Unique("Walker"), remarks = "Gate code 4411", saved = null;
            bool shown = false, listed = false;
            DataRow row(Form f) => ((DataTable)((ZendeLiaGrid)Ui.Field(f, "grid")).ZendeLia_BindingSource.DataSource).Rows.Cast<DataRow>().First(r => (string)r["OwnerName"] == owner);
            // The list's refresh after the add puts back at its end (AfterBusy, after its worker is done) the selection it began
            // with: an owner selected before then was lost. The owner is selected once a refresh that lists it has ended.
            OnMain(main => Open(main, "rbtnOwners_ItemClick",
                (f => f is frmSiteOwner, f => { ((ZendeLiaGrid)Ui.Field(f, "grid")).ZendeLia_AfterBusy += (s, e) => listed = Owner(f, owner); Press(f, "navSiteOwners", "zendeLiaBindingNewItem"); }),
                (f => f is frmSiteOwnerAdd, f => AddItem(f, ("FacName", Database.Shared.Facility), ("OwnerName", owner))),
                (f => f is frmSiteOwner && listed, f => ((ZendeLiaGrid)Ui.Field(f, "grid")).SelectMultiple(new[] { row(f).Table.Rows.IndexOf(row(f)) })),
                (f => f is frmSiteOwner && ((Control)Ui.Field(f, "txtOwnerID")).Text == owner, f =>
                {
                    var box = (Control)Ui.Field(f, "txtRemarks");
                    var panel = (ScrollableControl)Ui.Field(f, "tableLayoutPanel1");
                    panel.AutoScrollPosition = new System.Drawing.Point(0, panel.DisplayRectangle.Height);
                    shown = Screen.GetWorkingArea(main).Contains(main.Bounds) && f.Height <= f.Parent.ClientSize.Height && f.RectangleToScreen(f.ClientRectangle).Contains(box.RectangleToScreen(box.ClientRectangle));
                    box.Text = remarks;
                    f.Close();
                }))
                .Concat(Open(main, "rbtnOwners_ItemClick", (f => f is frmSiteOwner && Owner(f, owner), f => { saved = row(f)["Remarks"] as string; f.Close(); }))).ToList());
            Assert.True(shown, "the main window passes the screen, the window is taller than the work area or its remarks lie outside it");
            Assert.Equal(remarks, saved);
        }

        // Biosolids > Owners > Delete (dataSiteOwner.DeleteItem, as the list's delete runs it): the owner's site loses its owner
        // and keeps its area; the site of an owner whose name begins the same keeps its owner.
        [Fact]
        public void DeletingASiteOwnerUnlinksOnlyItsSites()
        {
            string owner = Unique("Ames"), other = owner + "x";
            var sites = Database.OnSta(() =>
            {
                foreach (var name in new[] { owner, other })
                {
                    using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
                        Assert.True(sql.Execute("INSERT INTO \"" + Database.Shared.FacDir + "_SiteOwner\" (OwnerName) VALUES (@owner)", new SqlParams("@owner", name, SqlDbType.VarChar)));
                    AddLocation("Site" + name.Substring(4), dataLocation.LocType.BioSite, row => { row["SiteOwner"] = name; row["SiteArea"] = 12.5; });
                }
                var owners = new dataSiteOwner(Database.Shared.Facility);
                Assert.True(owners.DeleteItem(Database.Shared.Facility, owners.FetchPatchedData().Rows.Cast<DataRow>().First(r => (string)r["OwnerName"] == owner)));
                return new dataLocation(Database.Shared.Facility, dataLocation.LocType.BioSite).FetchPatchedData().Rows.Cast<DataRow>().ToDictionary(r => (string)r["LocName"]);
            });
            Assert.Equal(("", 12.5), ((string)sites["Site" + owner.Substring(4)]["SiteOwner"], (double)sites["Site" + owner.Substring(4)]["SiteArea"]));
            Assert.Equal(other, sites["Site" + other.Substring(4)]["SiteOwner"]);
        }

        // Support > License asks for a new keycode (none is accepted here); Check for Updates runs the update check
        // forced, which tells when the update information (Options UpdateUrl) can't be read.
        [Fact]
        public void SupportLicenseAndUpdatesDoTheirJobs()
        {
            const string options = @"Software\ZendeLiaSoftware\Operator10_WAS\Options";
            string info = Path.Combine(Database.Folder, "AutoUpdate.xml");
            using (var key = Registry.CurrentUser.CreateSubKey(options)) key.SetValue("UpdateUrl", info);
            try
            {
                // Through the items themselves, which the ribbon's click reaches.
                var seen = OnMain(main => Ui.Run(() => ((DevExpress.XtraBars.BarItem)Ui.Field(main, "rbtnLicense")).PerformClick(), (f => f is frmKeycode, f => f.Close())));
                seen.AddRange(OnMain(main => Ui.Run(() => ((DevExpress.XtraBars.BarItem)Ui.Field(main, "rbtnUpdates")).PerformClick(), (Ui.IsMessage, f => f.Close()))));
                Assert.Equal(new[] { "frmKeycode" }, seen.Take(1));
                Assert.StartsWith("Unable to check for updates at " + info, seen[1]);
            }
            finally { using (var key = Registry.CurrentUser.CreateSubKey(options)) key.DeleteValue("UpdateUrl", false); }
        }

        // File > Options: a custom tool given by its full path is saved and shown as "name,path"; its box, entered again, its
        // browse cancelled and left (as closing the window leaves it), keeps the tool with no message, as shown on reopen.
        [Fact]
        public void CustomToolIsKeptWhenItsBoxIsLeftAgainAndItsBrowseCancelled()
        {
            const string mru = @"Software\ZendeLiaSoftware\Operator10_WAS\MRU_";
            string tool = typeof(frmOperator10).Assembly.Location, shown = null;
            Func<Form, bool> options = f => f.GetType() == typeof(frmOperator10).Assembly.GetType("ZendeLia.frmOptions");
            try
            {
                var seen = OnMain(main => Open(main, "bsbtnOptions_ItemClick", (options, f =>
                {
                    var box = (Control)Ui.Field(f, "atbCustomTool1");
                    box.Focus();
                    box.Text = tool;
                    ((Control)Ui.Field(f, "chkbxCheckForUpdates")).Focus();
                    box.Focus();
                    Ui.Call(f, "atbCustomTool1_OnButtonClick", f, EventArgs.Empty);
                }), (f => f.GetType().Name == "DialogForm" && f.Text == "Select a file to be saved as a Custom Tool", f => f.Close()), (options, f => f.Close()))
                    .Concat(Open(main, "bsbtnOptions_ItemClick", (options, f => { shown = ((Control)Ui.Field(f, "atbCustomTool1")).Text; f.Close(); }))).ToList());
                Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
                Assert.Equal(Path.GetFileName(tool) + "," + tool, shown);
            }
            finally { using (var key = Registry.CurrentUser.CreateSubKey(mru)) key.DeleteValue("Tools1", false); }
        }
    }
}
