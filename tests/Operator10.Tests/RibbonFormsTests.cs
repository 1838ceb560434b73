using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// The forms Operator10's ribbon opens, each from frmOperator10's own handler, on a database made by
    /// the program's own code. The main window is made behind the licence check (its Load, which runs
    /// the check, is skipped).
    /// </summary>
    public partial class RibbonFormsTests : IClassFixture<RibbonFormsTests.UiThread>
    {
        /// <summary>Ends the UI thread after these jobs: a second thread reading X events beside the next tests' would take theirs.</summary>
        public sealed class UiThread : IDisposable
        {
            public void Dispose() => ui.Invoke((Action)Application.ExitThread);
        }

        class Main : frmOperator10
        {
            public Main(string facName) : base(null, null)
            {
                frmSplashScreen.CloseForm();
                // Where a program's only main window opens: Mono cascades each new window of a process 22 pixels further.
                StartPosition = FormStartPosition.Manual;
                typeof(frmOperator10).GetField("_FacName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, facName);
            }
            protected override void OnLoad(EventArgs e) { }
        }

        /// <summary>
        /// One UI thread for these jobs, as the program has: the lists fill from workers that hand their
        /// rows to the thread that made the grid, which must still be running when they do.
        /// </summary>
        static readonly Control ui = StartUi();

        static Control StartUi()
        {
            Control control = null;
            var ready = new System.Threading.ManualResetEvent(false);
            var thread = new System.Threading.Thread(() => { control = new Control(); control.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return control;
        }

        /// <summary>Runs a job on the UI thread with a shown main window (on the shared facility, or the one named).</summary>
        static T OnMain<T>(Func<Main, T> job, string facName = null)
        {
            T result = default(T);
            Exception error = null;
            ui.Invoke((Action)(() =>
            {
                try { using (var main = new Main(facName ?? Database.Shared.Facility)) { main.Show(); result = job(main); } }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null) throw new Exception(error.Message, error);
            return result;
        }

        /// <summary>Clicks a ribbon item's handler and runs the steps; returns the windows seen.</summary>
        static List<string> Open(Main main, string handler, params (Func<Form, bool>, Action<Form>)[] steps) => Open(main, handler, null, steps);

        /// <summary>As Open; opened runs as the handler returns, before the window's thread takes what its Load's workers post to it.</summary>
        static List<string> Open(Main main, string handler, Action opened, params (Func<Form, bool>, Action<Form>)[] steps)
        {
            var seen = Ui.Run(() => { Ui.Call(main, handler, null, null); opened?.Invoke(); }, steps);
            // A window shown without a dialog is acted on after Run returns: let its last step run.
            for (int i = 0; i < 100 && Application.OpenForms.Cast<Form>().Any(f => f != main && f.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            return seen;
        }

        static List<string> Ribbon(string handler, params (Func<Form, bool>, Action<Form>)[] steps) => OnMain(main => Open(main, handler, steps));

        /// <summary>Presses a tool strip button as the mouse does (Mono raises the strip's ItemClicked only from the mouse).</summary>
        static void Press(Form f, string strip, string name)
        {
            var ts = (ToolStrip)Ui.Field(f, strip);
            var item = ts.Items[name];
            // As a user waits for it: a list's buttons are enabled once its refresh has filled it.
            for (int i = 0; i < 100 && !item.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            if (item is ToolStripSplitButton split) { split.PerformButtonClick(); return; }
            var at = new System.Drawing.Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2);
            foreach (var (handler, button) in new[] { ("OnMouseMove", MouseButtons.None), ("OnMouseDown", MouseButtons.Left), ("OnMouseUp", MouseButtons.Left) })
                typeof(ToolStrip).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(ts, new object[] { new MouseEventArgs(button, 1, at.X, at.Y, 0) });
        }

        static ZendeLiaGrid Grid(Form f) => (ZendeLiaGrid)Ui.Field(f, "c1TrueDBGrid1");
        /// <summary>The list's refresh worker is still running.</summary>
        static bool Refreshing(ZendeLiaGrid list) => ((System.ComponentModel.BackgroundWorker)Ui.Field(list, "refreshWork")).IsBusy;
        /// <summary>The form's list (once its refresh has filled it) holds a row whose column contains the text.</summary>
        static bool Listed(Form f, string column, string text) => Grid(f).ZendeLia_BindingSource.DataSource is System.Data.DataTable dt &&
            dt.Rows.Cast<System.Data.DataRow>().Any(r => Convert.ToString(r[column]).Contains(text));

        // Notes > Operator log: a note is added through the add dialog (date from the calendar),
        // saved, and listed when the log opens again; the path it holds keeps its backslashes (escaped in the RTF).
        [Fact]
        public void OperatorLogEntryIsSavedAndListedOnReopen()
        {
            string note = @"Clarifier 2 skimmed, log in C:\plant\" + Guid.NewGuid().ToString("N").Substring(0, 6), rtf = note.Replace(@"\", @"\\");
            var seen = OnMain(main => Open(main, "rbtnOperatorLog_ItemClick",
                (f => f is frmOperatorLog, f => Press(f, "zendeLiaBindingNavigator1", "zendeLiaBindingNewItem")),
                (f => f is frmOperatorLogAdd, f => { ((TextBox)Ui.Field(f, "txtNote")).Text = note; Ui.Call(f, "atbDate_OnButtonClick", null, null); }),
                (f => f is ZendeLia.Calendar, f => Press(f, "toolStrip1", "btnOk")),
                (f => f is frmOperatorLogAdd && ((Control)Ui.Field(f, "atbDate")).Text != "", f => Press(f, "statusBar_Main", "btnSave")),
                (f => f is frmOperatorLog && Listed(f, "~NoteText", rtf), f => f.Close()))
                .Concat(Open(main, "rbtnOperatorLog_ItemClick", (f => f is frmOperatorLog && Listed(f, "~NoteText", rtf), f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
        }

        // Child windows the ribbon opens without a dialog: each fills its list before its layout is read.
        [Theory]
        [InlineData("rbtnSites_ItemClick", typeof(frmSites))]
        [InlineData("rbtnApplications_ItemClick", typeof(frmBioApplication))]
        [InlineData("rbtnSamplingEvents_ItemClick", typeof(frmSampling))]
        public void ListWindowOpensFromTheRibbon(string handler, Type form)
        {
            dataBaseClass data = null;
            var seen = Ribbon(handler, (f => form.IsInstanceOfType(f), f => { data = Grid(f).DataClass; f.Close(); }));
            Assert.Equal(new[] { form.Name }, seen);
            Assert.NotNull(data);
        }

        // Tools: Calculator/Tools, Locked data and Audit trail open their forms from the buttons.
        [Theory]
        [InlineData("rbtnTools_ItemClick", "frmTools")]
        [InlineData("rbtnLockedData_ItemClick", "frmLockedData")]
        [InlineData("rbtnAuditTrail_ItemClick", "Audit Trail")]
        public void ToolsButtonOpensItsForm(string handler, string form)
        {
            var seen = Ribbon(handler, (f => f.GetType().Name == form || f.Text == form, f => f.Close()));
            Assert.Single(seen);
        }

        /// <summary>The program's own message box (ZendeLiaMessageBox) and its text.</summary>
        static string BoxText(Form f) => f.Controls.Find("txt_Body", true)[0].Text;

        static string Unique(string text) => text + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        static void New(Form list) => Press(list, "zendeLiaBindingNavigator1", "zendeLiaBindingNewItem");

        // Septic hauling > Discharge types: a type is added and listed; the same name again gets the form's message.
        [Fact]
        public void DischargeTypeIsAddedAndADuplicateNameIsRefused()
        {
            string name = Unique("Grease trap"), box = null;
            Action<Form> add = f => { ((Control)Ui.Field(f, "txtName")).Text = name; Press(f, "statusBar_Main", "btnSave"); };
            OnMain(main => Open(main, "rbtnDischargeType_ItemClick", (f => f is frmDischargeType, New), (f => f is frmDischargeTypeAdd, add), (f => f is frmDischargeType, f => f.Close()))
                .Concat(Open(main, "rbtnDischargeType_ItemClick",
                    (f => f is frmDischargeType && Listed(f, "Name", name), New), (f => f is frmDischargeTypeAdd, add),
                    (Ui.IsMessage, f => { box = BoxText(f); f.Close(); }),
                    (f => f is frmDischargeTypeAdd, f => f.Close()), (f => f is frmDischargeType, f => f.Close()))).ToList());
            Assert.Equal("A discharge type with the name " + name + " already exists in the selected facility.", box);
        }

        /// <summary>An add window (TAdd) once its facility picker has closed.</summary>
        static bool Added<TAdd>(Form f) where TAdd : Form => f is TAdd && !Application.OpenForms.Cast<Form>().Any(Picker<dataFacility>);

        /// <summary>
        /// In a database of its own (the facility added there is listed by every facility picker), a facility where the user
        /// may only view the section is picked in the add window the list opens, then the facility picker is opened again and
        /// cancelled; the steps that follow fill the window and close it. Returns the windows seen.
        /// </summary>
        static List<string> PickAFacilityWithoutAddRightsThenCancel<TAdd>(string dataDb, string section, string handler, (Func<Form, bool>, Action<Form>) openAdd,
            params (Func<Form, bool>, Action<Form>)[] then) where TAdd : Form
        {
            string plant = Database.Shared.DataDb, lagoon = Unique("Lagoon");
            var db = Database.OnSta(() => new Database(dataDb));
            try
            {
                Assert.True(Database.OnSta(() => new dataFacility().AddItem(lagoon)));
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                    Assert.True(sql.Execute("UPDATE UserSecurity SET " + section + " = 1 WHERE FacDir = @dir", new SqlParams("@dir", dataFacility.FacilityDir(lagoon), System.Data.SqlDbType.VarChar)));
                Action<Form> pick = f => Ui.Call(f, "atbFacility_OnButtonClick", null, null);
                var steps = new (Func<Form, bool>, Action<Form>)[] { openAdd, (f => f is TAdd, pick), (Picker<dataFacility>, f => Choose(f, r => r["FacName"] as string == lagoon)),
                    (Added<TAdd>, pick), (Picker<dataFacility>, f => f.Close()) };
                return OnMain(main => Open(main, handler, steps.Concat(then).ToArray()));
            }
            finally { userVars.dbName = plant; }
        }

        // Septic hauling > Discharge types > New: a facility where the user may only view hauling is picked, then the
        // facility picker is opened again and cancelled; that facility stays chosen, so a typed name leaves Save disabled.
        [Fact]
        public void DischargeTypeCannotBeSavedForAFacilityWithoutAddRights()
        {
            bool? canSave = null;
            var seen = PickAFacilityWithoutAddRightsThenCancel<frmDischargeTypeAdd>("haulingdb", "Septic_Hauling", "rbtnDischargeType_ItemClick", (f => f is frmDischargeType, New),
                (Added<frmDischargeTypeAdd>, f => { ((Control)Ui.Field(f, "txtName")).Text = Unique("Grease trap"); canSave = ((ToolStripItem)Ui.Field(f, "btnSave")).Enabled; f.Close(); }),
                (f => f is frmDischargeType, f => f.Close()));
            Assert.Equal(new[] { "frmDischargeType", "frmDischargeTypeAdd", "frmPickList", "frmDischargeTypeAdd", "frmPickList", "frmDischargeTypeAdd", "frmDischargeType" }, seen);
            Assert.False(canSave, "Save is enabled for a facility without add rights");
        }

        // Septic hauling > Haulers > New: the same, with a typed name and address.
        [Fact]
        public void HaulerCannotBeSavedForAFacilityWithoutAddRights()
        {
            bool? canSave = null;
            var seen = PickAFacilityWithoutAddRightsThenCancel<frmHaulerAdd>("haulerdb", "Septic_Hauling", "rbtnHauler_ItemClick", (f => f is frmHauler, f => Press(f, "navHauler", "zendeLiaBindingNewItem")),
                (Added<frmHaulerAdd>, f =>
                {
                    ((Control)Ui.Field(f, "txtName")).Text = Unique("Valley Septic");
                    ((Control)Ui.Field(f, "txtAddress")).Text = "1 Mill Road";
                    canSave = ((ToolStripItem)Ui.Field(f, "btnSave")).Enabled;
                    f.Close();
                }),
                (f => f is frmHauler, f => f.Close()));
            Assert.Equal(new[] { "frmHauler", "frmHaulerAdd", "frmPickList", "frmHaulerAdd", "frmPickList", "frmHaulerAdd", "frmHauler" }, seen);
            Assert.False(canSave, "Save is enabled for a facility without add rights");
        }

        // Notes > Operator log > New: the same where the user may only view notes, with a typed note and its date.
        [Fact]
        public void OperatorLogEntryCannotBeSavedForAFacilityWithoutAddRights()
        {
            bool? canSave = null;
            var seen = PickAFacilityWithoutAddRightsThenCancel<frmOperatorLogAdd>("notesdb", "Operator10Notes", "rbtnOperatorLog_ItemClick",
                (f => f is frmOperatorLog, f => Press(f, "zendeLiaBindingNavigator1", "zendeLiaBindingNewItem")),
                (Added<frmOperatorLogAdd>, f => { ((TextBox)Ui.Field(f, "txtNote")).Text = "Clarifier 2 skimmed"; Ui.Call(f, "atbDate_OnButtonClick", null, null); }),
                (f => f is ZendeLia.Calendar, f => Press(f, "toolStrip1", "btnOk")),
                (f => f is frmOperatorLogAdd && ((Control)Ui.Field(f, "atbDate")).Text != "", f => { canSave = ((ToolStripItem)Ui.Field(f, "btnSave")).Enabled; f.Close(); }),
                (f => f is frmOperatorLog, f => f.Close()));
            Assert.Equal(new[] { "frmOperatorLog", "frmOperatorLogAdd", "frmPickList", "frmOperatorLogAdd", "frmPickList", "frmOperatorLogAdd", "Calendar", "frmOperatorLogAdd", "frmOperatorLog" }, seen);
            Assert.False(canSave, "Save is enabled for a facility without add rights");
        }

        // Septic hauling > Discharger accounts: an account with its address is saved and listed on reopen.
        [Fact]
        public void DischargerAccountIsSavedAndListedOnReopen()
        {
            string name = Unique("Valley Septic");
            var seen = OnMain(main => Open(main, "rbtnDischargerAccounts_ItemClick",
                (f => f is frmDischargerAccount, New),
                (f => f is frmDischargerAccountAdd, f =>
                {
                    ((Control)Ui.Field(f, "txtName")).Text = name;
                    ((Control)Ui.Field(f, "txtAddress")).Text = "12 Mill Road";
                    ((Button)Ui.Field(f, "btnSave")).PerformClick();
                }),
                (f => f is frmDischargerAccount, f => f.Close()))
                .Concat(Open(main, "rbtnDischargerAccounts_ItemClick", (f => f is frmDischargerAccount && Listed(f, "Name", name), f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
        }

        // Septic hauling > New load: saving with no hauler, account or type gets the form's message and the form stays open.
        [Fact]
        public void SepticLoadWithoutItsListsGetsTheFormsMessage()
        {
            string box = null;
            Ribbon("rbtnSepticHaulingNewItem_ItemClick",
                (f => f is frmSepticHaulingAdd, f => ((Button)f.AcceptButton).PerformClick()),
                (Ui.IsMessage, f => { box = BoxText(f); f.Close(); }),
                (f => f is frmSepticHaulingAdd, f => f.Close()));
            Assert.Equal("Select a hauler, a discharger account and a discharge type.", box);
        }

        static readonly string Storage = System.IO.Path.Combine(Database.Folder, "storage");

        /// <summary>
        /// Runs a job on the main window with the licence's storage path set as the licence makers write it, after the
        /// program's start (AppStartup, which reads the licence row) has run.
        /// </summary>
        static T WithStorage<T>(Func<Main, T> job)
        {
            System.IO.Directory.CreateDirectory(Storage);
            using (var lic = new Sql(Database.Server, Database.License, false))
                Assert.True(lic.Execute("INSERT INTO License (StoragePath) VALUES (@path)", new SqlParams("@path", Storage, System.Data.SqlDbType.VarChar)));
            try { return OnMain(main => { Assert.True(ZendeLiaLicense.AppStartup(main, false, false)); return job(main); }); }
            finally { using (var lic = new Sql(Database.Server, Database.License, false)) lic.Execute("DELETE FROM License"); }
        }

        // Tools > Export: the export folder is the licence's storage path, which the program reads at its start
        // with the keycode; a facility is exported there as a zip and imported back under a new name.
        [Fact]
        public void FacilityIsExportedToTheStoragePathAndImportedBack()
        {
            string plant = Database.Shared.DataDb, name = Unique("Imported"), zip = null;
            var db = Database.OnSta(() => new Database("exportdb"));
            try
            {
                Func<Form, bool> ok = f => f is frmFacilityImportExport && ((ToolStripButton)Ui.Field(f, "btnOk")).Enabled;
                Action<Form> press = f => ((ToolStripButton)Ui.Field(f, "btnOk")).PerformClick();
                var seen = WithStorage(main => Open(main, "rbtnExport_ItemClick", (ok, f => { zip = ((ZendeLiaTextBox)Ui.Field(f, "txtFileName")).Text; press(f); }), (Ui.IsMessage, f => f.Close()))
                    .Concat(Open(main, "rbtnExport_ItemClick", (f => f is frmFacilityImportExport, f =>
                    {
                        ((RadioButton)Ui.Field(f, "rdoImport")).Checked = true;
                        ((ZendeLiaTextBox)Ui.Field(f, "txtFacilityName")).Text = name;
                        ((ZendeLiaTextBox)Ui.Field(f, "txtFileName")).Text = zip;
                    }), (ok, press), (Ui.IsMessage, f => f.Close()))).ToList());
                Assert.Equal(System.IO.Path.Combine(Storage, "ZendeLia Facility Export " + DateTime.Today.ToString("yyyyMMdd") + ".zip"), zip);
                Assert.True(System.IO.File.Exists(zip));
                Assert.Equal(new[] { "frmFacilityImportExport", ": Exporting Progress", "frmFacilityImportExport", "frmFacilityImportExport", ": Importing Progress" }, seen);
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                    Assert.True(sql.TableExists(dataFacility.FacilityDir(name, sql) + "_Location"));
            }
            finally { userVars.dbName = plant; }
        }

        // A facility's export imported under the name of a facility the database has: the facility is not added (its
        // "already exists" box), and the facility of that name stays.
        [Fact]
        public void FacilityImportUnderATakenNameKeepsThatFacility()
        {
            string plant = Database.Shared.DataDb, zip = System.IO.Path.Combine(Database.Folder, Unique("taken") + ".zip");
            var db = Database.OnSta(() => new Database("takendb"));
            try
            {
                Assert.True(Database.OnSta(() => FacilityImportExport.ExportFacility(db.Facility, zip, null)));
                Assert.False(Database.OnSta(() =>
                {
                    bool imported = true;
                    Ui.Run(() => imported = FacilityImportExport.ImportFacility(db.Facility, zip, null), (Ui.IsMessage, f => f.Close()));
                    return imported;
                }));
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                    Assert.Equal(1, sql.ReadInt("SELECT COUNT(*) FROM Facility WHERE FacName = @name", new SqlParams("@name", db.Facility, System.Data.SqlDbType.VarChar)));
            }
            finally { userVars.dbName = plant; }
        }

        // A facility's biosolids application (Sort 6, the two before it deleted) with a value entered for it (BioAppLP, under
        // that Sort), exported and imported under a new name: the new facility holds the value under its imported application.
        [Fact]
        public void FacilityImportKeepsTheValuesOfItsBiosolidsApplications()
        {
            string plant = Database.Shared.DataDb, name = Unique("Imported"), zip = System.IO.Path.Combine(Database.Folder, Unique("bioapp") + ".zip");
            var db = Database.OnSta(() => new Database("bioappdb"));
            try
            {
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                {
                    Assert.True(sql.Execute("INSERT INTO \"" + db.FacDir + "_BioApp\" (Sort, \"Date\", BioSiteName) VALUES (6, '202603100000', 'Field 1')"));
                    Assert.True(sql.Execute("INSERT INTO BioAppLP (ID, FacDir, ParName, Value, Type) VALUES (6, @dir, 'Nitrogen', 42.5, 0)", new SqlParams("@dir", db.FacDir, System.Data.SqlDbType.VarChar)));
                }
                Assert.True(Database.OnSta(() => FacilityImportExport.ExportFacility(db.Facility, zip, null)));
                bool imported = false;
                Assert.Empty(Database.OnSta(() => Ui.Run(() => imported = FacilityImportExport.ImportFacility(name, zip, null))));
                Assert.True(imported);
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                {
                    string dir = dataFacility.FacilityDir(name, sql);
                    Assert.Equal(1, sql.ReadInt("SELECT COUNT(*) FROM BioAppLP AS t1 INNER JOIN \"" + dir + "_BioApp\" AS t2 ON t1.ID = t2.Sort WHERE t1.FacDir = @dir AND t1.ParName = 'Nitrogen' AND t1.Value = 42.5 AND t2.BioSiteName = 'Field 1'",
                        new SqlParams("@dir", dir, System.Data.SqlDbType.VarChar)));
                }
            }
            finally { userVars.dbName = plant; }
        }

        // Backstage > Open database > Create backup's transfer backup (Sql.BackupDatabaseXML) of a database with an L:P and an
        // alpha code, then New from backup: the zip picked in its open dialog is restored into a new database named in the
        // create window, which holds both.
        [Fact]
        public void ABackupIsRestoredWithItsLpsAndAlphaCodes()
        {
            string plant = Database.Shared.DataDb, name = "RESTORED", code = Unique("FZ").Replace(" ", ""), zip;
            var db = Database.OnSta(() => new Database("backupdb"));
            try
            {
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                {
                    Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units) VALUES (@dir, 'INFL', 'PH', 'Influent pH', 'SU')",
                        new SqlParams("@dir", db.FacDir, System.Data.SqlDbType.VarChar)));
                    Assert.True(sql.Execute("INSERT INTO Alpha (AlphaName, Description) VALUES (@code, 'Sampler frozen')", new SqlParams("@code", code, System.Data.SqlDbType.VarChar)));
                }
                Assert.True(Database.OnSta(() => Sql.BackupDatabaseXML(Database.Server, db.DataDb, Database.Folder, null, false)));
                zip = System.IO.Path.Combine(Database.Folder, $"{db.DataDb}_{DateTime.Today:yyyyMMdd}.zip");
            }
            finally { userVars.dbName = plant; }

            var seen = WithStorage(main =>
            {
                using (var lic = new Sql(Database.Server, Database.License, false))
                    Assert.True(lic.Execute("UPDATE License SET KeyCode = @key", new SqlParams("@key", "NOT A KEYCODE", System.Data.SqlDbType.VarChar)));
                return Open(main, "bsbtnOpenDatabase_ItemClick",
                    (f => f is frmDatabase && InTree(f, Database.Shared.Facility), f =>
                    {
                        Tree(f).SelectDatabase(plant);
                        Ui.Call(f, "rbtnNewDBFromBackup_ItemClick", null, null);
                        f.Close();
                    }),
                    (f => f.GetType().Name == "DialogForm", f =>
                    {
                        var dialog = Ui.Field(f, "owner");
                        ((ComboBox)Ui.Field(dialog, "fileNameComboBox")).Text = zip;
                        Ui.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                    }),
                    (f => f is frmCreateDatabase, f =>
                    {
                        ((TextBox)Ui.Field(f, "txtDbName")).Text = name;
                        ((Control)Ui.Field(f, "atbLicenseName")).Text = Database.License;
                        Ui.Call(f, "Verify");
                        Ui.Call(f, "tsbtnOK_Click", null, EventArgs.Empty);
                    }));
            });
            Assert.Equal(new[] { "frmDatabase", "DialogForm", "frmCreateDatabase" }, seen);
            using (var sql = new Sql(Database.Server, name, false))
            {
                Assert.Equal("Influent pH", sql.ReadString("SELECT Description FROM LP WHERE LocName = 'INFL' AND ParName = 'PH'"));
                Assert.Equal("Sampler frozen", sql.ReadString("SELECT Description FROM Alpha WHERE AlphaName = @code", new SqlParams("@code", code, System.Data.SqlDbType.VarChar)));
            }
        }

        // Logged documents: a file picked in the open dialog is logged with its comment, copied into the database's
        // LoggedDocs folder under the storage path, and listed.
        [Fact]
        public void DocumentIsLoggedWithItsCommentAndListed()
        {
            string doc = System.IO.Path.Combine(Database.Folder, "permit.txt"), comment = Unique("Permit renewed");
            System.IO.File.WriteAllText(doc, "Discharge permit");
            var seen = WithStorage(main => Open(main, "rbtnLoggedDocs_ItemClick",
                (f => f is frmLoggedDocuments, f => Press(f, "zendeLiaBindingNavigator1", "btnLogDocument")),
                (f => f.GetType().Name == "DialogForm", f =>
                {
                    var dialog = Ui.Field(f, "owner");
                    ((ComboBox)Ui.Field(dialog, "fileNameComboBox")).Text = doc;
                    Ui.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                }),
                (f => f is frmLogDocument, f => { ((frmLogDocument)f).Comment = comment; Ui.Call(f, "btnYes_Click", null, EventArgs.Empty); }),
                (f => f is frmLoggedDocuments && Listed(f, "Comment", comment), f => f.Close())));
            Assert.Equal(new[] { "frmLoggedDocuments", "DialogForm", "frmLogDocument", "frmLoggedDocuments" }, seen);
            Assert.Contains(System.IO.Directory.GetFiles(System.IO.Path.Combine(Storage, Database.Shared.DataDb, "LoggedDocs")), f => f.EndsWith("_permit.txt"));
        }

        /// <summary>Picks the item of a load's list box by its name.</summary>
        static void Pick(Form f, string box, string name) { var c = (ComboBox)Ui.Field(f, box); c.SelectedIndex = c.FindStringExact(name); }

        // Septic hauling > New load: a load of a hauler, account and type (each added by its data class) is saved
        // with its gallons and EC and listed in Septic hauling; the list's Edit opens it with them. Its own database: the lists
        // would fill the form of the test above.
        [Fact]
        public void SepticLoadIsSavedAndListed()
        {
            string plant = Database.Shared.DataDb, hauler = Unique("Hauler"), account = Unique("Account"), type = Unique("Grease"), shown = null;
            var db = Database.OnSta(() => new Database("septicdb"));
            try
            {
                var seen = OnMain(main =>
                {
                    Assert.True(new dataHauler(db.Facility).AddHauler(hauler, db.FacDir, "1 Main St") && new dataDischargeType(db.Facility).AddDischargeType(type, db.FacDir)
                        && new dataDischargerAccount(db.Facility).AddDischargerAccount(account, db.FacDir, "2 Mill Rd"));
                    return Open(main, "rbtnSepticHaulingNewItem_ItemClick", (f => f is frmSepticHaulingAdd, f =>
                    {
                        Pick(f, "cmbHauler", hauler); Pick(f, "cmbDischarger", account); Pick(f, "cmbDischargeType", type);
                        ((TextBox)Ui.Field(f, "txtGallons")).Text = "1500";
                        ((TextBox)Ui.Field(f, "txtEc")).Text = "12";
                        ((Button)f.AcceptButton).PerformClick();
                    })).Concat(Open(main, "rbtnSepticHauling_ItemClick", (f => f is frmSepticHauling && Listed(f, "Hauler", hauler) && Listed(f, "Gallons", "1500"), f =>
                    {
                        Grid(f).SelectMultiple(new[] { Grid(f).ZendeLia_BindingSource.List.Cast<System.Data.DataRowView>().ToList().FindIndex(r => (string)r["Hauler"] == hauler) });
                        Press(f, "zendeLiaBindingNavigator1", "zendeLiaBindingEditItem");
                    }), (f => f is frmSepticHaulingAdd, f => { shown = ((TextBox)Ui.Field(f, "txtGallons")).Text + " " + ((TextBox)Ui.Field(f, "txtEc")).Text; f.Close(); }),
                    (f => f is frmSepticHauling, f => f.Close()))).ToList();
                });
                Assert.Equal(new[] { "frmSepticHaulingAdd", "frmSepticHauling", "frmSepticHaulingAdd", "frmSepticHauling" }, seen);
                Assert.Equal("1500 12", shown);
            }
            finally { userVars.dbName = plant; }
        }

        /// <summary>Types values into the one row of the grid's add/edit window (MultiEdit), as its cells do.</summary>
        static void Fill(Form edit, params (string Column, object Value)[] values)
        {
            var row = ((System.Data.DataTable)Ui.Field(edit, "tbl")).Rows[0];
            foreach (var (column, value) in values) row[column] = value;
        }

        // Setup > Alpha codes: a new code is added through the list's add window and listed on reopen.
        [Fact]
        public void AlphaCodeIsAddedAndListedOnReopen()
        {
            string code = "Q" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpperInvariant();
            var seen = OnMain(main => Open(main, "rbtnAlphaCodes_ItemClick",
                (f => f is frmPickList, New),
                (f => f is MultiEdit, f => { Fill(f, ("AlphaName", code), ("Description", "Sample lost in transit")); Press(f, "zendeLiaToolStrip2", "btnOk"); }),
                (f => f is frmPickList, f => f.Close()))
                .Concat(Open(main, "rbtnAlphaCodes_ItemClick", (f => f is frmPickList && Listed(f, "AlphaName", code), f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
        }

        /// <summary>Types values into the fields of a data class's add dialog (frmDataItemAdd) and presses OK.</summary>
        static void AddItem(Form add, params (string Column, string Text)[] values)
        {
            var fields = (Dictionary<System.Data.DataColumn, Control>)Ui.Field(add, "_fields");
            foreach (var (column, text) in values) fields.First(f => f.Key.ColumnName == column).Value.Text = text;
            ((Button)add.AcceptButton).PerformClick();
        }

        // Biosolids > Sites: a site with its area is added through the list's add window and listed on reopen.
        [Fact]
        public void BiosolidsSiteIsAddedAndListedOnReopen()
        {
            string site = Unique("Field");
            var seen = OnMain(main => Open(main, "rbtnSites_ItemClick", (f => f is frmSites, New),
                (f => f is frmLocationAdd, f => AddItem(f, ("FacName", Database.Shared.Facility), ("LocName", site), ("SiteArea", "12.5"))),
                (f => f is frmSites, f => f.Close()))
                .Concat(Open(main, "rbtnSites_ItemClick", (f => f is frmSites && Listed(f, "LocName", site) && Listed(f, "SiteArea", "12.5"), f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
        }

        /// <summary>A location of the facility, saved as the location add window saves it (VerifyDataRow with Save).</summary>
        static string AddLocation(string name, dataLocation.LocType type = dataLocation.LocType.Location, Action<System.Data.DataRow> fill = null)
        {
            var data = new dataLocation(Database.Shared.Facility, type);
            var row = data.GetSchemaPatched().NewRow();
            DataTableEx.MakeEmpty(row);
            data.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
            row["FacName"] = Database.Shared.Facility;
            row["LocName"] = name;
            fill?.Invoke(row);
            var save = new RowEventArgs(row, true, false, false, false);
            data.grid_ZendeLia_VerifyDataRow(null, save);
            Assert.True(save.Success);
            return name;
        }

        /// <summary>A parameter of the facility, saved as the parameter add window saves it (the empty row's defaults, then Save).</summary>
        static string AddParameter(string name, string units)
        {
            var data = new dataParameter(Database.Shared.Facility);
            var row = data.GetSchemaPatched().NewRow();
            DataTableEx.MakeEmpty(row);
            data.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
            row["ParName"] = name;
            row["Units"] = units;
            var save = new RowEventArgs(row, true, false, false, false);
            data.grid_ZendeLia_VerifyDataRow(null, save);
            Assert.True(save.Success);
            return name;
        }

        // View > Sampling events: an event at a location is added through the add window and listed on reopen.
        [Fact]
        public void SamplingEventIsAddedAndListedOnReopen()
        {
            string location = Database.OnSta(() => AddLocation(Unique("Outfall")));
            var seen = OnMain(main => Open(main, "rbtnSamplingEvents_ItemClick",
                (f => f is frmSampling, New),
                (f => f is MultiEdit, f =>
                {
                    Fill(f, ("FacName", Database.Shared.Facility), ("LocName", location), ("LocDate", new TypedDate(DateTime.Today)), ("COCNum", "COC-17"));
                    Press(f, "zendeLiaToolStrip2", "btnOk");
                }),
                (f => f is frmSampling, f => f.Close()))
                .Concat(Open(main, "rbtnSamplingEvents_ItemClick", (f => f is frmSampling && Listed(f, "LocName", location), f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
        }

        // Biosolids > New application: an application of a biosolid on a site is saved and listed in Applications.
        [Fact]
        public void BioApplicationIsSavedAndListed()
        {
            string site = Database.OnSta(() => AddLocation(Unique("Site"), dataLocation.LocType.BioSite)), cake = Database.OnSta(() => AddLocation(Unique("Cake"), dataLocation.LocType.BioSolid));
            var seen = OnMain(main => Open(main, "rbtnNewApplication_ItemClick", (f => f is frmBioApplicationAdd, f =>
            {
                Pick(f, "cmbSite", site); Pick(f, "cmbBioSolid", cake);
                ((TextBox)Ui.Field(f, "txtTrips")).Text = "3";
                ((Button)f.AcceptButton).PerformClick();
            })).Concat(Open(main, "rbtnApplications_ItemClick", (f => f is frmBioApplication && Listed(f, "BioSiteName", site) && Listed(f, "BioSolid", cake), f => f.Close()))).ToList());
            Assert.Equal(new[] { "frmBioApplicationAdd", "frmBioApplication" }, seen);
        }

        /// <summary>The security level shown for a section of the selected user, once the sections are listed.</summary>
        static System.Data.DataRow Section(Form f, string id) => ((frmUserSecurity)f).gridUserSections is ZendeLiaGrid g && !Refreshing(g)
            && g.ZendeLia_BindingSource.DataSource is System.Data.DataTable dt ? dt.Rows.Cast<System.Data.DataRow>().FirstOrDefault(r => (string)r["SectionID"] == id) : null;

        // Backstage > Security: a user's level for a section is changed in the sections grid, saved at
        // once and shown on reopen. The level is set back after.
        [Fact]
        public void UserSecurityChangeIsSavedAndShownOnReopen()
        {
            string shown = null;
            OnMain(main =>
            {
                Open(main, "bsbtnSecurity_ItemClick",
                    (f => f is frmUserSecurity && Section(f, "Charts") != null, f => Section(f, "Charts")["SecuritySetting"] = "View Only"),
                    (f => f is frmUserSecurity && Section(f, "Charts") != null, f => f.Close()));
                Assert.Equal(SecurityType.ViewOnly, dataUserSecurity.GetSecurityType(Database.Shared.Facility, SecuritySection.Charts));
                return Open(main, "bsbtnSecurity_ItemClick",
                    (f => f is frmUserSecurity && Section(f, "Charts") != null, f => { shown = (string)Section(f, "Charts")["SecuritySetting"]; Section(f, "Charts")["SecuritySetting"] = "Delete"; }),
                    (f => f is frmUserSecurity && Section(f, "Charts") != null, f => f.Close()));
            });
            Assert.Equal("View Only", shown);
            Assert.Equal(SecurityType.Delete, dataUserSecurity.GetSecurityType(Database.Shared.Facility, SecuritySection.Charts));
        }
    }
}
