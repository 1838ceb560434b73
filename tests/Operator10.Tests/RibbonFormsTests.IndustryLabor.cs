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
        /// <summary>An industry of the facility (or the one named), saved as the industry add window saves it (the empty row's defaults, then Save).</summary>
        static string AddIndustry(string name, string facility = null) => Database.OnSta(() =>
        {
            var data = new dataPreIndustry(facility ?? Database.Shared.Facility);
            var row = data.GetSchemaPatched().NewRow();
            DataTableEx.MakeEmpty(row);
            data.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
            row["FacName"] = facility ?? Database.Shared.Facility;
            row["IndustryName"] = name;
            row["FullName"] = name + " Co.";
            var save = new RowEventArgs(row, true, false, false, false);
            data.grid_ZendeLia_VerifyDataRow(null, save);
            Assert.True(save.Success);
            return name;
        });

        /// <summary>The industry picked in the industry list and its Labor page (or another node's page) chosen in the tree.</summary>
        static void OpenLabor(Form f, string industry, string node = "nodeLabor")
        {
            var grid = (ZendeLiaGrid)Ui.Field(f, "gridIndustry");
            grid.Select(grid.ZendeLia_BindingSource.List.Cast<DataRowView>().ToList().FindIndex(r => r["IndustryName"] as string == industry));
            var tree = (TreeView)Ui.Field(f, "tree_Detail");
            tree.SelectedNode = tree.Nodes.Find(node, true)[0];
        }

        /// <summary>The labor list holds the schedules, each with its day columns (the stored day flags decoded), and no Text2.</summary>
        static bool LaborListed(Form f, params (string Schedule, int Day)[] shifts)
        {
            var grid = (ZendeLiaGrid)Ui.Field(f, "gridLabor");
            return Closed<MultiEdit>() && grid.ZendeLia_BindingSource.DataSource is DataTable dt && dt.Columns.Contains("Day1")
                && shifts.All(s => dt.Rows.Cast<DataRow>().Any(r => r["Text1"] as string == s.Schedule && r["Day" + s.Day].Equals(true)))
                && grid.Columns.Cast<C1.Win.C1TrueDBGrid.C1DataColumn>().Select(c => c.DataField).SequenceEqual(dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        // Pretreatment > Industries, an industry, Labor > New, twice: each shift is entered in the add window's cells and
        // listed with its day columns; both are listed so on reopen.
        [Fact]
        public void IndustryLaborShiftsAreAddedAndListedOnReopen()
        {
            string industry = AddIndustry(Unique("Tanner"));
            Func<string, string, Action<Form>> shift = (name, day) => f =>
            {
                Type(f, ("Text1", name), ("Double1", "2.5"), (day, "1"));
                Press(f, "zendeLiaToolStrip2", "btnOk");
            };
            Action<Form> add = f => Press(f, "navLabor", "zendeLiaBindingNewItem");
            // The window's Load lists the industries and begins a refresh that empties and refills the list and at its end
            // (AfterBusy) puts back the selection it began with: an industry picked before then was read from removed rows or
            // lost. Hooked as the window opens, before that end can come.
            bool ended = false;
            Action opened = () => { ended = false; ((ZendeLiaGrid)Ui.Field(frmIndustry.Instance, "gridIndustry")).ZendeLia_AfterBusy += (s, e) => ended = true; };
            var seen = OnPre(() => OnMain(main => Open(main, "rbtnPreIndustries_ItemClick", opened,
                (f => f is frmIndustry && ended && IndustryListed(f, industry), f => OpenLabor(f, industry)),
                (f => f is frmIndustry && LaborListed(f), add),
                (f => f is MultiEdit, shift("Day", "Day1")),
                (f => f is frmIndustry && LaborListed(f, ("Day", 1)), add),
                (f => f is MultiEdit, shift("Weekend", "Day6")),
                (f => f is frmIndustry && LaborListed(f, ("Day", 1), ("Weekend", 6)), f => f.Close()))
                .Concat(Open(main, "rbtnPreIndustries_ItemClick", opened,
                    (f => f is frmIndustry && ended && IndustryListed(f, industry), f => OpenLabor(f, industry)),
                    (f => f is frmIndustry && LaborListed(f, ("Day", 1), ("Weekend", 6)), f => f.Close()))).ToList()));
            Assert.Equal(new[] { "frmIndustry", "frmIndustry", "MultiEdit", "frmIndustry", "MultiEdit", "frmIndustry", "frmIndustry", "frmIndustry" }, seen);
        }

        // Pretreatment > Industries on a facility named with a semicolon, an industry's Labor page lists its schedule: the page
        // named its facility to FacilitySql after SqlSafe, which doubles ' { } ; for SQL text, so the facility was not found.
        [Fact]
        public void IndustryLaborOfAFacilityNamedWithASemicolonIsListed()
        {
            string plant = Database.Shared.DataDb, fac = Unique("Plant;East");
            Assert.True(Database.OnSta(() => new dataFacility().AddItem(fac)));
            string industry = AddIndustry(Unique("Tanner"), fac);
            using (var sql = new Sql(Database.Server, plant, false))
                Assert.True(sql.Execute("INSERT INTO \"" + dataFacility.FacilityDir(fac, sql) + "_PreInd2\" (Type, IndustryName, Text1, Text2, Double1) VALUES (2, @name, 'Day', '1000000', 2.5)",
                    new SqlParams("@name", industry, SqlDbType.VarChar)));
            bool ended = false;
            Action opened = () => { ended = false; ((ZendeLiaGrid)Ui.Field(frmIndustry.Instance, "gridIndustry")).ZendeLia_AfterBusy += (s, e) => ended = true; };
            var seen = OnPre(() => OnMain(main => Open(main, "rbtnPreIndustries_ItemClick", opened,
                (f => f is frmIndustry && ended && IndustryListed(f, industry), f => OpenLabor(f, industry)),
                (f => f is frmIndustry && LaborListed(f, ("Day", 1)), f => f.Close())), fac));
            Assert.Equal(new[] { "frmIndustry", "frmIndustry" }, seen);
        }

        // Pretreatment > Industries, an industry with two water usage entries: the second entry's amount is changed in the
        // list; both entries stay stored, each with its own use and amount.
        [Fact]
        public void IndustryWaterUsageEditKeepsEveryEntry()
        {
            string industry = AddIndustry(Unique("Dyer"));
            using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
                foreach (var (use, amount) in new[] { ("Rinse", 1.5), ("Cooling", 2.0) })
                    Assert.True(sql.Execute("INSERT INTO \"" + Database.Shared.FacDir + "_PreInd2\" (Type, IndustryName, Text1, Double1) VALUES (4, @name, @use, @amount)",
                        new SqlParams(new ZendeLiaSqlParam("@name", industry), new ZendeLiaSqlParam("@use", use), new ZendeLiaSqlParam("@amount", amount, SqlDbType.Float))));
            Func<Form, ZendeLiaGrid> usage = f => (ZendeLiaGrid)Ui.Field(f, "gridWaterUsage");
            bool ended = false;
            Action opened = () => { ended = false; ((ZendeLiaGrid)Ui.Field(frmIndustry.Instance, "gridIndustry")).ZendeLia_AfterBusy += (s, e) => ended = true; };
            var seen = OnPre(() => OnMain(main => Open(main, "rbtnPreIndustries_ItemClick", opened,
                (f => f is frmIndustry && ended && IndustryListed(f, industry), f => OpenLabor(f, industry, "nodeWaterUsage")),
                (f => f is frmIndustry && ListedIn(usage(f), "Text1", "Rinse") && ListedIn(usage(f), "Text1", "Cooling"),
                    f => ((DataTable)usage(f).ZendeLia_BindingSource.DataSource).Select("Text1 = 'Cooling'")[0]["Double1"] = 3.5),
                (f => f is frmIndustry, f => f.Close()))));
            Assert.Equal(new[] { "frmIndustry", "frmIndustry", "frmIndustry" }, seen);
            string stored = "SELECT COUNT(*) FROM \"" + Database.Shared.FacDir + "_PreInd2\" WHERE Type = 4 AND IndustryName = @name AND Text1 = @use AND Double1 = ";
            Assert.Equal(1, Count(stored + "1.5", ("@name", industry), ("@use", "Rinse")));
            Assert.Equal(1, Count(stored + "3.5", ("@name", industry), ("@use", "Cooling")));
        }
    }
}
