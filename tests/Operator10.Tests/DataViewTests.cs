using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// DataView.exe (081) as Program starts it after the licence check: frmDataViewMain (its Load, which runs
    /// the check, is skipped) with frmDataView children on 137's ZendeLiaDataGrid, driven through the ribbon's
    /// own handlers, on a database made by the program's own code. Location "Basin" holds Flow (upper limit 10)
    /// and pH (upper limit 14).
    /// </summary>
    public partial class DataViewTests
    {
        class Main : frmDataViewMain
        {
            public Main(string facName, int startupDVID = 0) : base(null, null)
            {
                // What Load sets after the check: the user's facility and the DataView id of the command line.
                Set("_facName", facName);
                Set("_startupDVID", startupDVID);
            }
            void Set(string field, object value) => typeof(frmDataViewMain).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this, value);
            protected override void OnLoad(EventArgs e) { }
            public void Send(int msg, int lParam) { var m = Message.Create(Handle, msg, IntPtr.Zero, new IntPtr(lParam)); WndProc(ref m); }
        }

        static readonly DateTime First = DateTime.Today.AddDays(1 - DateTime.Today.Day);

        internal static Database MakeDatabase(string name)
        {
            var db = new Database(name);
            using (var sql = new Sql(Database.Server, name, false))
            {
                Assert.True(sql.Execute($"INSERT INTO \"{db.FacDir}_Location\" (Sort, LocName, InService, LocType, Description) VALUES (1, @loc, 1, 1, @loc)",
                    new SqlParams("@loc", "Basin", SqlDbType.VarChar)));
                foreach (var (par, upper) in new[] { ("Flow", 10.0), ("pH", 14.0) })
                    Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal, UpperLimit) VALUES (@facDir, @loc, @par, @par, @units, 2, @upper)",
                        new SqlParams(new ZendeLiaSqlParam("@facDir", db.FacDir, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@loc", "Basin", SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@par", par, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@units", "MGD", SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@upper", upper, SqlDbType.Float, false))));
            }
            return db;
        }

        /// <summary>The stored values of a parameter, by day of the month: "1=5 2=7".</summary>
        static string Stored(Database db, string par)
        {
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                return string.Join(" ", sql.ReadDataTable($"SELECT \"DateTime\", Value FROM \"{db.FacDir}_Data\" WHERE ParName = @par ORDER BY \"DateTime\"",
                    new SqlParams("@par", par, SqlDbType.VarChar)).Rows.Cast<DataRow>()
                    .Select(r => $"{StringEx.ToDateTime((string)r["DateTime"]).Day}={r["Value"]}"));
        }

        /// <summary>Waits, as the user does, until the active DataView has built its grid.</summary>
        static ZendeLiaDataGrid Ready(Form main)
        {
            Func<frmDataView> ready = () => main.ActiveMdiChild is frmDataView d && d.zendeLiaDataGrid.Visible && d.zendeLiaDataGrid.Rows.Count > 1
                && !Application.OpenForms.OfType<ZendeLiaProgress>().Any() ? d : null;
            for (int i = 0; i < 200 && ready() == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            return (ready() ?? throw new TimeoutException("DataView not ready: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + Body(f))))).zendeLiaDataGrid;
        }

        /// <summary>The new-DataView dialog: every location/parameter of the facility becomes a column.</summary>
        static readonly (Func<Form, bool>, Action<Form>) PickAll = (f => f is frmQuickDV, f =>
        {
            var g = (ZendeLiaGrid)Ui.Field(f, "gridFLP");
            for (int i = 0; i < 100 && (g.Splits[0].Rows.Count == 0 || !g.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            g.SelectAllRows();
            ((ToolStrip)Ui.Field(f, "toolStrip_Main")).Items["btnOK"].PerformClick();
        });

        /// <summary>Opens the main window, makes a new DataView through the ribbon and runs the job on its grid.</summary>
        static System.Collections.Generic.List<string> WithNewView(Database db, Action<Main, ZendeLiaDataGrid> job, params (Func<Form, bool>, Action<Form>)[] steps) =>
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                using (var main = new Main(db.Facility))
                {
                    main.Show();
                    return Ui.Run(() => { Ui.Call(main, "rbtnNew_ItemClick", null, null); job(main, Ready(main)); },
                        new[] { PickAll }.Concat(steps).ToArray());
                }
            });

        /// <summary>Types a value into a cell as the user does: select, edit, finish.</summary>
        static void Enter(ZendeLiaDataGrid grid, int row, int col, string text)
        {
            grid.Select(row, col);
            Assert.True(grid.StartEditing(row, col));
            grid.Editor.Text = text;
            grid.FinishEditing();
        }

        static void Click(Main main, string handler) => Ui.Call(main, handler, null, null);

        /// <summary>The text of one of the program's own message boxes (ZendeLiaMessageBox).</summary>
        static string Body(Form box) => box.Controls.Find("txt_Body", true).FirstOrDefault()?.Text;

        static bool IsBox(Form f, string text) => f.GetType() == typeof(ZendeLiaForm) && (Body(f) ?? "").Contains(text);

        /// <summary>Mono's save-file dialog: the file name typed in and Save clicked.</summary>
        static (Func<Form, bool>, Action<Form>) SaveAs(string path) => (f => f.GetType().Name == "DialogForm" && f.Text == "Export DataView", f =>
        {
            var dialog = Ui.Field(f, "owner");
            ((ComboBox)Ui.Field(dialog, "fileNameComboBox")).Text = path;
            ((Button)Ui.Field(dialog, "openSaveButton")).PerformClick();
        });

        static readonly (Func<Form, bool>, Action<Form>) ExportOptionsOK = (f => f is frmDVExportOptions, f => Ui.Click(f, "btnOK_Click"));

        static int SaveAsNew(Main main, string name)
        {
            Ui.Run(() => Click(main, "rbtnSave_ItemClick"),
                (f => f is frmDataViewName, f => { ((frmDataViewName)f).DataViewName = name; Ui.Click(f, "btnOK_Click"); }));
            using (var sql = new Sql())
                return sql.ReadInt("SELECT DataViewID FROM DataView WHERE DVName = @name", new SqlParams("@name", name, SqlDbType.VarChar));
        }

        // Started as its own process with no keycode, the start ends at the licence message; after OK it quits cleanly.
        [Fact]
        public void AStartWithoutAKeycodeQuitsCleanlyAfterTheLicenceMessage() =>
            Assert.Equal(0, Operator10StartTests.ExitCodeAfterTheLicenceMessage("DataView.exe"));

        [Fact]
        public void EnteredValuesAreStoredAndUndoRedoTakeThemBackAndForth()
        {
            var db = MakeDatabase("dvedit");
            var seen = WithNewView(db, (main, grid) =>
            {
                Assert.Equal(new[] { "Flow", "pH" }, grid.DVColumns.Cast<DVColumn>().Skip(1).Select(c => c.ParName));
                Enter(grid, 1, 1, "5");
                Enter(grid, 2, 1, "7.5");
                Assert.Equal("7.50", grid[2, 1]);
                Assert.Equal("1=5 2=7.5", Stored(db, "Flow"));
                Click(main, "rbtnUndo_ItemClick");
                Assert.Null(grid[2, 1]);
                Assert.Equal("1=5", Stored(db, "Flow"));
                Click(main, "rbtnRedo_ItemClick");
                Assert.Equal("1=5 2=7.5", Stored(db, "Flow"));
            });
            Assert.Equal(new[] { "frmQuickDV" }, seen);
        }

        // A parameter named with a semicolon shows its stored value: each column took its rows from those read by a filter
        // that quoted the names with SqlSafe, which doubles ' { } ; for SQL text, so "Cl2;Free" matched none.
        [Fact]
        public void AParameterNamedWithASemicolonShowsItsValues()
        {
            var db = MakeDatabase("dvsemicolon");
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal) VALUES (@facDir, 'Basin', 'Cl2;Free', 'Free chlorine', 'mg/l', 2)",
                    new SqlParams("@facDir", db.FacDir, SqlDbType.VarChar)));
            Assert.True(dataData.UpdateItem(db.Facility, "Basin", "Cl2;Free", First, new TypedData(5)));
            object shown = null;
            WithNewView(db, (main, grid) => shown = grid[1, grid.DVColumns.Cast<DVColumn>().ToList().FindIndex(c => c.ParName == "Cl2;Free")]);
            Assert.Equal("5", shown);
        }

        [Fact]
        public void RedoAfterUndoAndAFillDoesNotBringBackTheUndoneValue()
        {
            var db = MakeDatabase("dvredo");
            WithNewView(db, (main, grid) =>
            {
                Enter(grid, 1, 1, "3");
                Enter(grid, 2, 1, "4");
                Click(main, "rbtnUndo_ItemClick");
                grid.Select(1, 1, 2, 1);
                Click(main, "rbtnFillBlock_ItemClick");
                Ready(main);
                Assert.Equal("1=3 2=3", Stored(db, "Flow"));
                Click(main, "rbtnRedo_ItemClick");
                Assert.Equal("1=3 2=3", Stored(db, "Flow"));
            });
        }

        [Fact]
        public void CopyPasteBlockFillAndBlockSummaryWorkOnTheSelectedCells()
        {
            var db = MakeDatabase("dvblock");
            string summary = null;
            WithNewView(db, (main, grid) =>
            {
                Enter(grid, 1, 1, "3");
                Enter(grid, 2, 1, "4");
                grid.Select(1, 1, 2, 1);
                Click(main, "rbtnCopy_ItemClick");
                grid.Select(1, 2);
                Click(main, "rbtnPaste_ItemClick");
                Ready(main);
                Assert.Equal("1=3 2=4", Stored(db, "pH"));
                grid.Select(2, 1, 4, 1);
                Click(main, "rbtnFillBlock_ItemClick");
                Ready(main);
                Assert.Equal("1=3 2=4 3=4 4=4", Stored(db, "Flow"));
                // Block summary: 137's frmBlockSummary (081's dead copy is left out of the build).
                grid.Select(1, 1, 4, 1);
                Ui.Run(() => Click(main, "rbtnBlockSummary_ItemClick"), (f => f is frmBlockSummary, f =>
                {
                    summary = ((Label)Ui.Field(f, "lblSumVal")).Text + " " + ((Label)Ui.Field(f, "lblCountVal")).Text;
                    f.Close();
                }));
            });
            Assert.Equal("15.00 4", summary);
        }

        [Fact]
        public void FindSelectsTheCellHoldingTheValue()
        {
            var db = MakeDatabase("dvfind");
            WithNewView(db, (main, grid) =>
            {
                Enter(grid, 3, 2, "6.8");
                grid.Select(1, 2);
                Click(main, "rbtnFind_ItemClick");
                Assert.Equal(3, grid.Selection.r1);
                Assert.Equal(2, grid.Selection.c1);
            }, (f => f is frmFindAdvanced, f => { ((frmFindAdvanced)f).SearchValue = "6.8"; Ui.Click(f, "btnOK_Click"); }));
        }
        [Fact]
        public void ASavedViewReopensFromTheCommandLineIdOperator10sMessageAndTheOpenList()
        {
            var db = MakeDatabase("dvsave");
            int id = 0;
            WithNewView(db, (main, grid) =>
            {
                Enter(grid, 1, 1, "5");
                id = SaveAsNew(main, "Basin Daily");
                Assert.Equal("Basin Daily", main.ActiveMdiChild.Text);
            });
            Assert.True(id > 0);
            Database.OnSta(() =>
            {
                // DataView.exe <DataViewID>: Shown opens the view the command line names.
                using (var main = new Main(db.Facility, id))
                {
                    main.Show();
                    var grid = Ready(main);
                    Assert.Equal("Basin Daily", main.ActiveMdiChild.Text);
                    Assert.Equal(new[] { "Flow", "pH" }, grid.DVColumns.Cast<DVColumn>().Skip(1).Select(c => c.ParName));
                    Assert.Equal("5", grid[1, 1]);
                }
                // A running DataView is asked by Operator10 with the message 41251 (LParam = DataViewID).
                using (var main = new Main(db.Facility))
                {
                    main.Show();
                    main.Send(0xA123, id);
                    Assert.Equal("5", Ready(main)[1, 1]);
                }
                // Open: the list of saved views (a pick list), its row chosen.
                using (var main = new Main(db.Facility))
                {
                    main.Show();
                    Ui.Run(() => Click(main, "rbtnOpen_ItemClick"), (f => f is frmPickList, f =>
                    {
                        var list = ((frmPickList)f).c1TrueDBGrid1;
                        for (int i = 0; i < 100 && (list.Splits[0].Rows.Count == 0 || !list.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        list.Select(0);
                        ((frmPickList)f).OK_Click(f, EventArgs.Empty);
                    }));
                    Assert.Equal("5", Ready(main)[1, 1]);
                    Assert.Equal("Basin Daily", main.ActiveMdiChild.Text);
                }
                return 0;
            });
        }

        [Fact]
        public void ExportsWriteFilesHoldingTheEnteredValues()
        {
            var db = MakeDatabase("dvexport");
            string folder = Path.Combine(Database.Folder, "dvexport-files");
            Directory.CreateDirectory(folder);
            string File(string ext) => Path.Combine(folder, "basin." + ext);
            var seen = WithNewView(db, (main, grid) =>
            {
                Enter(grid, 1, 1, "5");
                Enter(grid, 2, 2, "7.25");
                Ui.Run(() => Click(main, "rbtnExportCSV_ItemClick"), ExportOptionsOK, SaveAs(File("csv")));
                Ui.Run(() => Click(main, "rbtnExportExcel_ItemClick"), ExportOptionsOK, SaveAs(File("xls")));
                Ui.Run(() => Click(main, "rbtnExportXML_ItemClick"), SaveAs(File("xml")));
                Ui.Run(() => Click(main, "rbtnExportEDV_ItemClick"), ExportOptionsOK, SaveAs(File("edv")));
            });
            string day1 = First.ToString("d"), day2 = First.AddDays(1).ToString("d");
            Assert.Contains($"{day1},5,\r\n{day2},,7.25\r\n", System.IO.File.ReadAllText(File("csv")).Replace("\r\n", "\n").Replace("\n", "\r\n"));
            foreach (var ext in new[] { "xls", "xml", "edv" })
            {
                string text = System.IO.File.ReadAllText(File(ext));
                Assert.True(text.Contains(">5<") && text.Contains(">7.25<") && text.Contains("Flow"), ext + ": " + text.Substring(0, Math.Min(300, text.Length)));
            }
            Assert.Equal(new[] { "frmQuickDV" }, seen);
        }

        // Properties: the column picked in the column setup gets 3 decimals in the property grid; OK applies it to the grid.
        [Fact]
        public void PropertiesOkAppliesAChangedColumnSetting()
        {
            var db = MakeDatabase("dvprops");
            string shown = null;
            WithNewView(db, (main, grid) =>
            {
                Enter(grid, 1, 1, "5.5");
                Ui.Run(() => Click(main, "rbtnProperties_ItemClick"), ((Func<Form, bool>)(f => f is frmAllProperties), f =>
                {
                    ((TabControl)Ui.Field(f, "tabControl")).SelectedTab = (TabPage)Ui.Field(f, "tabPageColumnSetup");
                    var columns = (ZendeLiaGrid)Ui.Field(f, "gridColumnSetup");
                    for (int i = 0; i < 100 && (columns.Splits[0].Rows.Count == 0 || !columns.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    var rows = columns.ZendeLia_BindingSource.List.Cast<DataRowView>().ToList();
                    columns.Select(rows.FindIndex(r => r["ColumnName"] as string == grid.DVColumns.Cast<DVColumn>().First(c => c.ParName == "Flow").Name));
                    var flow = ((PropertyGrid)Ui.Field(f, "propertyGrid_ColumnProperties")).SelectedObjects.Cast<DVColumn>().Single();
                    System.ComponentModel.TypeDescriptor.GetProperties(flow)["Decimal"].SetValue(flow, 3);
                    Ui.Click(f, "btnOK_Click");
                }));
                // What the grid shows of the cell, as its Copy hands it on.
                Ready(main).Select(1, 1);
                Click(main, "rbtnCopy_ItemClick");
                shown = Clipboard.GetText();
            });
            Assert.Equal("5.500", shown.Trim());
        }

        // Properties > column setup: a column row checked again as Edit checks it (the grid's VerifyDataRow, on a copy) passes
        // with its own L:P, and is refused when given the L:P another column already shows.
        [Fact]
        public void ColumnSetupRefusesOnlyAnotherColumnsLocationParameter()
        {
            var db = MakeDatabase("dvcolcheck");
            bool kept = false, doubled = true;
            WithNewView(db, (main, grid) =>
                Ui.Run(() => Click(main, "rbtnProperties_ItemClick"), ((Func<Form, bool>)(f => f is frmAllProperties), f =>
                {
                    ((TabControl)Ui.Field(f, "tabControl")).SelectedTab = (TabPage)Ui.Field(f, "tabPageColumnSetup");
                    var columns = (ZendeLiaGrid)Ui.Field(f, "gridColumnSetup");
                    for (int i = 0; i < 100 && (columns.Splits[0].Rows.Count == 0 || !columns.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    DataRow flow = columns.ZendeLia_BindingSource.List.Cast<DataRowView>().Select(r => r.Row).First(r => r["ParName"] as string == "Flow");
                    DataRow edit = flow.Table.Clone().Rows.Add(flow.ItemArray);
                    kept = columns.VerifyDataRow(edit, false, false, false);
                    edit["ParName"] = "pH";
                    doubled = columns.VerifyDataRow(edit, false, false, false);
                    Ui.Click(f, "btnOK_Click");
                })));
            Assert.True(kept, "a column checked again with its own L:P is refused");
            Assert.False(doubled, "a column given another column's L:P passes");
        }

        /// <summary>Types a date into a date box as the keyboard does: each part, in the box's order, selected with Right and its digits typed.</summary>
        static void TypeDate(DateTimePicker box, DateTime date)
        {
            foreach (char part in System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Where(char.IsLetter).Distinct())
            {
                Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Right));
                foreach (char digit in date.ToString(part == 'y' ? "yyyy" : new string(part, 2)))
                    Ui.Call(box, "OnKeyPress", new KeyPressEventArgs(digit));
            }
        }

        // Display Range > Custom opens the Date Range window (frmCalendar); the dates typed into its two boxes, OK, become the
        // view's range: its header and rows run from the start to the end, and the ribbon shows them.
        [Fact]
        public void ADateRangeTypedInTheDateRangeWindowIsShownByTheView()
        {
            var db = MakeDatabase("dvrange");
            DateTime start = First.AddDays(2), end = First.AddDays(5);
            var seen = WithNewView(db, (main, grid) =>
            {
                var range = (DevExpress.XtraBars.BarSubItem)Ui.Field(main, "rmenuDisplayRange");
                range.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(l => l.Item).First(i => (int)i.Tag == (int)DVDailyRange.Custom).PerformClick();
                grid = Ready(main);
                Assert.Equal(new[] { start, end }, new[] { grid.StartDate, grid.EndDate }.Select(d => d.ToDateTime()));
                Assert.EndsWith(start.ToString("d") + " - " + end.ToString("d"), Convert.ToString(grid[0, 0]));
                Assert.Equal(Enumerable.Range(0, 4).Select(i => start.AddDays(i).ToString("d")).Concat(new[] { "Sum" }), Enumerable.Range(1, 5).Select(r => Convert.ToString(grid[r, 0])));
                Assert.Equal(end, ((DevExpress.XtraBars.BarEditItem)Ui.Field(main, "rdateEnd")).EditValue);
            }, (f => f is frmCalendar, f =>
            {
                var dates = f.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<DateTimePicker>()).ToList();
                TypeDate(dates[0], start);
                TypeDate(dates[1], end);
                ((Button)f.AcceptButton).PerformClick();
            }));
            Assert.Equal(new[] { "frmQuickDV", "frmCalendar" }, seen);
        }

        // A view's current week holds today whichever day its week starts: starting on tomorrow's weekday, it began six days ago.
        [Fact]
        public void TheCurrentWeekHoldsTodayWhenTheWeekStartsTomorrow()
        {
            var range = Database.OnSta(() =>
            {
                using (var grid = new ZendeLiaDataGrid(false) { DVDisplayRangeIndex = (int)DVDailyRange.OneWeek, FirstDayOfWeek = DateTime.Today.AddDays(1).DayOfWeek })
                {
                    grid.GetDateRange(true, out DateTime start, out DateTime end);
                    return new[] { start, end };
                }
            });
            Assert.Equal(new[] { DateTime.Today.AddDays(-6), DateTime.Today }, range);
        }

        [Fact]
        public void AValueOverTheColumnsLimitGetsTheGridsMessage()
        {
            var db = MakeDatabase("dvlimit");
            string message = null;
            WithNewView(db, (main, grid) => Enter(grid, 1, 1, "50"),
                (f => IsBox(f, "exceeds upper limit"), f => { message = Body(f) + " / " + ((ZendeLiaToolStrip)f.Controls.Find("ts_main", true)[0]).ZendeLia_StatusText; f.Close(); }));
            Assert.Equal("Value 50.00 exceeds upper limit of 10 / Upper Limit Exceeded", message);
            Assert.Equal("1=50", Stored(db, "Flow"));
        }
    }
}
