using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// Reporting.exe (121) and the report host forms, behind the licence check, with the Florida DMR-D
    /// plug-in (rpt_dll/rptFloridaDMRD.dll), the Michigan Daily DMR (export) and the Tennessee DMR (combine) on the shared database.
    /// </summary>
    public class ReportingTests
    {
        const string Editor = "rptFloridaDMRD.dll";

        static bool IsBox(Form f) => f.Name == "frmMessageBox";

        static List<T> All<T>(Control c) where T : Control =>
            c.Controls.Cast<Control>().SelectMany(x => (x is T t ? new List<T> { t } : new List<T>()).Concat(All<T>(x))).ToList();

        /// <summary>A new Florida DMR-D report through the host's create path, its ID.</summary>
        static int NewReport(Action<baseReport> setup = null, string editor = Editor)
        {
            var report = baseReport.GetReportInstance(editor);
            report.AssignedFacility = Database.Shared.Facility;
            report.Init(int.MinValue);
            setup?.Invoke(report);
            report.SaveReportSource();
            return report.ReportID;
        }

        static string Setting(int id, string path)
        {
            var report = baseReport.GetReportInstance(Editor);
            report.Init(id);
            return report.ReportSource.SelectSingleNode(path).InnerText;
        }

        // Create (frmCreateReport lists the plug-ins of rpt_dll; the Florida DMR-D is checked and saved), then its
        // setup (frmSetupFrame with the report's own pages, over the main window): the facility name is changed and saved
        // with the frame's Save, which lies on the screen, and the setup opened again shows it.
        [Fact]
        public void AReportIsCreatedSetUpAndReopened()
        {
            var db = Database.Shared;
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                ReportCollection created = null;
                using (var create = new frmCreateReport(db.Facility))
                {
                    var seen = Ui.Run(() => create.ShowDialog(), (f => f is frmCreateReport, f =>
                    {
                        // The facility has no state yet: the user picks Florida from the state filter.
                        var state = (ComboBox)Ui.Field(f, "cmbState");
                        state.SelectedItem = "Florida";
                        Ui.Call(f, "cmbStateFilter_DropDownClosed", state, EventArgs.Empty);
                        var item = ((ListView)Ui.Field(f, "listViewState")).Items.Cast<ListViewItem>().First(i => (string)i.Tag.GetType().GetProperty("Editor").GetValue(i.Tag) == Editor);
                        item.Checked = true;
                        Ui.Click(f, "btnOK_Click");
                    }));
                    Assert.Equal(new[] { "frmCreateReport" }, seen);
                    created = create.ReportsCreated;
                }
                Assert.Single(created);
                int id = created[0].ID;

                var main = Main();
                string Edit(string name)
                {
                    string shown = null;
                    using (var setup = new frmSetupFrame(db.Facility, created))
                        Ui.Run(() => FormEx.ShowDialog(setup, main), (f => f is frmSetupFrame, f =>
                        {
                            var text = All<TextBox>(f).First(t => t.Name == "txtFacilityName");
                            shown = text.Text;
                            if (name != null)
                            {
                                Assert.True(Screen.PrimaryScreen.Bounds.Contains(f.Bounds), "the frame at " + f.Bounds);
                                text.Text = name;
                                ((ToolStripButton)Ui.Field(f, "btnSave")).PerformClick();
                            }
                            f.Close();
                        }));
                    return shown;
                }
                try
                {
                    Edit("Bayside WWTP");
                    Assert.Equal("Bayside WWTP", Setting(id, "CyvaRix/Data/GeneralInformation/FacilityName"));
                    Assert.Equal("Bayside WWTP", Edit(null));
                }
                finally { main.Dispose(); }
                return 0;
            });
        }

        static ReportPrintItem Item(Form produce) => ((List<ReportPrintItem>)Ui.Field(produce, "_reports")).Single();

        static bool IsLLForm(Form f, Type control) => f.GetType() == typeof(Form) && All<Control>(f).Any(c => c.GetType() == control);

        // Produce (frmProduceReports): fetch builds the report's map, the verify button opens frmReportVerify
        // with the report's verify page, and print goes through the List & Label stand-in to its preview,
        // whose file holds the report's values.
        // The report date's Calendar: a relative date typed into its box ("+3"), then another day clicked on its calendar;
        // OK returns the day clicked, as the box then shows it.
        [Fact]
        public void TheCalendarReturnsTheDayClickedAfterARelativeDate()
        {
            DateTime picked = DateTime.Today.AddDays(-5), got = default(DateTime);
            Database.OnSta(() =>
            {
                using (var calendar = new Calendar())
                {
                    Ui.Run(() => calendar.ShowDialog(), (f => f is Calendar, f =>
                    {
                        ((Control)Ui.Field(f, "cmbDate")).Text = "+3";
                        ((MonthCalendar)Ui.Field(f, "monthCalendar1")).SetDate(picked);
                        f.DialogResult = DialogResult.OK;
                    }));
                    got = calendar.DateTime;
                }
                return 0;
            });
            Assert.Equal(picked, got);
        }

        [Fact]
        public void AReportIsFetchedVerifiedAndPrinted()
        {
            var db = Database.Shared;
            string printed = null;
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                int id = NewReport(r => r.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacilityName").InnerText = "Harbor Plant");
                using (var produce = new frmProduceReports(new[] { id }))
                {
                    var seen = Ui.Run(() => produce.ShowDialog(),
                        (f => f is frmProduceReports, f => Ui.Click(f, "btnFetchData_Click")),
                        (f => f is frmProduceReports && Item(f).ReportMap != null, f =>
                        {
                            var verify = ((List<FlexGridHostedControl>)Ui.Field(f, "_verifyButtons")).Single().Control;
                            Ui.Call(f, "btnVerify_Click", verify, EventArgs.Empty);
                        }),
                        (f => f is frmReportVerify, f => Ui.Click(f, "btnOK_Click")),
                        (f => f is frmProduceReports && Item(f).HasChanges, f => Ui.Click(f, "btnPrint_Click")),
                        (f => f is Calendar, f =>
                        {
                            // The plug-in finds lst\ beside Application.ExecutablePath: the test host here, Reporting.exe (out/) in the program.
                            var map = Item(f.Owner).ReportMap;
                            map.SetLSTPath(Path.Combine(Path.GetDirectoryName(typeof(frmReporting).Assembly.Location), "lst", Path.GetFileName(map.LSTPath)));
                            f.DialogResult = DialogResult.OK;
                        }),
                        (f => IsLLForm(f, typeof(ComboBox)), f =>
                        {
                            All<ComboBox>(f).Single().SelectedItem = "PRV";
                            All<Button>(f).First(b => b.Text == "OK").PerformClick();
                        }),
                        (f => IsLLForm(f, typeof(TextBox)), f => { printed = All<TextBox>(f).Single().Text; f.Close(); }),
                        (f => f is frmProduceReports, f => f.Close()));
                    Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
                }
                return 0;
            });
            Assert.Contains("FacilityName = Harbor Plant", printed);
            Assert.Contains("ReportDate = " + DateTime.Today.FirstOfMonth().ToString("yyyyMMdd"), printed);
        }

        // Setup (frmSetupFrame) of a Five Year Forecast: its Facility:Location:Parameter field shows its button where a
        // click opens the L:P picker; Effluent:Flow is picked and saved, and the report's fetch reads it.
        [Fact]
        public void AFiveYearForecastsFLPIsPickedThroughItsButton()
        {
            var db = Database.Shared.EnterMonth();
            string picked = null;
            ReportMap map = null;
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                int id = NewReport(editor: "rptFiveYearForecast.dll");
                var reports = new ReportCollection();
                reports.Add(new ReportItem(id, db.Facility, "Five Year Forecast", "", "rptFiveYearForecast.dll"));
                // Placed where it is made: shown without an owner (the program centres it on its owner within the screen), this
                // wide frame would be cascaded by Mono 22 pixels further for each window the process placed by default, and its
                // right edge, where the button is drawn, would leave the screen after a dozen of them.
                using (var setup = new frmSetupFrame(db.Facility, reports) { StartPosition = FormStartPosition.Manual })
                    Ui.Run(() => setup.ShowDialog(), (f => f is frmSetupFrame, f =>
                    {
                        var tabs = (TabControl)Ui.Field(f, "tabPages");
                        tabs.SelectedTab = tabs.TabPages["frmParameter"];
                        var box = (ZendeLiaTextBox)Ui.Field(tabs.SelectedTab.Controls[0], "atbFLP");
                        // The click area at the box's right edge, as the screen shows it: a button's dark edge, not the box's plain face.
                        var area = new System.Drawing.Rectangle(box.Width - 17, 0, box.ClientSize.Width - box.Width + 17, box.ClientSize.Height);
                        bool Drawn()
                        {
                            using (var shot = new System.Drawing.Bitmap(area.Width, area.Height))
                            {
                                using (var g = System.Drawing.Graphics.FromImage(shot)) g.CopyFromScreen(box.PointToScreen(area.Location), System.Drawing.Point.Empty, area.Size);
                                return Enumerable.Range(0, area.Width * area.Height).Any(i => shot.GetPixel(i % area.Width, i / area.Width).GetBrightness() < 0.5);
                            }
                        }
                        for (int i = 0; i < 40 && !Drawn(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        Assert.True(Drawn(), "no button is drawn where the F:L:P field is clicked");
                        Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, area.X + area.Width / 2, area.Height / 2, 0));
                        picked = box.Text;
                        Ui.Click(f, "btnSave_Click");
                        f.Close();
                    }), (f => f is frmPickList, f => RibbonFormsTests.Choose(f, r => r["LocName"] as string == Database.Loc && r["ParName"] as string == Database.Par)));
                using (var produce = new frmProduceReports(new[] { id }))
                    Assert.DoesNotContain(Ui.Run(() => produce.ShowDialog(), (f => f is frmProduceReports, f => Ui.Click(f, "btnFetchData_Click")),
                        (f => f is frmProduceReports && ((Button)Ui.Field(f, "btnFetchData")).Enabled && Item(f).ReportMap != null, f => { map = Item(f).ReportMap; f.Close(); })),
                        s => s.StartsWith("unexpected"));
                return 0;
            });
            Assert.Equal(db.Facility + ":" + Database.Loc + ":" + Database.Par, picked);
            Assert.Contains(map.Variables, v => v.Name == "LocName1" && v.Value == Database.Loc);
        }

        // Produce (frmProduceReports) of a Five Year Forecast whose F:L:P is not set: its fetch's query fails on the
        // worker, and the error box shows the database's message on the window's thread (under Mono a box of the worker's
        // thread can be drawn empty, without its OK); OK closes it, the fetch ends and the window's controls are back.
        [Fact]
        public void AFetchErrorIsShownAndTheFetchEnds()
        {
            string message = null, status = null;
            bool windowsThread = false;
            ErrorHandler.LastErrorDateTime = DateTime.MinValue;
            Database.OnSta(() =>
            {
                userVars.dbName = Database.Shared.DataDb;
                int id = NewReport(editor: "rptFiveYearForecast.dll");
                using (var produce = new frmProduceReports(new[] { id }))
                    Ui.Run(() => produce.ShowDialog(), (f => f is frmProduceReports, f => Ui.Click(f, "btnFetchData_Click")),
                        (IsBox, f =>
                        {
                            // The step runs on the box's own thread.
                            windowsThread = !produce.InvokeRequired;
                            message = BoxText(f);
                            var ok = ((ToolStrip)All<Control>(f).First(c => c.Name == "ts_top")).Items["btnOk"];
                            Ui.Call(ok.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(ok));
                        }),
                        (f => f is frmProduceReports && ((Button)Ui.Field(f, "btnFetchData")).Enabled, f =>
                        {
                            status = ((ToolStripStatusLabel)Ui.Field(f, "statusLabel")).Text;
                            f.Close();
                        }));
                return 0;
            });
            Assert.True(windowsThread, "the error box is not on the window's thread");
            Assert.Contains("FROM _DATA WHERE", message);
            Assert.StartsWith("Number of Reports:", status);
        }

        // Produce (frmProduceReports) of two reports, the first of them made by a plug-in no longer in rpt_dll: the grid
        // lists the other one only, and unticking its row deselects that report.
        [Fact]
        public void AReportWhosePlugInIsGoneLeavesTheRowsToTheirReports()
        {
            bool selected = true;
            Database.OnSta(() =>
            {
                userVars.dbName = Database.Shared.DataDb;
                int gone = NewReport(r => r.ReportSource.SelectSingleNode("CyvaRix/Properties/Editor").InnerText = "rptRemoved.dll"), id = NewReport();
                try
                {
                    using (var produce = new frmProduceReports(new[] { gone, id }))
                        Ui.Run(() => produce.ShowDialog(), (f => f is frmProduceReports, f =>
                        {
                            var grid = (C1.Win.C1FlexGrid.C1FlexGrid)Ui.Field(f, "flexGrid");
                            grid[1, "Selected"] = false;
                            Ui.Call(f, "flexGrid_AfterEdit", grid, new C1.Win.C1FlexGrid.RowColEventArgs(1, grid.Cols.IndexOf("Selected")));
                            selected = ((List<ReportPrintItem>)Ui.Field(f, "_reports")).Single(r => r.ReportID == id).GroupItem.Selected;
                            f.Close();
                        }));
                }
                finally { using (var sql = new Sql()) sql.Execute("DELETE FROM Reports WHERE ReportID = @id", new SqlParams("@id", gone, SqlDbType.Int)); }
                return 0;
            });
            Assert.False(selected);
        }

        // Report list (frmReportList): the navigator's "add similar" on two selected reports, the first made by a plug-in no
        // longer in rpt_dll, is confirmed; the other one is copied, its copy listed and selected.
        [Fact]
        public void DuplicatingReportsCopiesTheOnesWhosePlugInIsThere()
        {
            var db = Database.Shared;
            int gone = 0, id = 0;
            string question = null;
            List<DataRowView> copies = null;
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                gone = NewReport(r => r.ReportSource.SelectSingleNode("CyvaRix/Properties/Editor").InnerText = "rptRemoved.dll");
                id = NewReport(r => r.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText = "FL0077777");
                try
                {
                    using (var list = new frmReportList(db.Facility))
                        Ui.Run(() => list.ShowDialog(), (f => f is frmReportList && Rows(f).Any(r => (int)r["ReportID"] == gone) && Rows(f).Any(r => (int)r["ReportID"] == id), f =>
                        {
                            var grid = (ZendeLiaGrid)Ui.Field(f, "grid");
                            grid.SelectMultiple(new[] { Rows(f).FindIndex(r => (int)r["ReportID"] == gone), Rows(f).FindIndex(r => (int)r["ReportID"] == id) });
                            var add = (ToolStripSplitButton)((ToolStrip)Ui.Field(f, "bindingNavReport")).Items["zendeLiaBindingNewItem"];
                            add.DropDownItems["AddSimilar"].PerformClick();
                            copies = grid.SelectedRows.Cast<int>().Where(i => i >= 0).Select(i => Rows(f)[i]).ToList();
                        }), (Ui.IsMessage, f => { question = Ui.MessageText(f); f.DialogResult = DialogResult.Yes; }), (f => f is frmReportList, f => f.Close()));
                }
                finally { using (var sql = new Sql()) sql.Execute("DELETE FROM Reports WHERE ReportID = @id", new SqlParams("@id", gone, SqlDbType.Int)); }
                return 0;
            });
            Assert.Equal("Duplicate Reports: This will create copies of the 2 selected report(s). Do you want to continue?", question);
            var copy = Assert.Single(copies);
            Assert.NotEqual(id, (int)copy["ReportID"]);
            Assert.Equal("FL0077777", Database.OnSta(() => Setting((int)copy["ReportID"], "CyvaRix/Data/GeneralInformation/PermitNumber")));
        }

        // Export (frmProduceReports): the Michigan Daily DMR with a column on a location whose daily values were
        // entered is fetched and exported; the report's export data, through its XSLT resource, is written to the
        // facility's export folder under the report's file name, holding the entered values and settings.
        [Fact]
        public void AReportIsExported()
        {
            var db = Database.Shared;
            string loc = "Outfall " + Guid.NewGuid().ToString("N").Substring(0, 6), folder = null;
            DateTime first = DateTime.Today.FirstOfMonth();
            using (var sql = new Sql(Database.Server, db.DataDb, false))
            {
                Assert.True(sql.Execute($"INSERT INTO \"{db.FacDir}_Location\" (Sort, LocName, InService, LocType, Description) VALUES (1, @loc, 1, 1, @loc)",
                    new SqlParams("@loc", loc, SqlDbType.VarChar)));
                Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal) VALUES (@facDir, @loc, 'CBOD', 'CBOD', 'mg/l', 1)",
                    new SqlParams(new ZendeLiaSqlParam("@facDir", db.FacDir, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@loc", loc, SqlDbType.VarChar, false))));
                foreach (var (day, value) in new[] { (0, 4.5), (1, 12.5) })
                    Assert.True(sql.Execute($"INSERT INTO \"{db.FacDir}_Data\" (\"Type\", LocName, ParName, \"DateTime\", Value) VALUES (0, @loc, 'CBOD', @dateTime, @value)",
                        new SqlParams(new ZendeLiaSqlParam("@loc", loc, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@dateTime", first.AddDays(day).ToString("yyyyMMdd") + "0000", SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@value", value, SqlDbType.Float, false))));
            }
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                // The storage folder the start-up sets (the reporting folder lies under it).
                userVars.StoragePath = Path.Combine(Database.Folder, "storage");
                int id = NewReport(r =>
                {
                    r.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText = "MI0022802";
                    // As frmSetupFrame's Add button adds a column.
                    var flp = new FLP(db.Facility, loc, "CBOD");
                    flp.Init();
                    r.AddFLPToReportSource(flp, -1);
                }, "rptMichigan_DailyDMR.dll");
                using (var produce = new frmProduceReports(new[] { id }))
                {
                    var seen = Ui.Run(() => produce.ShowDialog(),
                        (f => f is frmProduceReports, f => Ui.Click(f, "btnFetchData_Click")),
                        (f => f is frmProduceReports && Item(f).ReportMap != null, f =>
                        {
                            ((CheckBox)Ui.Field(f, "chkExportAll")).Checked = true;
                            Ui.Click(f, "chkExportAll_Click");
                            Ui.Click(f, "btnExport_Click");
                        }),
                        (f => f is CyvaRix.frmReportExport, f => { folder = ((CyvaRix.frmReportExport)f).lnkReportExportLocation.Text; f.Close(); }),
                        (f => f is frmProduceReports, f => f.Close()));
                    Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
                }
                return 0;
            });
            var export = new XmlDocument();
            export.Load(Path.Combine(folder, $"DMR_PartB_{first:yyyy}_{first.Month}.xml"));
            var report = export.SelectSingleNode("output/report");
            Assert.Equal("MI0022802", report.SelectSingleNode("PermitNum").InnerText);
            Assert.Equal("CBOD", report.SelectSingleNode("C01/PName").InnerText);
            Assert.Equal(new[] { "4.5", "12.5", "" }, report.SelectNodes("C01/Daily/row").Cast<XmlNode>().Take(3).Select(n => n.InnerText));
        }

        static int Newest() { using (var sql = new Sql()) return sql.ReadInt("SELECT MAX(ReportID) FROM Reports"); }

        static string[] Sections(int id, string editor) => Database.OnSta(() =>
        {
            var report = baseReport.GetReportInstance(editor);
            report.Init(id);
            return report.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section/LocName").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        });

        // Report list tools (frmReportList): "Combine Report Pages" (frmCombinePages) makes a new Tennessee DMR of
        // two checked ones, their columns in order; "Edit Report Source" (frmReportSourceEditor) shows a report's
        // XML and saves the text changed.
        [Fact]
        public void ReportsAreCombinedAndASourceEdited()
        {
            var db = Database.Shared;
            const string tn = "rptTennesseeDMR.dll";
            string mark = Guid.NewGuid().ToString("N").Substring(0, 6);
            int a = 0, b = 0, combined = 0;
            string shown = null;
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                // A column each, as frmSetupFrame's Add button adds one.
                a = NewReport(r => r.AddFLPToReportSource(new FLP(db.Facility, "East " + mark, "Flow"), -1), tn);
                b = NewReport(r => r.AddFLPToReportSource(new FLP(db.Facility, "West " + mark, "Flow"), -1), tn);
                using (var list = new frmReportList(db.Facility))
                {
                    var seen = Ui.Run(() => list.ShowDialog(), (f => f is frmReportList && Rows(f).Any(r => (int)r["ReportID"] == b), f => Ui.Click(f, "btnCombinePages_Click")),
                        (f => f is frmCombinePages, f =>
                        {
                            var rows = (List<DataRow>)Ui.Field(f, "_rows");
                            var boxes = (CheckedListBox)Ui.Field(f, "lstReports");
                            boxes.SetItemChecked(rows.FindIndex(r => (int)r["ReportID"] == a), true);
                            boxes.SetItemChecked(rows.FindIndex(r => (int)r["ReportID"] == b), true);
                            Ui.Click(f, "btnOK_Click");
                            combined = Newest();
                        }),
                        (f => f is frmReportList && Rows(f).Any(r => (int)r["ReportID"] == combined), f =>
                        {
                            ((ZendeLiaGrid)Ui.Field(f, "grid")).SelectMultiple(new[] { Rows(f).FindIndex(r => (int)r["ReportID"] == a) });
                            Ui.Click(f, "btnEditReportSource_Click");
                        }),
                        (f => f is frmReportSourceEditor, f =>
                        {
                            var text = (TextBox)Ui.Field(f, "txtSource");
                            shown = text.Text;
                            text.Text = text.Text.Replace("East " + mark, "North " + mark);
                            Ui.Click(f, "btnSave_Click");
                        }),
                        (f => f is frmReportList, f => f.Close()));
                    Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
                }
                return 0;
            });
            Assert.NotEqual(b, combined);
            Assert.Equal(new[] { "East " + mark, "West " + mark }, Sections(combined, tn));
            Assert.Contains("<LocName>East " + mark + "</LocName>", shown);
            Assert.Equal(new[] { "North " + mark }, Sections(a, tn));
        }

        // The list tools' own checks: source text that is no XML, or whose root is not CyvaRix, is refused with its
        // message and the stored source stays; a combine with one report checked asks for two.
        [Fact]
        public void MistakesInTheListToolsAreRefused()
        {
            var db = Database.Shared;
            const string tn = "rptTennesseeDMR.dll";
            string mark = Guid.NewGuid().ToString("N").Substring(0, 6);
            List<string> edit = null, combine = null;
            int id = 0;
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                id = NewReport(r => r.AddFLPToReportSource(new FLP(db.Facility, "East " + mark, "Flow"), -1), tn);
                void Save(Form f, string text)
                {
                    ((TextBox)Ui.Field(f, "txtSource")).Text = text;
                    Ui.Click(f, "btnSave_Click");
                }
                using (var editor = new frmReportSourceEditor(id, tn))
                    edit = Ui.Run(() => editor.ShowDialog(), (f => f is frmReportSourceEditor, f => Save(f, "<CyvaRix><Data>")), (Ui.IsMessage, f => f.Close()),
                        (f => f is frmReportSourceEditor, f => Save(f, "<Report />")), (Ui.IsMessage, f => f.Close()), (f => f is frmReportSourceEditor, f => f.Close()));
                using (var pages = new frmCombinePages(db.Facility))
                    combine = Ui.Run(() => pages.ShowDialog(), (f => f is frmCombinePages, f =>
                    {
                        ((CheckedListBox)Ui.Field(f, "lstReports")).SetItemChecked(((List<DataRow>)Ui.Field(f, "_rows")).FindIndex(r => (int)r["ReportID"] == id), true);
                        Ui.Click(f, "btnOK_Click");
                    }), (Ui.IsMessage, f => f.Close()), (f => f is frmCombinePages, f => f.Close()));
                return 0;
            });
            Assert.StartsWith("Invalid Source: The report source is not valid XML", edit[1]);
            Assert.Equal("Invalid Source: The report source must have the root element 'CyvaRix'.", edit[3]);
            Assert.Equal(new[] { "East " + mark }, Sections(id, tn));
            Assert.Equal("Nothing To Combine: Check at least two reports to combine.", combine[1]);
        }

        // frmAvailableReportChooser (nothing in the program opens it): a category lists the plug-ins of rpt_dll that
        // belong to it, the ones already chosen come checked, and a report ticked joins the caller's list on Save.
        [Fact]
        public void AvailableReportsAreChosen()
        {
            var chosen = new List<string> { "Florida DMR Part D" };
            List<string> stock = null, state = null;
            Database.OnSta(() =>
            {
                using (var chooser = new frmAvailableReportChooser(chosen))
                    Ui.Run(() => chooser.ShowDialog(), (f => f is frmAvailableReportChooser, f =>
                    {
                        var type = (ComboBox)Ui.Field(f, "cmbReportType");
                        var list = (CheckedListBox)Ui.Field(f, "checkedListBox");
                        type.SelectedIndex = 1;
                        Ui.Call(f, "cmbReportType_SelectionChangeCommitted", type, EventArgs.Empty);
                        stock = list.Items.Cast<string>().ToList();
                        type.SelectedIndex = 2;
                        Ui.Call(f, "cmbReportType_SelectionChangeCommitted", type, EventArgs.Empty);
                        state = list.CheckedItems.Cast<string>().ToList();
                        list.SetItemChecked(list.Items.IndexOf("Tennessee DMR"), true);
                        Ui.Click(f, "btnSave_Click");
                    }));
                return 0;
            });
            Assert.NotEmpty(stock);
            Assert.DoesNotContain("Tennessee DMR", stock);
            Assert.Equal(new[] { "Florida DMR Part D" }, state);
            Assert.Equal(new[] { "Florida DMR Part D", "Tennessee DMR" }, chosen);
        }

        /// <summary>The main window as the program has it once its Load has passed the licence check.</summary>
        static frmReporting Main()
        {
            userVars.dbName = Database.Shared.DataDb;
            // The facility the user picked last time (else the tile control asks for one first).
            dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", Database.Shared.Facility);
            var main = new frmReporting(null, null);
            main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "frmReporting_Load");
            main.Show();
            Application.DoEvents();
            return main;
        }

        static string BoxText(Form box) => All<Control>(box).First(c => c.Name == "txt_Body").Text;

        // The facility a user last picked for the tiles (CyvaRixTileControl saves it, Main above too) reads back for a user
        // named with a quote: it was looked up under the name after SqlSafe ("O''Neil"), and nothing was found.
        [Fact]
        public void TheTilesFacilityReadsBackForAUserNamedWithAQuote()
        {
            userVars.dbName = Database.Shared.DataDb;
            ZendeLiaLicense.UserName = "O'Neil";
            try
            {
                Assert.True(dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", Database.Shared.Facility));
                Assert.Equal(Database.Shared.Facility, dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName"));
            }
            finally { ZendeLiaLicense.UserName = null; }
        }

        // Tiles (frmReporting): a folder is added (frmTileProperties) and becomes the selected panel, a report
        // set is added to it, and the folder's properties open with its name and save a new description.
        [Fact]
        public void AFolderAndASetAreAddedAndTheFolderEdited()
        {
            string folder = "Monthly " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Database.OnSta(() =>
            {
                var main = Main();
                try
                {
                    var tiles = (CyvaRixTileControl)Ui.Field(main, "cyvaRixTileControl");
                    Assert.Equal(Database.Shared.Facility, tiles.FacName);
                    void Name(Form f, string name)
                    {
                        ((TextBox)Ui.Field(f, "txtName")).Text = name;
                        Ui.Click(f, "btnSave_Click");
                    }
                    var seen = Ui.Run(() => Ui.Call(main, "rbtnAddFolder_ItemClick", main, null), (f => f is frmTileProperties, f => Name(f, folder)));
                    Assert.Equal(new[] { "frmTileProperties" }, seen);
                    var panel = tiles.GetSelectedPanelItem();
                    Assert.Equal(folder, panel.Text);

                    seen = Ui.Run(() => Ui.Call(main, "rbtnAddSet_ItemClick", main, null), (f => f is frmTileProperties, f => Name(f, "Permits")));
                    Assert.Equal(new[] { "frmTileProperties" }, seen);
                    Assert.Equal("Permits", tiles.GetSelectedTile().Text1);

                    string shown = null;
                    using (var properties = new frmTileProperties(tiles.FacName, false, panel.ID, ReportGroupType.Folder))
                        Ui.Run(() => properties.ShowDialog(main), (f => f is frmTileProperties, f =>
                        {
                            shown = ((TextBox)Ui.Field(f, "txtName")).Text;
                            ((TextBox)Ui.Field(f, "txtDescription")).Text = "Monthly state reports";
                            Ui.Click(f, "btnSave_Click");
                        }));
                    Assert.Equal(folder, shown);
                    using (var sql = new Sql())
                        Assert.Equal("Monthly state reports", sql.ReadString("SELECT Description FROM ReportGroups WHERE GroupID = @id", new SqlParams("@id", panel.ID, SqlDbType.Int)));
                }
                finally { main.Dispose(); }
                return 0;
            });
        }

        // The harmless mistake: a second folder under a name already used gets the program's message and is not saved.
        [Fact]
        public void AFolderNameInUseIsRefused()
        {
            string folder = "Weekly " + Guid.NewGuid().ToString("N").Substring(0, 6), message = null;
            Database.OnSta(() =>
            {
                var main = Main();
                try
                {
                    void Name(Form f)
                    {
                        ((TextBox)Ui.Field(f, "txtName")).Text = folder;
                        Ui.Click(f, "btnSave_Click");
                    }
                    Ui.Run(() => Ui.Call(main, "rbtnAddFolder_ItemClick", main, null), (f => f is frmTileProperties, Name));
                    Ui.Run(() => Ui.Call(main, "rbtnAddFolder_ItemClick", main, null), (f => f is frmTileProperties, Name),
                        (IsBox, f => { message = BoxText(f); f.Close(); }), (f => f is frmTileProperties, f => f.Close()));
                }
                finally { main.Dispose(); }
                return 0;
            });
            Assert.Equal("A Report Folder with that name already exists.", message);
            using (var sql = new Sql())
                Assert.Equal(1, sql.ReadInt("SELECT COUNT(*) FROM ReportGroups WHERE GroupName = @name", new SqlParams("@name", folder, SqlDbType.VarChar)));
        }

        /// <summary>Answers Mono's file dialog with a path and its accept button (Save or Open).</summary>
        static void FileDialog(Form dialog, string path, string button)
        {
            All<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All<Button>(dialog).First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        static bool IsFileDialog(Form f) => f.GetType().Name == "DialogForm";

        static List<DataRowView> Rows(Form list) => (((ZendeLiaGrid)Ui.Field(list, "grid")).ZendeLia_BindingSource?.List.Cast<DataRowView>() ?? new DataRowView[0]).ToList();

        // Report list (frmReportList): the selected report is saved as a .rpt file, and the file imported again
        // (frmImportReport from the list's import button) makes a new report with the same settings.
        [Fact]
        public void AReportIsSavedAsRptAndImportedBack()
        {
            var db = Database.Shared;
            string file = Path.Combine(Database.Folder, "harbor.rpt");
            List<int> imported = null;
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                int id = NewReport(r => r.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText = "FL0041234");
                using (var list = new frmReportList(db.Facility))
                    Ui.Run(() => list.ShowDialog(), (f => f is frmReportList && Rows(f).Any(r => (int)r["ReportID"] == id), f =>
                    {
                        ((ZendeLiaGrid)Ui.Field(f, "grid")).SelectMultiple(new[] { Rows(f).FindIndex(r => (int)r["ReportID"] == id) });
                        Ui.Click(f, "btnSaveAsRPT_Click");
                    }), (IsFileDialog, f => FileDialog(f, file, "Save")), (f => f is frmReportList, f =>
                    {
                        Ui.Call(((ZendeLiaGrid)Ui.Field(f, "grid")).DataClass, "btnImportFromFile_Click", f, EventArgs.Empty);
                    }), (f => f is frmImportReport, f => Ui.Click(f, "btnOFD_Click")), (IsFileDialog, f => FileDialog(f, file, "Open")),
                    (f => f is frmImportReport, f => { Ui.Click(f, "btnOK_Click"); imported = ((frmImportReport)f).ReportsCreated; }),
                    (f => f is frmReportList, f => f.Close()));
                return 0;
            });
            Assert.StartsWith("ZendeLia .NET Source", File.ReadAllText(file));
            int copy = Assert.Single(imported);
            Assert.Equal("FL0041234", Database.OnSta(() => Setting(copy, "CyvaRix/Data/GeneralInformation/PermitNumber")));
        }
    }
}
