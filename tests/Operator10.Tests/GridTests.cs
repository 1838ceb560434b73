using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// 137's ZendeLiaGrid (on the C1TrueDBGrid stand-in) in a window: the location list editor that
    /// Operator10's Setup menu opens (dataLocation.ShowItems, frmPickList) shows the facility's rows and
    /// takes an edited cell to the database.
    /// </summary>
    public class GridTests
    {
        [Fact]
        public void TheLocationListShowsItsRowsAndStoresAnEditedCell()
        {
            var db = DataViewTests.MakeDatabase("gridloc");
            string shown = null;
            Database.OnSta(() => Ui.Run(() => new dataLocation(db.Facility, dataLocation.LocType.Location).ShowItems(null),
                (f => f is frmPickList, f =>
                {
                    var grid = ((frmPickList)f).c1TrueDBGrid1;
                    // The rows load on the grid's worker, hidden behind its busy bar until the worker shows the grid again.
                    for (int i = 0; i < 100 && (grid.Splits[0].Rows.Count == 0 || !grid.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    var description = grid.Splits[0].DisplayColumns.Cast<C1.Win.C1TrueDBGrid.C1DisplayColumn>().First(c => c.DataColumn.DataField == "Description");
                    shown = grid[0, "LocName"] + "/" + grid[0, "Description"];
                    // As the user does: the cell made current, its editor opened, text typed, the edit ended.
                    grid.Row = 0;
                    grid.Col = grid.Splits[0].DisplayColumns.IndexOf(description);
                    grid.EditActive = true;
                    grid.Controls.OfType<TextBox>().First(t => t.Visible).Text = "Aeration basin";
                    grid.EditActive = false;
                    f.Close();
                })));
            Assert.Equal("Basin/Basin", shown);
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                Assert.Equal("Aeration basin", sql.ReadString($"SELECT Description FROM \"{db.FacDir}_Location\" WHERE LocName = @loc", new SqlParams("@loc", "Basin", SqlDbType.VarChar)));
        }

        // The list's Print > Export > grid CSV item asks for the file (a file dialog needs a filter of "text|pattern" pairs; the
        // resource's plain name made the dialog throw) and writes the selected rows there.
        [Fact]
        public void TheLocationListExportsItsSelectedRowsToTheChosenCsvFile()
        {
            var db = DataViewTests.MakeDatabase("gridcsv");
            string csv = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            var seen = Database.OnSta(() => Ui.Run(() => new dataLocation(db.Facility, dataLocation.LocType.Location).ShowItems(null),
                (f => f is frmPickList, f =>
                {
                    var grid = ((frmPickList)f).c1TrueDBGrid1;
                    for (int i = 0; i < 100 && (grid.Splits[0].Rows.Count == 0 || !grid.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    grid.SelectedRows.Add(0);
                    var export = ((frmPickList)f).zendeLiaBindingNavigator1.Print.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.DropDown.Items.Count > 0);
                    export.DropDown.Items[0].PerformClick();
                    f.Close();
                }),
                (ChartsTests.IsFileDialog, f => ChartsTests.SaveTo(f, csv))));
            Assert.Equal(new[] { "frmPickList", "DialogForm" }, seen);
            Assert.Contains("\"Basin\"", System.IO.File.ReadAllText(csv));
        }

        // A worker started while a window loads (as a list's refresh starts in its Load) does the window's work through
        // InvokeEx on the window's thread: Mono knows that thread only after Load, and a worker once ran it on its own.
        [Fact]
        public void AWorkerStartedInLoadDoesTheWindowsWorkOnItsThread()
        {
            System.Threading.Thread ran = null;
            var ui = Database.OnSta(() =>
            {
                using (var form = new Form())
                using (var done = new System.Threading.ManualResetEvent(false))
                {
                    form.Load += (s, e) =>
                    {
                        System.Threading.ThreadPool.QueueUserWorkItem(_ => { form.InvokeEx(f => ran = System.Threading.Thread.CurrentThread); done.Set(); });
                        done.WaitOne(500);
                    };
                    form.Show();
                    for (int i = 0; i < 100 && ran == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    return System.Threading.Thread.CurrentThread;
                }
            });
            Assert.Same(ui, ran);
        }

        // A list's refresh asked after its worker's loop has ended, while the worker is still busy until its end reaches the
        // list's thread (a list saved to and refreshed as its first refresh ends), is begun again at that end: it was lost, and
        // the row just saved was not listed.
        [Fact]
        public void ARefreshAskedAsTheListsWorkerEndsIsNotLost()
        {
            int fetches = 0;
            Database.OnSta(() =>
            {
                using (var grid = new ZendeLiaGrid())
                using (var fetched = new System.Threading.ManualResetEvent(false))
                {
                    grid.CreateControl();
                    grid.RefreshFetchData += (s, e) => { System.Threading.Interlocked.Increment(ref fetches); fetched.Set(); };
                    grid.RefreshBegin();
                    // The list's thread takes nothing meanwhile, so the worker's end waits for it.
                    Assert.True(fetched.WaitOne(5000));
                    System.Threading.Thread.Sleep(500);
                    Assert.True(((System.ComponentModel.BackgroundWorker)Ui.Field(grid, "refreshWork")).IsBusy);
                    grid.RefreshBegin();
                    for (int i = 0; i < 100 && fetches < 2; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                }
                return 0;
            });
            Assert.Equal(2, fetches);
        }

        // A time cell (DataColumnChangeEventArgsEx.AsTime) typed in the short form with am or pm keeps its hour:
        // "930am" is 9:30 (not 930 minutes, 15:30) and "1230pm" is 12:30 (not 00:30).
        [Fact]
        public void ATimeTypedWithAmOrPmKeepsItsHour()
        {
            var table = new DataTable();
            table.Columns.Add("Time", typeof(double));
            table.Columns.Add("~Time", typeof(string));
            DataRow row = table.NewRow();
            foreach (var typed in new[] { Tuple.Create("930am", 9 * 60 + 30.0), Tuple.Create("1230pm", 12 * 60 + 30.0), Tuple.Create("930pm", 21 * 60 + 30.0) })
            {
                var e = new DataColumnChangeEventArgs(row, table.Columns["Time"], typed.Item1);
                e.AsTime();
                Assert.Equal(typed.Item2, e.ProposedValue);
            }
        }
    }
}
