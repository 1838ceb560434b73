using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class RibbonFormsTests
    {
        /// <summary>Selects the list's row whose columns hold the values and presses the list's Delete, as a click on them does.</summary>
        static void Delete(Form f, params (string Column, string Value)[] key) => Delete(f, "c1TrueDBGrid1", "zendeLiaBindingNavigator1", key);

        static void Delete(Form f, string grid, string navigator, params (string Column, string Value)[] key)
        {
            var g = (ZendeLiaGrid)Ui.Field(f, grid);
            g.SelectSingleRow(((BindingSource)g.DataSource).Cast<DataRowView>().ToList().FindIndex(r => key.All(k => Convert.ToString(r[k.Column]) == k.Value)));
            Press(f, navigator, "zendeLiaBindingDeleteItem");
        }

        static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;

        /// <summary>Clicks a ribbon item's handler that shows a window without a dialog, and runs the steps until that window closes.</summary>
        static System.Collections.Generic.List<string> Child(Main main, string handler, params (Func<Form, bool>, Action<Form>)[] steps) => Ui.Run(() =>
        {
            Ui.Call(main, handler, null, null);
            for (int i = 0; i < 1200 && Application.OpenForms.Cast<Form>().Any(f => f != main && f.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }, steps);

        // Setup > Locations: two locations are deleted from the list, one with a sampling event under it (its SamplingLoc,
        // SamplingPar, SamplingMPar and SamplingMulti rows go too) and an OPC/DDE link on it (the link's location is cleared);
        // neither is listed on reopen nor left in the database.
        [Fact]
        public void TwoLocationsAreDeletedFromTheListWithTheirSamplingEvents()
        {
            string kept = Database.OnSta(() => AddLocation(Unique("Screen"))), plain = Database.OnSta(() => AddLocation(Unique("Grit"))), sampled = Database.OnSta(() => AddLocation(Unique("Outfall")));
            int loc, par;
            using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
            {
                Assert.True(sql.Execute("INSERT INTO SamplingLoc (FacDir, LocName) VALUES (@dir, @loc)", new SqlParams(new ZendeLiaSqlParam("@dir", Database.Shared.FacDir), new ZendeLiaSqlParam("@loc", sampled))));
                loc = sql.ReadInt(GlobalVars.IdentitySQL);
                Assert.True(sql.Execute("INSERT INTO SamplingPar (IDRef, ParName) VALUES (@id, 'Flow')", new SqlParams("@id", loc, SqlDbType.Int)));
                par = sql.ReadInt(GlobalVars.IdentitySQL);
                Assert.True(sql.Execute("INSERT INTO SamplingMulti (IDRef, Type) VALUES (@id, 0)", new SqlParams("@id", par, SqlDbType.Int)));
                Assert.True(sql.Execute("INSERT INTO SamplingMPar (IDRef, Value, Type, Include, Comments) VALUES (@id, 1.5, 0, 1, '')", new SqlParams("@id", par, SqlDbType.Int)));
                Assert.True(sql.Execute("INSERT INTO \"Interface\" (LinkName, FacName, LocName, ParName) VALUES ('Outfall flow', @fac, @loc, 'Flow')", new SqlParams(new ZendeLiaSqlParam("@fac", Database.Shared.Facility), new ZendeLiaSqlParam("@loc", sampled))));
            }
            var seen = OnMain(main => Open(main, "rbtnLocations_ItemClick",
                (f => f is frmPickList && Listed(f, "LocName", plain) && Listed(f, "LocName", sampled), f => Delete(f, ("LocName", plain))), (Ui.IsMessage, Yes),
                (f => f is frmPickList && !Listed(f, "LocName", plain), f => Delete(f, ("LocName", sampled))), (Ui.IsMessage, Yes),
                (f => f is frmPickList && !Listed(f, "LocName", sampled), f => f.Close()))
                .Concat(Open(main, "rbtnLocations_ItemClick", (f => f is frmPickList && Listed(f, "LocName", kept), f =>
                {
                    Assert.False(Listed(f, "LocName", plain) || Listed(f, "LocName", sampled));
                    f.Close();
                }))).ToList());
            Assert.Equal(new[] { "frmPickList", ": &Delete: Locations, 1", "frmPickList", ": &Delete: Locations, 1", "frmPickList", "frmPickList" }, seen);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM \"" + Database.Shared.FacDir + "_Location\" WHERE LocName IN (@plain, @sampled)", ("@plain", plain), ("@sampled", sampled)));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM SamplingLoc WHERE ID = @id", ("@id", loc)));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM SamplingPar WHERE ID = @id", ("@id", par)));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM SamplingMulti WHERE IDRef = @id", ("@id", par)) + Count("SELECT COUNT(*) FROM SamplingMPar WHERE IDRef = @id", ("@id", par)));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM \"Interface\" WHERE LocName = @sampled", ("@sampled", sampled)));
        }

        /// <summary>The L:P window lists the L:P (or, with no parameter named, a row of the location).</summary>
        static bool ListedLP(Form f, string loc, string par) => ((ZendeLiaGrid)Ui.Field(f, "gridLP")).ZendeLia_BindingSource.DataSource is DataTable dt &&
            dt.Rows.Cast<DataRow>().Any(r => r["LocName"] as string == loc && (par == null || r["ParName"] as string == par));

        // Setup > L:P: an L:P with values is deleted from the L:P window; its values go with it (dataLP.CascadeDelete),
        // and it is neither listed on reopen nor left in the database.
        [Fact]
        public void LocationParameterIsDeletedWithItsValues()
        {
            var (loc, par) = PreLP(dataLocation.LocType.Location);
            Database.OnSta(() => new[] { 1, 2, 3 }.Select(d => dataData.UpdateItem(Database.Shared.Facility, loc, par, Database.Month.AddDays(d - 1), new TypedData(2.5 * d))).ToList()).ForEach(Assert.True);
            var seen = OnMain(main => Child(main, "rbtnLP_ItemClick",
                (f => f is frmLP && ListedLP(f, loc, par), f => Delete(f, "gridLP", "navLP", ("LocName", loc), ("ParName", par))), (Ui.IsMessage, Yes),
                (f => f is frmLP && !ListedLP(f, loc, par), f => f.Close()))
                .Concat(Child(main, "rbtnLP_ItemClick", (f => f is frmLP && ListedLP(f, loc, null), f =>
                {
                    Assert.False(ListedLP(f, loc, par));
                    f.Close();
                }))).ToList());
            Assert.Equal(new[] { "frmLP", "Please confirm that you wish to delete the selected\nLocation:Parameter record(s) as it will remove the selected\nrecord(s) as well as data from the following sections:\n\n     • Data Values (3)\n: Do you wish to continue?", "frmLP", "frmLP" }, seen);
            var at = new (string, object)[] { ("@loc", loc), ("@par", par) };
            Assert.Equal(0, Count("SELECT COUNT(*) FROM LP WHERE LocName = @loc AND ParName = @par", at));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM \"" + Database.Shared.FacDir + "_Data\" WHERE LocName = @loc AND ParName = @par", at));
        }

        // The facility list (Backstage > Open database > Delete facility): a second facility is deleted as that list's delete
        // deletes it (dataFacility.CascadeDelete, then its row; here through dataFacility's own delete). No box is shown, its
        // row, tables and folder are gone, and the facility pick list (Print > Facility labels) no longer lists it.
        [Fact]
        public void FacilityIsDeletedWithItsTablesAndFolder()
        {
            string plant = Database.Shared.Facility, name = Unique("Old plant"), dir = null, folder = null;
            Database.OnSta(() =>
            {
                Assert.True(new dataFacility().AddItem(name));
                dir = dataFacility.FacilityDir(name);
                using (var sql = new Sql()) folder = System.IO.Path.Combine(sql.DbPath, dir);
                return 0;
            });
            Assert.True(System.IO.Directory.Exists(folder));
            var seen = OnMain(main => Ui.Run(() => Assert.True(new dataFacility(name).DeleteItem(name, name)))
                .Concat(Open(main, "rbtnPrintFacilityLabels_ItemClick", (f => f is frmPickList && Listed(f, "FacName", plant), f =>
                {
                    Assert.False(Listed(f, "FacName", name));
                    f.Close();
                }))).ToList());
            Assert.Equal(new[] { "frmPickList" }, seen);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Facility WHERE FacName = @name", ("@name", name)));
            using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
                Assert.False(sql.TableExists(dir + "_Location"));
            Assert.False(System.IO.Directory.Exists(folder));
        }

        /// <summary>The Open Database window's tree: each database with its facilities.</summary>
        static ZendeLiaServerTree Tree(Form f) => (ZendeLiaServerTree)Ui.Field(f, "zendeLiaServerTree");
        static bool InTree(Form f, string facility) => ((TreeView)Ui.Field(Tree(f), "treeView")).Nodes.Find(facility, true).Length > 0;

        // Backstage > Open database: a facility added there (Add Facility, its name typed in its field) and deleted (Delete
        // Facility, Yes) is gone from the tree at once; the shared facility stays listed and opens. The window lists a licence
        // database only once it holds a keycode (else it asks for a licence): here one that does not validate, on WithStorage's licence row.
        // The selected database's page shows whole, from its licence to its document prompts, with no error box.
        [Fact]
        public void FacilityDeletedInOpenDatabaseLeavesItsTree()
        {
            string db = Database.Shared.DataDb, plant = Database.Shared.Facility, name = Unique("Hilltop WTP");
            var opened = DialogResult.None;
            string page = null;
            var seen = WithStorage(main =>
            {
                using (var lic = new Sql(Database.Server, Database.License, false))
                    Assert.True(lic.Execute("UPDATE License SET KeyCode = @key", new SqlParams("@key", "NOT A KEYCODE", SqlDbType.VarChar)));
                return Open(main, "bsbtnOpenDatabase_ItemClick",
                    (f => f is frmDatabase && InTree(f, plant), f =>
                    {
                        Tree(f).SelectDatabase(db);
                        page = string.Join(" ", ((Control)Ui.Field(f, "htmlPanelDatabase")).Controls.Cast<Control>().Select(c => c.Text));
                        Ui.Call(f, "rbtnAddFacility_ItemClick", null, null);
                    }),
                    (f => f is MultiEdit, f => { ClickField(f, "FacName"); TypeKeys(f, name + "\r"); Save(f); }),
                    (f => f is frmDatabase && Tree(f).SelectedFacility == name, f => Ui.Call(f, "rbtnDeleteFacility_ItemClick", null, null)), (Ui.IsMessage, Yes),
                    (f => f is frmDatabase, f =>
                    {
                        Assert.False(InTree(f, name));
                        Tree(f).SelectFacility(db, plant);
                        Assert.Equal(plant, Tree(f).SelectedFacility);
                        Ui.Call(f, "rbtnOpenDatabase_ItemClick", null, null);
                        opened = f.DialogResult;
                    }));
            });
            Assert.Equal(DialogResult.OK, opened);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Facility WHERE FacName = @name", ("@name", name)));
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
            Assert.StartsWith("License Information: Name: " + Database.License, page);
            Assert.Contains("Database Information: Name: " + db.ToUpperInvariant(), page);
            Assert.EndsWith("Reporting: Prompt Sampling Events: Prompt", page);
        }
    }
}
