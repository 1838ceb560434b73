using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class RibbonFormsTests
    {
        /// <summary>Clicks ribbon items of the main window in turn.</summary>
        static void Click(Main main, params string[] items)
        {
            foreach (string item in items)
                ((BarItem)Ui.Field(main, item)).PerformClick();
        }

        /// <summary>The containers of every page of the open dashboard view, as "page: type".</summary>
        static List<string> Containers() => View().TabPages.OfType<ZendeLiaViewPage>()
            .SelectMany(p => p.Panel.Controls.OfType<frmBaseContainer>().Select(c => p.Text + ": " + c.ContainerType)).ToList();

        static ZendeLiaViewManager View() => (ZendeLiaViewManager)Ui.Field(frmDashboard.Instance, "viewManager");

        /// <summary>Closes the dashboard; a view with changes asks to save them, and No drops them.</summary>
        static void CloseDashboard()
        {
            if (View().IsDirty) Ui.Run(() => frmDashboard.Instance.Close(), (f => f.Name == "frmMessageBox", box => box.DialogResult = DialogResult.No));
            else frmDashboard.Instance.Close();
        }

        /// <summary>Types a name into the view name dialog and presses its Save button.</summary>
        static void NameView(Form f, string name) { ((TextBox)Ui.Field(f, "txtViewName")).Text = name; Press(f, "statusBar_Main", "btnOK"); }

        // Dashboard > Chart Container: a new view's page takes a chart container.
        [Fact]
        public void ChartContainerIsAddedToAPage()
        {
            var added = OnMain(main =>
            {
                try { Click(main, "rbtnNewView", "rbtnAddChartContainer"); return Containers(); }
                finally { CloseDashboard(); }
            });
            Assert.Equal(new[] { "Page 1: Chart" }, added);
        }

        // A data chart container drawn for the shared month's LP with the data type and range given (a custom range with its
        // start and end): the chart's first series.
        static C1.Win.C1Chart.ChartDataSeries DrawnSeries(ChartContainerDataType type, int range, string start = null, string end = null)
        {
            var db = Database.Shared.EnterMonth();
            return OnMain(main =>
            {
                using (var chart = new frmChartContainer(new System.Drawing.Size(300, 300), ContainerType.Data))
                {
                    chart.SelectedLPFacility = db.Facility;
                    chart.SelectedLPLocation = Database.Loc;
                    chart.SelectedLPParameter = Database.Par;
                    chart.DataType = type;
                    chart.DateRange = range;
                    if (start != null)
                    {
                        chart.StartDate = start;
                        chart.EndDate = end;
                    }
                    Ui.Call(chart, "DrawChart");
                    return ((C1.Win.C1Chart.C1Chart)Ui.Field(chart, "_c1Chart")).ChartGroups.Group0.ChartData.SeriesList[0];
                }
            });
        }

        // A data chart container's hourly chart of one custom day: a point for each hour, the day's value at its midnight.
        [Fact]
        public void HourlyChartOfADayHasAPointForEachHour()
        {
            string day = Database.Month.AddDays(1).ToString("yyyyMMdd");
            var series = DrawnSeries(ChartContainerDataType.Hourly, (int)ChartContainerHourlyRange.Custom, day + "0000", day + "2359");
            Assert.Equal(24, series.X.Length);
            Assert.Equal(Database.Value(2), series.Y[0]);
        }

        // A data chart container's monthly chart of the previous year: a point for each month, from January.
        [Fact]
        public void MonthlyChartOfThePreviousYearHasAPointForEachMonth()
        {
            Assert.Equal(12, DrawnSeries(ChartContainerDataType.MonthAvg, (int)ChartContainerMonthlyRange.PreviousYear).X.Length);
        }

        // Dashboard > Save on a new view asks its name; Save > Save As... asks another, refuses the one in use, and
        // saves the view again as a new view under the name given. Both are in the database with their pages and containers.
        [Fact]
        public void NewViewIsSavedWithSaveAndAgainUnderAnotherNameWithSaveAs()
        {
            string first = Unique("Clarifiers"), second = Unique("Clarifiers copy"), refused = null;
            OnMain(main =>
            {
                try
                {
                    Click(main, "rbtnNewView", "rbtnAddViewPage", "rbtnAddChartContainer");
                    return Ui.Run(() => Click(main, "rbtnSave"), (f => f is frmViewName, f => NameView(f, first)))
                        .Concat(Ui.Run(() => Click(main, "rbtnCopy_Item"), (f => f is frmViewName, f => NameView(f, first)),
                            (Ui.IsMessage, box => { refused = Ui.MessageText(box); box.Close(); }), (f => f is frmViewName, f => NameView(f, second)))).ToList();
                }
                finally { CloseDashboard(); }
            });
            Assert.Equal("Name Already In Use: A view with the name '" + first + "' already exists.  Please enter a unique name.", refused);
            using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
                foreach (string view in new[] { first, second })
                    Assert.Equal("Page 1: 0, Page 2: 1", string.Join(", ", sql.ReadDataTable("SELECT PageName, (SELECT COUNT(*) FROM Containers c WHERE c.ViewPageID = p.ViewPageID AND c.ContType = 0) AS Charts " +
                        "FROM ViewPages p WHERE ViewID = (SELECT ViewID FROM Views WHERE ViewName = @name) ORDER BY PageOrder", new SqlParams("@name", view, System.Data.SqlDbType.VarChar))
                        .Rows.Cast<System.Data.DataRow>().Select(r => r["PageName"] + ": " + r["Charts"])));
        }

        /// <summary>
        /// The containers the open view's page shows (shown, and on top at their middle), in their order: type, place and
        /// the settings each was saved with.
        /// </summary>
        static string Shown() => string.Join(", ", ((ZendeLiaViewPage)View().SelectedTab).Panel.Controls.OfType<frmBaseContainer>()
            .Where(c => c.Visible && c.Parent.GetChildAtPoint(new System.Drawing.Point(c.Left + c.Width / 2, c.Top + c.Height / 2)) == c).OrderBy(c => c.Index)
            .Select(c => c.ContainerType + " at " + c.Location.X + "," + c.Location.Y + (c is frmGaugeContainer g ? " range " + g.DateRange + " " + g.StartDate + "-" + g.EndDate
                : c is frmChartContainer chart ? " chart " + chart.SelectedChartID + " range " + chart.DateRange + " " + chart.StartDate + "-" + chart.EndDate : "")));

        /// <summary>Types a date range into the calendar and presses OK.</summary>
        static void Dates(Form calendar, DateTime from, DateTime through)
        {
            ((ComboBox)Ui.Field(calendar, "cmbDate")).Text = from.ToString(userVars.dateFormat);
            ((ComboBox)Ui.Field(calendar, "cmbDate2")).Text = through.ToString(userVars.dateFormat);
            Press(calendar, "toolStrip1", "btnOk");
        }

        // Dashboard > Views: a saved view is listed in the menu and opens from its own entry as a user clicks it there (the
        // entries are made as the menu drops down). Its page shows each container where it was saved (tiled from the page's
        // menu), with its settings: the gauge's Custom range and the chart container's range (its only one, Custom) with the
        // dates given in the calendar. Its chart stays unset (int.MinValue): the container's "Select Existing Chart..." does
        // nothing (frmChartContainer overrides it empty).
        [Fact]
        public void SavedViewOpensFromItsEntryInTheViewsMenu()
        {
            string name = Unique("Digesters");
            var (saved, opened) = OnMain(main =>
            {
                Click(main, "rbtnNewView", "rbtnAddDataContainer", "rbtnAddGaugeContainer", "rbtnAddChartContainer");
                var page = (ZendeLiaViewPage)View().SelectedTab;
                Ui.Call(page, "mnu_TileContainers", null, EventArgs.Empty);
                var gauge = page.Panel.Controls.OfType<frmGaugeContainer>().Single();
                var chart = page.Panel.Controls.OfType<frmChartContainer>().Single();
                var range = (ComboBox)Ui.Field(gauge, "_cmbRange");
                Ui.Run(() => { range.SelectedIndex = (int)GaugeContainerDailyRange.Custom; Ui.Call(gauge, "_cmbRange_SelectionChangeCommitted", range, EventArgs.Empty); },
                    (f => f is ZendeLia.Calendar, f => Dates(f, Database.Month, Database.Month.AddDays(30))));
                Ui.Run(() => Ui.Call(chart, "_cmbRange_DropDownClosed", Ui.Field(chart, "_cmbRange"), EventArgs.Empty),
                    (f => f is ZendeLia.Calendar, f => Dates(f, Database.Month.AddMonths(-1), Database.Month.AddDays(-1))));
                string before = Shown();
                Ui.Run(() => Click(main, "rbtnSave"), (f => f is frmViewName, f => NameView(f, name)));
                CloseDashboard();
                var ribbon = (DevExpress.XtraBars.Ribbon.RibbonControl)Ui.Field(main, "ribbon");
                Ui.Call(ribbon, "SelectPage", Ui.Field(main, "rpageDashboard"));
                var views = ((ToolStrip)Ui.Field(ribbon, "body")).Items.OfType<ToolStripDropDownItem>().Single(i => i.Text == "Views");
                views.ShowDropDown();
                views.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == name).PerformClick();
                try { return (before, frmDashboard.Instance.Text + ": " + Shown()); }
                finally { CloseDashboard(); }
            });
            Assert.Equal("Data at 0,0, Gauge at 301,0 range " + (int)GaugeContainerDailyRange.Custom + " 202603010000-202603310000, " +
                "Chart at 602,0 chart " + int.MinValue + " range 0 202602010000-202602280000", saved);
            Assert.Equal(name + ": " + saved, opened);
        }
    }
}
