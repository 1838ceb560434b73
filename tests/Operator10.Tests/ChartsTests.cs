using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// Charts.exe (058): frmChartsMain behind its licence check (the form's Load, which runs the check,
    /// is not run), with charts of daily and hourly values entered through dataData.UpdateItem.
    /// </summary>
    public partial class ChartsTests
    {
        static readonly object made = new object();
        static Database db;
        static readonly DateTime Month = DateTime.Today.FirstOfMonth();

        /// <summary>A data database of its own: INFL:FLOW daily (10, 20, 30 on days 1-3), INFL:PH hourly today (7.1-7.4 at 1-4 o'clock;
        /// the 1 ms marks an hourly time, as the program writes it).</summary>
        static Database Db()
        {
            lock (made)
            {
                if (db != null) return db;
                db = Database.OnSta(() =>
                {
                    var d = new Database("charts");
                    using (var sql = new Sql(Database.Server, d.DataDb, false))
                    {
                        Assert.True(sql.Execute(string.Format("INSERT INTO \"{0}_Location\" (LocName, InService, LocType, Description) VALUES ('INFL', 1, 1, 'Influent')", d.FacDir)));
                        foreach (var p in new[] { "FLOW|0", "PH|1" })
                            Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units, Hourly) VALUES (@dir, 'INFL', @par, @par, 'u', @hourly)",
                                new SqlParams(new ZendeLiaSqlParam("@dir", d.FacDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@par", p.Split('|')[0], SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@hourly", p.EndsWith("1"), SqlDbType.Bit))));
                    }
                    for (int i = 0; i < 3; i++)
                        Assert.True(dataData.UpdateItem(d.FacDir, "INFL", "FLOW", Month.AddDays(i), new TypedData(((i + 1) * 10).ToString())));
                    for (int h = 1; h <= 4; h++)
                        Assert.True(dataData.UpdateItem(d.FacDir, "INFL", "PH", DateTime.Today.AddHours(h).AddMilliseconds(1), new TypedData((7 + h / 10.0).ToString())));
                    return d;
                });
                return db;
            }
        }

        /// <summary>The main window as the program has it once its Load has passed the licence check.</summary>
        static frmChartsMain Main()
        {
            var d = Db();
            userVars.dbName = d.DataDb;
            // The storage folder the start-up sets (chart layout files live under it).
            userVars.StoragePath = Path.Combine(Database.Folder, "storage");
            var main = new frmChartsMain(null, null);
            main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "frmChartsMain_Load");
            typeof(frmChartsMain).GetField("_facName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, d.Facility);
            main.Show();
            return main;
        }

        static frmChart NewChart(frmChartsMain main, int type, params string[] pars)
        {
            var seen = Ui.Run(() => { Ui.Call(main, "rbtnNew_ItemClick", main, null); Application.DoEvents(); }, (f => f is frmQuickChart, f =>
            {
                var combo = (ComboBox)Ui.Field(f, "cmbDisplayType");
                combo.SelectedIndex = type;
                Ui.Call(f, "cmbDisplayType_SelectionChangeCommitted", combo, EventArgs.Empty);
                var grid = (ZendeLiaGrid)Ui.Field(f, "gridFLP");
                var list = grid.ZendeLia_BindingSource.List.Cast<DataRowView>().ToList();
                for (int i = 0; i < 50 && !pars.All(p => list.Any(r => (string)r["ParName"] == p)); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    list = grid.ZendeLia_BindingSource.List.Cast<DataRowView>().ToList();
                }
                grid.SelectMultiple(pars.Select(p => list.FindIndex(r => (string)r["ParName"] == p)).ToArray());
                Ui.Click(f, "btnOK_Click");
            }));
            Assert.Equal(new[] { "frmQuickChart" }, seen);
            return (frmChart)main.ActiveMdiChild;
        }

        static double[] Values(frmChart chart) =>
            chart.Chart.Series.Cast<DevExpress.XtraCharts.Series>().SelectMany(s => s.Points.Cast<DevExpress.XtraCharts.SeriesPoint>())
                .Where(p => !p.IsEmpty).Select(p => p.Values[0]).ToArray();

        /// <summary>Runs a job on the main window, then drops the window without its closing prompts.</summary>
        static void WithMain(Action<frmChartsMain> job) => Database.OnSta(() =>
        {
            var main = Main();
            try { job(main); }
            finally { main.Dispose(); }
            return 0;
        });

        /// <summary>A window's controls, and theirs.</summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));

        /// <summary>Answers the program's save dialog (Mono's file dialog) with a path.</summary>
        internal static void SaveTo(Form dialog, string path)
        {
            var all = Controls(dialog).ToList();
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        }

        internal static bool IsFileDialog(Form f) => f.GetType().Name == "DialogForm";

        // Started as its own process with no keycode, the start ends at the licence message; after OK it quits cleanly.
        [Fact]
        public void AStartWithoutAKeycodeQuitsCleanlyAfterTheLicenceMessage() =>
            Assert.Equal(0, Operator10StartTests.ExitCodeAfterTheLicenceMessage("Charts.exe"));

        // New chart (frmQuickChart): a daily chart of INFL:FLOW plots this month's values; saved under a
        // name (frmRequestName), it opens again from the chart list (dataCharts pick list) with its values.
        [Fact]
        public void ANewChartOfAParameterIsSavedAndOpened()
        {
            WithMain(main =>
            {
                var child = NewChart(main, 1, "FLOW");
                Assert.Equal(new[] { 10.0, 20.0, 30.0 }, Values(child));
                string name = "Flow " + Guid.NewGuid().ToString("N").Substring(0, 6);
                var seen = Ui.Run(() => Ui.Call(main, "rbtnSave_ItemClick", main, null), (f => f is frmRequestName, f =>
                {
                    ((frmRequestName)f).EnteredName = name;
                    Ui.Click(f, "btnSave_Click");
                }));
                Assert.Equal(new[] { "frmRequestName" }, seen);
                Assert.False(child.Chart.Dirty);
                Assert.Equal(name, child.Text);
                Assert.Equal(child.Chart.ChartID, dataCharts.GetChartID(name));
                child.Dispose();

                seen = Ui.Run(() => { Ui.Call(main, "rbtnOpen_ItemClick", main, null); Application.DoEvents(); }, (f => f is frmPickList, f =>
                {
                    var grid = ((frmPickList)f).c1TrueDBGrid1;
                    // The list fills from the grid's workers and shows the grid again when they are done.
                    for (int i = 0; i < 100 && (grid.ZendeLia_BindingSource?.List == null || !grid.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    var list = grid.ZendeLia_BindingSource.List.Cast<DataRowView>().ToList();
                    grid.SelectMultiple(new[] { list.FindIndex(r => (string)r["ChartName"] == name) });
                    ((frmPickList)f).OK_Click(f, EventArgs.Empty);
                }));
                Assert.Equal(new[] { "frmPickList" }, seen);
                var opened = (frmChart)main.ActiveMdiChild;
                Assert.Equal(name, opened.Chart.ChartName);
                Assert.Equal(new[] { 10.0, 20.0, 30.0 }, Values(opened));
            });
        }

        // A chart of a parameter named with a semicolon plots its values: each series took its rows from those read by a
        // filter that quoted the name with SqlSafe, which doubles ' { } ; for SQL text, so "FLOW;EAST" matched none.
        [Fact]
        public void AChartOfAParameterNamedWithASemicolonPlotsItsValues()
        {
            var d = Db();
            using (var sql = new Sql(Database.Server, d.DataDb, false))
                Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units) VALUES (@dir, 'INFL', 'FLOW;EAST', 'East flow', 'u')",
                    new SqlParams("@dir", d.FacDir, SqlDbType.VarChar)));
            Assert.True(dataData.UpdateItem(d.FacDir, "INFL", "FLOW;EAST", Month, new TypedData("5")));
            WithMain(main => Assert.Equal(new[] { 5.0 }, Values(NewChart(main, 1, "FLOW;EAST"))));
        }

        // Rename (frmRenameChart): a name another chart has is refused with its message and OK stays
        // unanswered; a free name ends the dialog with OK and the new name.
        [Fact]
        public void RenameRefusesANameInUse()
        {
            WithMain(main =>
            {
                var child = NewChart(main, 1, "FLOW");
                string taken = "Taken " + Guid.NewGuid().ToString("N").Substring(0, 6);
                Ui.Run(() => Ui.Call(main, "rbtnSaveAs_ItemClick", main, null), (f => f is frmRequestName, f =>
                {
                    ((frmRequestName)f).EnteredName = taken;
                    Ui.Click(f, "btnSave_Click");
                }));
                string error = null;
                DialogResult result = DialogResult.None;
                using (var rename = new frmRenameChart("Mine"))
                {
                    Ui.Run(() => result = rename.ShowDialog(main), (f => f is frmRenameChart, f =>
                    {
                        var text = (TextBox)Ui.Field(f, "txtName");
                        text.Text = taken;
                        Ui.Call(f, "txtName_Validated", text, EventArgs.Empty);
                        error = ((ErrorProvider)Ui.Field(f, "errorProvider1")).GetError(text);
                        Ui.Click(f, "btnOK_Click");
                        Assert.True(f.Visible);
                        text.Text = "Free name";
                        Ui.Call(f, "txtName_Validated", text, EventArgs.Empty);
                        Ui.Click(f, "btnOK_Click");
                    }));
                    Assert.Equal("Chart with this name already exists", error);
                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal("Free name", rename.NewName);
                }
            });
        }

        // Chart type from the ribbon gallery (Radar Line, from its last group), display range (7 days) and, on an hourly chart, the
        // hourly interval (30 minutes: twice the periods).
        [Fact]
        public void ChartTypeRangeAndIntervalChange()
        {
            WithMain(main =>
            {
                var child = NewChart(main, 1, "FLOW");
                var gallery = (DevExpress.XtraBars.Commands.CommandBarGalleryDropDown)Ui.Field(main, "commandBarGalleryDropDown1");
                gallery.ShowPopup(main.PointToScreen(Point.Empty));
                var menu = (ToolStripDropDown)typeof(DevExpress.XtraBars.PopupControl).GetProperty("DropDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gallery);
                // The last group's sub-menu, as the pointer opens it: its types are on the screen to be chosen.
                var radar = menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Radar");
                radar.ShowDropDown();
                var line = radar.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Radar Line");
                Assert.True(Screen.PrimaryScreen.Bounds.Contains(radar.DropDown.RectangleToScreen(line.Bounds)));
                line.PerformClick();
                menu.Close();
                Assert.Equal(DevExpress.XtraCharts.ViewType.RadarLine, DevExpress.XtraCharts.Native.SeriesViewFactory.GetViewType(child.Chart.Series[0].View));

                var range = (BarSubItem)Ui.Field(main, "rmenuDisplayRange");
                var week = range.ItemLinks.Cast<BarItemLink>().Select(l => l.Item).First(i => (int)i.Tag == (int)ChartDailyRange.OneWeek);
                week.PerformClick();
                Assert.Equal((int)ChartDailyRange.OneWeek, child.Chart.DisplayRangeIndex);
                Assert.Equal(6, (child.Chart.EndDate - child.Chart.StartDate).Days);
                Assert.Equal(child.Chart.StartDate, ((BarEditItem)Ui.Field(main, "rdateStartDate")).EditValue);
                Assert.Equal("7 Days", range.Caption);
                // The ribbon's Start Date box shows its whole date, beside the picker's drop-down arrow, within the box.
                var box = Controls(main).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripControlHost>()).First(h => h.Control.Controls[0].Text == "Start Date:").Control;
                var date = Controls(box).OfType<DateTimePicker>().Single();
                Assert.StartsWith(child.Chart.StartDate.ToString("d"), date.Text);
                Assert.True(TextRenderer.MeasureText(date.Text, date.Font).Width + SystemInformation.VerticalScrollBarWidth <= date.Width);
                Assert.True(box.ClientRectangle.Contains(box.RectangleToClient(date.Parent.RectangleToScreen(date.Parent.ClientRectangle))));

                var hourly = NewChart(main, 0, "PH");
                int periods = hourly.Chart.Series[0].Points.Count;
                Assert.Equal(new[] { 7.1, 7.2, 7.3, 7.4 }, Values(hourly));
                Ui.Call(main, "rmenuHourlyInterval_ItemClicked", new BarButtonItem { Caption = "30 minutes", Tag = (int)ChartHourlyInterval.ThirtyMinute }, EventArgs.Empty);
                Assert.Equal(ChartHourlyInterval.ThirtyMinute, hourly.Chart.HourlyInterval);
                Assert.Equal(2 * periods, hourly.Chart.Series[0].Points.Count);
            });
        }

        // Preview (the chart on the preview's page) and the exports the ribbon offers: XLS/XLSX hold the
        // values, the image and the PDF/HTML/MHT/RTF pictures are written.
        [Fact]
        public void ChartPreviewsAndExports()
        {
            string folder = Path.Combine(Database.Folder, "chartexports");
            Directory.CreateDirectory(folder);
            WithMain(main =>
            {
                var child = NewChart(main, 1, "FLOW");
                child.Chart.Dirty = false;
                Bitmap page = null;
                var seen = Ui.Run(() => Ui.Call(main, "rbtnPreview_ItemClick", main, null),
                    (Ui.IsMessage, f => f.DialogResult = DialogResult.No),
                    (f => f.Text == "Print Preview", f => { page = PreviewPage(f); f.Close(); }));
                Assert.Contains("PrintPreviewRibbonFormEx", seen);
                // The preview's page holds the chart: more than its margins' white.
                Assert.True(Enumerable.Range(0, page.Width).Any(x => page.GetPixel(x, page.Height / 3).ToArgb() != Color.White.ToArgb()));
                foreach (var kind in new[] { "PDF", "XLS", "XLSX", "Image", "HTML", "RTF", "MHT" })
                {
                    string ext = kind == "Image" ? "png" : kind.ToLower(), path = Path.Combine(folder, "flow." + ext);
                    seen = Ui.Run(() => Ui.Call(main, "rbtnExport" + kind + "_ItemClick", main, null), (IsFileDialog, f => SaveTo(f, path)));
                    Assert.True(File.Exists(path), kind);
                }
                foreach (var ext in new[] { "xls", "xlsx" })
                {
                    var rows = File.ReadAllLines(Path.Combine(folder, "flow." + ext));
                    Assert.Contains(rows, r => r.EndsWith("\t10"));
                    Assert.Contains(rows, r => r.EndsWith("\t30"));
                }
                using (var png = Image.FromFile(Path.Combine(folder, "flow.png"))) Assert.True(png.Width > 1);
                Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder, "flow.pdf")));
                Assert.Contains("data:image/png;base64,", File.ReadAllText(Path.Combine(folder, "flow.html")));
            });
        }

        // Raw data (copy as data): the clipboard gets a row per day with the day's value.
        [Fact]
        public void RawDataGoesToTheClipboard()
        {
            WithMain(main =>
            {
                NewChart(main, 1, "FLOW");
                Ui.Call(main, "rbtnRawData_ItemClick", main, null);
                var lines = Clipboard.GetText().Split('\n');
                Assert.Equal(Month.ToShortDateString() + "\t10", lines[1]);
                Assert.Equal(Month.AddDays(2).ToShortDateString() + "\t30", lines[3]);
            });
        }

        // The harmless mistake: with no parameter chosen, the quick chart names the fault and keeps OK off.
        [Fact]
        public void NoParameterChosenKeepsOkOff()
        {
            WithMain(main =>
            {
                string error = null;
                bool ok = true;
                Ui.Run(() => Ui.Call(main, "rbtnNew_ItemClick", main, null), (f => f is frmQuickChart, f =>
                {
                    error = ((ErrorProvider)Ui.Field(f, "errorProvider")).GetError((Control)Ui.Field(f, "cmbDisplayType"));
                    ok = ((ToolStripButton)Ui.Field(f, "btnOK")).Enabled;
                    f.Close();
                }));
                Assert.Equal("Please select at least one FLP", error);
                Assert.False(ok);
                Assert.Null(main.ActiveMdiChild);
            });
        }

        // A chart style field's border picker (frmBorderSelector, which ZendeLiaPatternTextbox's button opens), loaded for a
        // border whose corners are rounded 3, 5, 7 and 9: it shows each corner's rounding and the field keeps them. Its Load
        // is run as showing it runs it (Mono draws no ComboBoxRenderer button without visual styles, so the field's button
        // cannot paint here).
        [Fact]
        public void TheBorderPickerKeepsEachCornersRounding()
        {
            int[] kept = Database.OnSta(() =>
            {
                var field = new ZendeLiaPatternTextbox { ToolWindowType = ToolWindowType.BorderSelector, BorderType = C1.Win.C1Chart.BorderStyleEnum.Solid,
                    BorderTopLeftRounding = 3, BorderTopRightRounding = 5, BorderBottomLeftRounding = 7, BorderBottomRightRounding = 9 };
                using (var picker = new frmBorderSelector(field))
                {
                    Ui.Call(picker, "frmBorderSelector_Load", picker, EventArgs.Empty);
                    return new[] { field.BorderTopLeftRounding, field.BorderTopRightRounding, field.BorderBottomLeftRounding, field.BorderBottomRightRounding }
                        .Concat(new[] { "nupdnTopLeft", "nupdnTopRight", "nupdnBottomLeft", "nupdnBottomRight" }.Select(n => (int)((NumericUpDown)Ui.Field(picker, n)).Value)).ToArray();
                }
            });
            Assert.Equal(new[] { 3, 5, 7, 9, 3, 5, 7, 9 }, kept);
        }
    }
}
