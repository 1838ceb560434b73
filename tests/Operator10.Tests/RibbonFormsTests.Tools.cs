using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class RibbonFormsTests
    {
        // Tools > Locked data: a date picked in the calendar is saved as the facility's lock and shown on reopen, and the
        // add-data dialog refuses a value on the day before it. The lock is taken off after.
        [Fact]
        public void DateLockIsSavedShownOnReopenAndRefusesALockedDay()
        {
            string shown = null, status = null;
            Func<Form, bool> dated = f => f is frmLockedData && ((Control)Ui.Field(f, "atbDate")).Text != "" && Ui.Shown(c => c is ZendeLia.Calendar) == null;
            try
            {
                OnMain(main => Open(main, "rbtnLockedData_ItemClick",
                    (f => f is frmLockedData, f => { ((RadioButton)Ui.Field(f, "rdoDate")).Checked = true; Ui.Call(f, "atbDate_OnButtonClick", null, null); }),
                    (f => f is ZendeLia.Calendar, f => Press(f, "toolStrip1", "btnOk")),
                    (dated, f => Press(f, "statusBar_Main", "btnOK")))
                    .Concat(Open(main, "rbtnLockedData_ItemClick", (dated, f => { shown = ((Control)Ui.Field(f, "atbDate")).Text; f.Close(); })))
                    .Concat(Ui.Run(() => { using (var add = new frmAddData(false, false) { FacName = Database.Shared.Facility, LocName = Database.Loc, ParName = Database.Par }) FormEx.ShowDialog(add, main, null); },
                        (f => f is frmAddData, f =>
                        {
                            ((Control)Ui.Field(f, "atbDate")).Text = DateTime.Today.AddDays(-1).ToString(userVars.dateFormat);
                            ((Control)Ui.Field(f, "txtValue")).Text = "5";
                            Press(f, "statusBar_Main", "btnApply");
                            status = ((ZendeLiaToolStrip)Ui.Field(f, "statusBar_Main")).ZendeLia_StatusText;
                            f.Close();
                        }))).ToList());
                Assert.Equal(DateTime.Today.ToString("yyyyMMdd0000"), dataFacility.LockedDataString(Database.Shared.Facility));
            }
            finally
            {
                using (var sql = new Sql())
                    sql.Execute(dataFacility.FacilitySql("UPDATE \"{0}Option\" SET DataLock = ''", Database.Shared.Facility, sql));
            }
            Assert.Equal(DateTime.Today.ToStringHourly(), shown);
            Assert.Equal("Cannot save - data lock enforced.", status);
        }

        // Add data, the L:P picked in the dialog's own picker: an hourly L:P's value is stored at the hour entered.
        [Fact]
        public void AddDataStoresAPickedHourlyLPsValueAtItsHour()
        {
            string fac = Database.Shared.Facility, loc = Database.OnSta(() => AddLocation(Unique("Basin"))), par = Database.OnSta(() => AddParameter(Unique("DO"), "mg/L"));
            using (var sql = new Sql(Database.Server, userVars.dbName, false))
                Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units, Hourly, HourlyType) VALUES (@dir, @loc, @par, @par, 'mg/L', 1, 1)",
                    new SqlParams(new ZendeLiaSqlParam("@dir", Database.Shared.FacDir, System.Data.SqlDbType.VarChar), new ZendeLiaSqlParam("@loc", loc, System.Data.SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@par", par, System.Data.SqlDbType.VarChar))));
            OnMain(main => Ui.Run(() => { using (var add = new frmAddData(false, false) { FacName = fac }) FormEx.ShowDialog(add, main, null); },
                (f => f is frmAddData, f => Ui.Call(f, "atbFacLocPar_OnButtonClick", null, EventArgs.Empty)),
                (Picker<dataLP>, f => Choose(f, r => r["LocName"] as string == loc && r["ParName"] as string == par)),
                (f => f is frmAddData && ((Control)Ui.Field(f, "atbFacLocPar")).Text.EndsWith(par), f =>
                {
                    ((Control)Ui.Field(f, "atbDate")).Text = Database.Month.ToString(userVars.dateFormat);
                    ((Control)Ui.Field(f, "txtTime")).Text = "10:00";
                    ((Control)Ui.Field(f, "txtValue")).Text = "6.5";
                    Press(f, "statusBar_Main", "btnApply");
                    f.Close();
                })).ToList());
            Assert.Equal(1, Count(dataFacility.FacilitySql("SELECT COUNT(*) FROM \"{0}Data\" WHERE LocName = @loc AND ParName = @par AND \"DateTime\" = @date", fac, null),
                ("@loc", loc), ("@par", par), ("@date", Database.Month.ToString("yyyyMMdd1000"))));
        }

        // Tools > Calculator, CT page: the required CT of free chlorine at 10 C, pH 7, 1.0 mg/L and 0.5 log is the CT
        // table's row (the regression agrees), and each other disinfectant gives its CT.
        [Fact]
        public void CtCalculatorGivesTheTableRowAndEachDisinfectantsCt()
        {
            string table = null, regression = null;
            string[] others = null;
            Ribbon("rbtnTools_ItemClick", (f => f is frmTools, f =>
            {
                var tree = (TreeView)Ui.Field(f, "treeTools");
                tree.SelectedNode = tree.Nodes.Find("nodeCT", true).Single();
                ((Control)Ui.Field(f, "atbCT_LowTemp")).Text = "10";
                ((Control)Ui.Field(f, "atbCT_HighPH")).Text = "7";
                ((Control)Ui.Field(f, "atbCT_LowDisinfect")).Text = "1.0";
                Func<string> required = () => ((Control)Ui.Field(f, "atbCT_RequiredCT")).Text;
                table = required();
                ((RadioButton)Ui.Field(f, "rbCT_MethodRegression")).PerformClick();
                regression = required();
                ((RadioButton)Ui.Field(f, "rbCT_MethodTable")).PerformClick();
                var type = (ComboBox)Ui.Field(f, "cmbCT_Type");
                others = Enumerable.Range(1, 7).Select(i => { type.SelectedIndex = i; return required(); }).ToArray();
                f.Close();
            }));
            var row = dataFormula.CT.CTTable.Rows.Find(new object[] { 100, 70, 5, 10 });
            Assert.Equal(((int)row["CT"]).ToString("F2"), table);
            Assert.Equal((int)row["CT"], double.Parse(regression), 0);
            // EPA: Giardia 0.5 log at 10 C by chlorine dioxide, ozone, chloramine; viruses 2 log by free chlorine, chlorine dioxide, ozone, chloramine.
            Assert.Equal(new[] { "4.00", "0.23", "310.00", "3.00", "4.20", "0.50", "643.00" }, others);
        }

        // Tools > Calculator, Loading page: 10 mg/L at 2 MGD is 166.9 lb/day, read from the result box, which lies inside
        // the page as drawn (its labels drawn a letter a line pushed it below the page).
        [Fact]
        public void LoadingCalculatorShowsTheResultInsideItsPage()
        {
            string result = null;
            bool shown = false;
            Ribbon("rbtnTools_ItemClick", (f => f is frmTools, f =>
            {
                var tree = (TreeView)Ui.Field(f, "treeTools");
                tree.SelectedNode = tree.Nodes.Find("nodeLoading", true).Single();
                ((Control)Ui.Field(f, "atbLoading_Concentration")).Text = "10";
                ((Control)Ui.Field(f, "atbLoading_FlowRate")).Text = "2";
                Control page = (Control)Ui.Field(f, "tabPageLoading"), box = (Control)Ui.Field(f, "atbLoading_Result");
                shown = page.RectangleToScreen(page.ClientRectangle).Contains(box.RectangleToScreen(box.ClientRectangle));
                result = box.Text;
                f.Close();
            }));
            Assert.True(shown, "the result box lies outside the Loading page");
            Assert.Equal(166.9, Math.Round(double.Parse(result), 1));
        }

        /// <summary>A status strip's text shows all its lines inside the strip.</summary>
        static bool ReadsWhole(ZendeLiaToolStrip strip) => strip.ZendeLia_StatusTextControl is Control text &&
            text.Height >= text.GetPreferredSize(new System.Drawing.Size(text.Width, 0)).Height && strip.ClientRectangle.Contains(text.Bounds);

        // The Tools window's instruction line and a message box's title read whole (they showed in a box 100 and 4 px wide).
        [Fact]
        public void InstructionLineAndMessageBoxTitleReadWhole()
        {
            bool line = false, title = false;
            OnMain(main => Open(main, "rbtnTools_ItemClick", (f => f is frmTools, f => { line = ReadsWhole((ZendeLiaToolStrip)Ui.Field(f, "statusBar_Main")); f.Close(); }))
                .Concat(Ui.Run(() => ZendeLiaMessageBox.Show(main, "The facility was saved.", "Facility Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk),
                    (Ui.IsMessage, f => { title = ReadsWhole((ZendeLiaToolStrip)f.Controls.Find("ts_main", true)[0]); f.Close(); }))).ToList());
            Assert.True(line, "the instruction line is cut");
            Assert.True(title, "the title is cut");
        }

        // Setup > Labels list: two labels are added (a name, then the designer saves the new label) and listed; each of the
        // four label prints (facility, location, parameter, L:P) writes its output file with the picked item's fields.
        [Fact]
        public void LabelsAreAddedAndListedAndEachLabelPrintWritesItsFile()
        {
            string fac = Database.Shared.Facility, loc = Database.OnSta(() => AddLocation(Unique("Tank"))), par = Unique("Cl2");
            Assert.True(Database.OnSta(() =>
            {
                AddParameter(par, "mg/l");
                var lp = new dataLP(fac);
                var row = lp.GetSchemaPatched().NewRow();
                DataTableEx.MakeEmpty(row);
                lp.grid_ZendeLia_VerifyDataRow(lp, new RowEventArgs(row, false, true, false, false));
                row["FacDir"] = Database.Shared.FacDir;
                row["FacName"] = fac;
                row["LocType"] = dataLocation.LocType.Location;
                row["LocName"] = loc;
                row["ParName"] = par;
                return lp.AddItem(fac, row);
            }));
            string first = Unique("Sample bottle"), second = Unique("Shelf"), folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lbl");
            string[] listed = null;
            Action<Form> add(string name) => f => { ((frmRequestName)f).EnteredName = name; Ui.Click(f, "btnSave_Click"); };
            // The pick list's row of the item, once its workers have filled the list and shown the grid again (-1 before).
            int row(Form f, Predicate<System.Data.DataRowView> item) => ((frmPickList)f).c1TrueDBGrid1 is ZendeLiaGrid grid && grid.Visible && grid.ZendeLia_BindingSource?.List != null
                ? grid.ZendeLia_BindingSource.List.Cast<System.Data.DataRowView>().ToList().FindIndex(item) : -1;
            Func<Form, bool> labels = f => f is frmLabelsList;
            Func<string, Func<Form, bool>> saved = name => f => f is frmLabelsList && File.Exists(Path.Combine(folder, name + ".lbl"));
            try
            {
                var printed = OnMain(main =>
                {
                    Open(main, "rbtnLabelsList_ItemClick", (labels, f => Press(f, "toolStrip", "btnAdd")), (f => f is frmRequestName, add(first)),
                        (saved(first), f => Press(f, "toolStrip", "btnAdd")), (f => f is frmRequestName, add(second)), (saved(second), f => f.Close()));
                    Open(main, "rbtnLabelsList_ItemClick", (labels, f => { listed = ((ListBox)Ui.Field(f, "listBox")).Items.Cast<string>().ToArray(); f.Close(); }));
                    return new (string, Predicate<System.Data.DataRowView>, string)[] {
                        ("rbtnPrintFacilityLabels_ItemClick", r => (string)r["FacName"] == fac, first),
                        ("rbtnPrintLocationLabels_ItemClick", r => (string)r["LocName"] == loc, second),
                        ("rbtnPrintParameterLabels_ItemClick", r => (string)r["ParName"] == par, first),
                        ("rbtnPrintLocParLabels_ItemClick", r => (string)r["LocName"] == loc && (string)r["ParName"] == par, second) }.Select(job =>
                    {
                        string file = Path.Combine(Path.GetTempPath(), job.Item3 + ".txt");
                        File.Delete(file);
                        Open(main, job.Item1, (f => f is frmPickList && row(f, job.Item2) >= 0, f => { ((frmPickList)f).c1TrueDBGrid1.SelectMultiple(new[] { row(f, job.Item2) }); ((frmPickList)f).OK_Click(f, EventArgs.Empty); }),
                            (labels, f => { var list = (ListBox)Ui.Field(f, "listBox"); list.SelectedItem = job.Item3; Press(f, "toolStrip", "btnSelect"); }),
                            (f => f.Text == "Output Options", f => f.AcceptButton.PerformClick()),
                            (f => f.Text == job.Item3 + ".ll", f => f.Close()));
                        return File.Exists(file) ? File.ReadAllText(file) : null;
                    }).ToArray();
                });
                Assert.Subset(new System.Collections.Generic.HashSet<string>(listed), new System.Collections.Generic.HashSet<string> { first, second });
                Assert.Contains("Description1 = " + fac, printed[0]);
                Assert.Contains("Name_Auto = l" + loc, printed[1]);
                Assert.Contains("Name_Auto = p" + par, printed[2]);
                Assert.Contains("Name_Plain = " + loc + ":" + par, printed[3]);
            }
            finally
            {
                foreach (string name in new[] { first, second })
                {
                    File.Delete(Path.Combine(folder, name + ".lbl"));
                    File.Delete(Path.Combine(Path.GetTempPath(), name + ".txt"));
                }
            }
        }
    }
}
