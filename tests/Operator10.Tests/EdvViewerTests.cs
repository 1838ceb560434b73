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
    /// eDVViewer.exe (079): frmEDV with frmEDVDoc children on an .edv file that DataView's export (081 over 137's
    /// ZendeLiaDataGrid.ExportAsEDV) wrote from a database made by the program's own code: Basin:Flow holds 5 on the
    /// first of the month.
    /// </summary>
    public class EdvViewerTests : IDisposable
    {
        static readonly DateTime First = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        static Database made;
        static string exported;
        readonly string folder = Path.Combine(Database.Folder, "edv-" + Guid.NewGuid().ToString("N"));
        readonly string database = userVars.dbName;

        /// <summary>DataView.exe's main window as Program opens it after the licence check (its Load runs the check).</summary>
        class DataViewMain : frmDataViewMain
        {
            public DataViewMain(string facName) : base(null, null) =>
                typeof(frmDataViewMain).GetField("_facName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this, facName);
            protected override void OnLoad(EventArgs e) { }
        }

        public EdvViewerTests()
        {
            Directory.CreateDirectory(folder);
            lock (typeof(EdvViewerTests))
                if (made == null)
                    Database.OnSta(() =>
                    {
                        made = new Database("edv");
                        using (var sql = new Sql(Database.Server, made.DataDb, false))
                        {
                            // The location and LP as frmLPAdd inserts them.
                            Assert.True(sql.Execute($"INSERT INTO \"{made.FacDir}_Location\" (Sort, LocName, InService, LocType, Description) VALUES (1, 'Basin', 1, 1, 'Basin')"));
                            Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal, UpperLimit) VALUES (@facDir, 'Basin', 'Flow', 'Flow', 'MGD', 2, 100)",
                                new SqlParams("@facDir", made.FacDir, SqlDbType.VarChar)));
                        }
                        exported = Path.Combine(Database.Folder, "basin.edv");
                        using (var main = new DataViewMain(made.Facility))
                        {
                            main.Show();
                            Ui.Run(() =>
                            {
                                Ui.Call(main, "rbtnNew_ItemClick", null, null);
                                Func<ZendeLiaDataGrid> ready = () => main.ActiveMdiChild is frmDataView d && d.zendeLiaDataGrid.Rows.Count > 1
                                    && !Application.OpenForms.OfType<ZendeLiaProgress>().Any() ? d.zendeLiaDataGrid : null;
                                for (int i = 0; i < 200 && ready() == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                                Enter(ready(), 1, 1, "5");
                                Ui.Run(() => Ui.Call(main, "rbtnExportEDV_ItemClick", null, null),
                                    (f => f is frmDVExportOptions, f => Ui.Click(f, "btnOK_Click")), FileDialog("Export DataView", exported));
                            }, (f => f is frmQuickDV, f =>
                            {
                                var g = (ZendeLiaGrid)Ui.Field(f, "gridFLP");
                                for (int i = 0; i < 100 && (g.Splits[0].Rows.Count == 0 || !g.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                                g.SelectAllRows();
                                ((ToolStrip)Ui.Field(f, "toolStrip_Main")).Items["btnOK"].PerformClick();
                            }));
                        }
                        return 0;
                    });
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("OP10_MAIL_FOLDER", null);
            Directory.Delete(folder, true);
            userVars.dbName = database;
        }

        /// <summary>Types a value into a cell as the user does: select, edit, finish.</summary>
        static void Enter(C1.Win.C1FlexGrid.C1FlexGrid grid, int row, int col, string text)
        {
            grid.Select(row, col);
            Assert.True(grid.StartEditing(row, col));
            grid.Editor.Text = text;
            grid.FinishEditing();
        }

        /// <summary>Mono's open/save file dialog: the file name typed in and the button clicked.</summary>
        static (Func<Form, bool>, Action<Form>) FileDialog(string title, string path) => (f => f.GetType().Name == "DialogForm" && f.Text == title, f =>
        {
            var dialog = Ui.Field(f, "owner");
            ((ComboBox)Ui.Field(dialog, "fileNameComboBox")).Text = path;
            ((Button)Ui.Field(dialog, "openSaveButton")).PerformClick();
        });

        // ZendeLiaMessageBox shows its own dialog, not a MessageBox.
        static bool IsBox(Form f) => f.Name == "frmMessageBox";

        static string BoxText(Form box) => box.Controls.Find("txt_Body", true).First().Text;

        /// <summary>A copy of the exported document, opened in the viewer through its Open button.</summary>
        frmEDVDoc Open(frmEDV viewer, string file)
        {
            Ui.Run(() => Ui.Call(viewer, "rbtnOpenEdv_ItemClick", null, null), FileDialog("Select the eDV file to open", file));
            return (frmEDVDoc)viewer.ActiveMdiChild;
        }

        string Copy()
        {
            string file = Path.Combine(folder, "basin.edv");
            File.Copy(exported, file, true);
            return file;
        }

        static C1.Win.C1FlexGrid.C1FlexGrid Grid(frmEDVDoc doc) => (C1.Win.C1FlexGrid.C1FlexGrid)Ui.Field(doc, "flexGrid");

        static void OnViewer(Action<frmEDV> job) => Database.OnSta(() =>
        {
            using (var viewer = new frmEDV(new string[0]))
            {
                viewer.Show();
                job(viewer);
                foreach (var doc in viewer.MdiChildren)
                    ((frmEDVDoc)doc).IsDirty = false;
            }
            return 0;
        });

        [Fact]
        public void ADocumentIsOpenedChangedRecalculatedSavedAsAndReopened()
        {
            string saved = Path.Combine(folder, "changed.edv");
            OnViewer(viewer =>
            {
                var doc = Open(viewer, Copy());
                var grid = Grid(doc);
                Assert.Equal("5.00", grid[1, 1]);
                Enter(grid, 2, 1, "7");
                int sum = grid.Rows.Count - 5;
                Assert.Equal("Sum", grid[sum, 0]);
                Assert.Equal("5.00", grid[sum, 1]);
                Ui.Call(viewer, "rbtnRecalculate_ItemClick", null, null);
                Assert.Equal("12.00", grid[sum, 1]);
                Ui.Run(() => Ui.Call(viewer, "rbtnSaveAs_ItemClick", null, null), FileDialog("Save eDV to file", saved));
                Assert.Equal("changed.edv", doc.Text);
                Assert.False(doc.IsDirty);
            });
            OnViewer(viewer =>
            {
                var grid = Grid(Open(viewer, saved));
                Assert.Equal("7.00", grid[2, 1]);
                Assert.Equal("12.00", grid[grid.Rows.Count - 5, 1]);
            });
        }

        [Fact]
        public void TransferWritesTheDocumentsValuesToItsDatabase()
        {
            var seen = new System.Collections.Generic.List<string>();
            OnViewer(viewer =>
            {
                var grid = Grid(Open(viewer, Copy()));
                Enter(grid, 3, 1, "9.5");
                Ui.Run(() => Ui.Call(viewer, "rbtnTransferToDB_ItemClick", null, null),
                    (IsBox, f => { seen.Add(BoxText(f)); f.DialogResult = DialogResult.No; }),
                    (IsBox, f => { seen.Add(BoxText(f)); f.DialogResult = DialogResult.Yes; }),
                    (IsBox, f => { seen.Add(BoxText(f)); f.DialogResult = DialogResult.No; }),
                    (IsBox, f => { seen.Add(BoxText(f)); f.Close(); }));
            });
            Assert.Equal(new[] { "This eDV has unsaved changes.  Do you wish to save the data before transferring?",
                "Transferring data will overwrite any existing data in the Operator10® database.",
                "Should empty cells overwrite existing Operator10® data with blanks?", "Transfer to database was successful." }, seen);
            using (var sql = new Sql(Database.Server, made.DataDb, false))
                Assert.Equal(9.5, sql.ReadObject($"SELECT Value FROM \"{made.FacDir}_Data\" WHERE LocName = 'Basin' AND ParName = 'Flow' AND \"DateTime\" = @date",
                    new SqlParams("@date", First.AddDays(2).ToYYYYMMDDHHMM(), SqlDbType.VarChar)));
        }

        [Fact]
        public void EmailWritesTheMessageWithTheDocumentToTheMailFolder()
        {
            string mail = Path.Combine(folder, "mail");
            Environment.SetEnvironmentVariable("OP10_MAIL_FOLDER", mail);
            OnViewer(viewer =>
            {
                Open(viewer, Copy());
                Ui.Call(viewer, "rbtnEmail_ItemClick", null, null);
            });
            string message = File.ReadAllText(Directory.GetFiles(mail, "*.eml").Single());
            Assert.Contains("Subject: Operator10® eDV Document", message);
            Assert.Contains("Operator10® eDataView Document attached.", message);
            string attached = message.Split('\n').Single(l => l.StartsWith("X-Attachment: ")).Substring(14).Trim();
            Assert.Equal(File.ReadAllText(exported), File.ReadAllText(attached));
        }

        [Fact]
        public void AFileThatIsNotAnEdvGetsTheViewersMessage()
        {
            string text = Path.Combine(folder, "basin.txt");
            File.WriteAllText(text, "Date\tFlow\n1\t5\n");
            string message = null;
            OnViewer(viewer =>
            {
                Ui.Run(() => Ui.Call(viewer, "rbtnOpenEdv_ItemClick", null, null), FileDialog("Select the eDV file to open", text),
                    (IsBox, f => { message = BoxText(f); f.Close(); }));
                Assert.Empty(viewer.MdiChildren);
            });
            Assert.StartsWith("The selected file 'basin.txt' is not a valid eDV document.\nPrevious files were tab delimited text files", message);
        }
    }
}
