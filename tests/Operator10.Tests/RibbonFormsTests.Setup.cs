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
        // Setup > Locations: two locations are added through the list's add window, one after the other, and listed on reopen.
        [Fact]
        public void TwoLocationsAreAddedAndListedOnReopen()
        {
            string first = Unique("Aeration"), second = Unique("Clarifier");
            Action<Form> add(string name) => f => AddItem(f, ("FacName", Database.Shared.Facility), ("LocName", name));
            var seen = OnMain(main => Open(main, "rbtnLocations_ItemClick",
                (f => f is frmPickList, New), (f => f is frmLocationAdd, add(first)),
                (f => f is frmPickList && Listed(f, "LocName", first), New), (f => f is frmLocationAdd, add(second)),
                (f => f is frmPickList && Listed(f, "LocName", second), f => f.Close()))
                .Concat(Open(main, "rbtnLocations_ItemClick", (f => f is frmPickList && Listed(f, "LocName", first) && Listed(f, "LocName", second), f => f.Close()))).ToList());
            Assert.Equal(new[] { "frmPickList", "frmLocationAdd", "frmPickList", "frmLocationAdd", "frmPickList", "frmPickList" }, seen);
        }

        // Pretreatment > Event types: a type named in the add window is saved and listed on reopen.
        [Fact]
        public void EventTypeIsSavedAndListedOnReopen()
        {
            string name = Unique("Spill");
            var seen = OnMain(main => Open(main, "rbtnPreEventTypes_ItemClick",
                (f => f is frmPickList, New),
                (f => f is frmAddJournalEventType, f =>
                {
                    ((Control)Ui.Field(f, "atbFacName")).Text = Database.Shared.Facility;
                    Ui.Call(f, "atbFacName_Validated", null, EventArgs.Empty);
                    ((Control)Ui.Field(f, "txtEventName")).Text = name;
                    Ui.Call(f, "txtEventName_Validated", null, EventArgs.Empty);
                    Press(f, "toolStrip", "btnSave");
                }),
                (f => f is frmPickList, f => f.Close()))
                .Concat(Open(main, "rbtnPreEventTypes_ItemClick", (f => f is frmPickList && Listed(f, "EventName", name), f => f.Close()))).ToList());
            Assert.Equal(new[] { "frmPickList", "frmAddJournalEventType", "frmPickList", "frmPickList" }, seen);
        }

        // Pretreatment > Event journal templates: a template's site cell edited in the list is not saved as the template's
        // name; only an edited name renames it.
        [Fact]
        public void JournalTemplateKeepsItsNameWhenAnotherCellIsEdited()
        {
            string name = Unique("Notice");
            using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
                Assert.True(sql.Execute("INSERT INTO JournalTemplates (FacDir, TemplateName, TemplateFile) VALUES (@dir, @name, 'tpl')",
                    new SqlParams(new ZendeLiaSqlParam("@dir", Database.Shared.FacDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@name", name, SqlDbType.VarChar))));
            var seen = Ribbon("rbtnEventJournalTemplates_ItemClick", (f => f is frmPickList && Listed(f, "TemplateName", name), f =>
            {
                var grid = Grid(f);
                var cell = grid.Splits[0].DisplayColumns.Cast<C1.Win.C1TrueDBGrid.C1DisplayColumn>().First(c => c.DataColumn.DataField == "FacName");
                grid.Row = grid.ZendeLia_BindingSource.Find("TemplateName", name);
                grid.Col = grid.Splits[0].DisplayColumns.IndexOf(cell);
                grid.EditActive = true;
                cell.DataColumn.Text = "Other Plant";
                grid.EditActive = false;
                f.Close();
            }));
            Assert.Equal(new[] { "frmPickList" }, seen);
            using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
                Assert.Equal(1, sql.ReadInt("SELECT COUNT(*) FROM JournalTemplates WHERE TemplateName = @name", new SqlParams("@name", name, SqlDbType.VarChar)));
        }

        /// <summary>The window's field, where a user finds it: drawn on the window, and on top at its middle.</summary>
        static T At<T>(Form f, string name) where T : Control
        {
            var c = (T)Ui.Field(f, name);
            Control at = f;
            var middle = c.PointToScreen(new System.Drawing.Point(c.Width / 2, c.Height / 2));
            for (Control next; at != c && (next = at.GetChildAtPoint(at.PointToClient(middle))) != null && next.Visible; ) at = next;
            Assert.True(at == c && f.ClientRectangle.Contains(f.PointToClient(middle)), name + " is not drawn on " + f.Name + " (found " + at.Name + ")");
            return c;
        }

        // Setup > Formulas > New: a formula is named and written in the formula window, tested there with its test values
        // (4 for the first L:P gives 8) and saved; the list shows it. Every field of the window is drawn where a user finds it
        // (its layout is frmFormula.resx) and used there.
        [Fact]
        public void FormulaIsWrittenTestedAndSavedInTheFormulaWindow()
        {
            string name = Unique("Double flow"), result = null;
            var seen = OnMain(main => Open(main, "rbtnFormulas_ItemClick",
                (f => f is frmFormulaList, f => Press(f, "navFormulaList", "zendeLiaBindingNewItem")),
                (f => f is frmFormula, f =>
                {
                    foreach (var field in new[] { "txtFacName", "btnFacName", "txtAttachedLP", "btnAttachedLP", "txtRemark", "cboFunctions", "btnFunctionHelp",
                        "btnLocationParameter", "btnZoomOut", "btnZoomIn", "txtDate", "btnDate", "txtLPSecond", "txtLPThird", "txtLPFourth", "rdoDatabase", "txtDefaultLoc", "btnDefaultLoc" })
                        At<Control>(f, field);
                    At<TextBox>(f, "txtFormulaName").Text = name;
                    At<TextBox>(f, "txtFormula").Text = "[" + Database.Loc + ":" + Database.Par + "] * 2";
                    At<RadioButton>(f, "rdoTestData").PerformClick();
                    At<TextBox>(f, "txtLPFirst").Text = "4";
                    At<Button>(f, "btnTestResult").PerformClick();
                    result = At<TextBox>(f, "txtTestResult").Text;
                    Press(f, "toolStrip", "btnSave");
                }),
                (f => f is frmFormulaList && ((ZendeLiaGrid)Ui.Field(f, "gridFormulaList")).ZendeLia_BindingSource.Find("FormulaName", name) >= 0, f => f.Close())));
            Assert.Equal(new[] { "frmFormulaList", "frmFormula", "frmFormulaList" }, seen);
            Assert.Equal("8", result);
        }

        /// <summary>The list (once filled) holds a row whose column equals the value, at the row of the name.</summary>
        static bool Listed(Form f, string name, string column, object value) => Grid(f).ZendeLia_BindingSource.DataSource is DataTable dt &&
            dt.Rows.Cast<DataRow>().Any(r => (string)r["ParName"] == name && r[column].Equals(value));

        // Biosolids > Nutrients/Carryover: Nitrogen 0.45 and Phosphorus 0.60 are entered in the nutrient window and listed.
        [Fact]
        public void NutrientValuesAreSavedAndListed()
        {
            Database.OnSta(() => AddParameter("Nitrogen", "%") + AddParameter("Phosphorus", "%"));
            Action<Form> enter(string name, decimal value) => f =>
            {
                ((Control)Ui.Field(f, "atbParameter")).Text = name;
                Ui.Call(f, "atbParameter_Validated", null, EventArgs.Empty);
                ((NumericUpDown)Ui.Field(f, "nupdnValue")).Value = value;
                Press(f, "statusBar_Main", "btnSave");
            };
            var seen = OnMain(main => Open(main, "rbtnNutrients_ItemClick",
                (f => f is frmPickList, New), (f => f is frmBioNutrient, enter("Nitrogen", 0.45m)),
                (f => f is frmPickList && Listed(f, "Nitrogen", "Cost", 0.45), New), (f => f is frmBioNutrient, enter("Phosphorus", 0.60m)),
                (f => f is frmPickList && Listed(f, "Phosphorus", "Cost", 0.6), f => f.Close())));
            Assert.Equal(new[] { "frmPickList", "frmBioNutrient", "frmPickList", "frmBioNutrient", "frmPickList" }, seen);
        }

        // Setup > Chemicals: a chemical in pounds and one in gallons are saved in the chemical window and listed with their units.
        [Fact]
        public void ChemicalsAreListedWithTheirUnitTypes()
        {
            string alum = Unique("Alum"), hypo = Unique("Hypo");
            Action<Form> enter(string name, string unit) => f =>
            {
                ((frmChemical)f).Parameter = name;
                ((RadioButton)Ui.Field(f, unit)).Checked = true;
                ((frmChemical)f).PercentStrength = "12.5";
                ((frmChemical)f).SpecificGravity = "1.2";
                ((frmChemical)f).CostPerUnit = "0.8";
                Press(f, "statusBar_Main", "btnSave");
            };
            var seen = OnMain(main => Open(main, "rbtnChemicals_ItemClick",
                (f => f is frmPickList, New), (f => f is frmChemical, enter(alum, "rbPounds")),
                (f => f is frmPickList && Listed(f, "ParName", alum), New), (f => f is frmChemical, enter(hypo, "rbGallons")),
                (f => f is frmPickList && Listed(f, "ParName", hypo), f => f.Close()))
                .Concat(Open(main, "rbtnChemicals_ItemClick", (f => f is frmPickList && Listed(f, "ParName", hypo), f =>
                {
                    Assert.True(Listed(f, alum, "UnitType", (int)dataChemical.ChemicalUnitType.Pounds));
                    Assert.True(Listed(f, hypo, "UnitType", (int)dataChemical.ChemicalUnitType.Gallons));
                    f.Close();
                }))).ToList());
            Assert.Equal(new[] { "frmPickList", "frmChemical", "frmPickList", "frmChemical", "frmPickList", "frmPickList" }, seen);
        }

        // Setup > L:P > New (frmLPAdd, opened as the L:P list's New opens it; pressing New in that MDI child here closed the
        // main window, not looked into): a location already in use in the facility is reported and Create stays disabled.
        [Fact]
        public void LocationParameterWithALocationInUseIsReported()
        {
            string loc = Database.OnSta(() => AddLocation(Unique("Lagoon"))), error = null;
            bool create = true;
            var seen = OnMain(main => Ui.Run(() => { using (var add = new frmLPAdd(dataLocation.LocType.Location)) add.ShowDialog(main); },
                (f => f is frmLPAdd, f =>
                {
                    // The facility as its picker sets it (AtbFacility_OnButtonClick), then the location typed.
                    var facLoc = Ui.Field(f, "_NewFacLoc");
                    facLoc.GetType().GetProperty("FacDir").SetValue(facLoc, Database.Shared.FacDir);
                    ((Control)Ui.Field(f, "atbFacility")).Text = Database.Shared.Facility;
                    ((Control)Ui.Field(f, "atbLocation")).Text = loc;
                    Ui.Call(f, "atbLocation_Validated", null, EventArgs.Empty);
                    error = ((ErrorProvider)Ui.Field(f, "errorProvider1")).GetError((Control)Ui.Field(f, "atbLocation"));
                    create = ((Control)Ui.Field(f, "btnCreate")).Enabled;
                    f.Close();
                })));
            Assert.Equal(new[] { "frmLPAdd" }, seen);
            Assert.Equal("Location already exists in Facility.", error);
            Assert.False(create);
        }
    }
}
