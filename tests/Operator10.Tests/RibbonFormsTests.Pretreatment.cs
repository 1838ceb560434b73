using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>Pretreatment lists on a pretreatment install (op10.dat's App=PRE, read into userVars.app), and the list titles.</summary>
    public partial class RibbonFormsTests
    {
        /// <summary>Runs a job with the app type a pretreatment install's op10.dat gives; the type is set back after.</summary>
        static T OnPre<T>(Func<T> job)
        {
            ZendeLiaLicense.AssureInitialized();
            string app = userVars.app;
            userVars.app = "PRE";
            try { return job(); }
            finally { userVars.app = app; }
        }

        /// <summary>The cell of a column in the add window (MultiEdit), as shown to the user: null when the window has none.</summary>
        static C1DisplayColumn Cell(Form edit, string column) => ((C1TrueDBGrid)Ui.Field(edit, "grid")).Splits[0].DisplayColumns
            .Cast<C1DisplayColumn>().FirstOrDefault(c => c.Visible && c.DataColumn.DataField == column);

        /// <summary>Types text into a column's cell of the add window, through the grid's editor as the keyboard does.</summary>
        static void Type(Form edit, params (string Column, string Text)[] values)
        {
            var grid = (C1TrueDBGrid)Ui.Field(edit, "grid");
            foreach (var (column, text) in values)
            {
                var cell = Cell(edit, column);
                Assert.True(cell != null, "no cell for " + column);
                grid.Row = 0;
                grid.Col = grid.Splits[0].DisplayColumns.IndexOf(cell);
                grid.EditActive = true;
                Assert.True(grid.EditActive, column + " is locked");
                cell.DataColumn.Text = text;
                grid.EditActive = false;
            }
        }

        /// <summary>The industry list (once its refresh has filled it) holds the industry.</summary>
        static bool IndustryListed(Form f, string name) => ((ZendeLiaGrid)Ui.Field(f, "gridIndustry")).ZendeLia_BindingSource.DataSource is DataTable dt &&
            dt.Rows.Cast<DataRow>().Any(r => r["IndustryName"] as string == name);

        // Pretreatment > Industries > New: an industry is entered in the add window's cells, saved and listed on reopen. Its
        // fourth contact's remark, far below the window's bottom, is reached as a user does: from the first field, Enter moves
        // down field by field and the window scrolls along; the remark is clicked and typed, and stored.
        [Fact]
        public void IndustryIsEnteredInItsWindowAndListedOnReopen()
        {
            string industry = Unique("Plater");   // 16 characters at most
            var seen = OnPre(() => OnMain(main => Open(main, "rbtnPreIndustries_ItemClick",
                (f => f is frmIndustry, f => Press(f, "navIndustry", "zendeLiaBindingNewItem")),
                (f => f is MultiEdit, f =>
                {
                    Type(f, ("FacName", Database.Shared.Facility), ("IndustryName", industry), ("FullName", industry + " Co."));
                    ClickField(f, "FacName");
                    TypeKeys(f, new string('\r', ((C1TrueDBGrid)Ui.Field(f, "grid")).Splits[0].DisplayColumns.IndexOf(Cell(f, "Contact4_Remark"))));
                    ClickField(f, "Contact4_Remark");
                    TypeKeys(f, "Night shift\r");
                    Press(f, "zendeLiaToolStrip2", "btnOk");
                }),
                (f => f is frmIndustry && IndustryListed(f, industry), f => f.Close()))
                .Concat(Open(main, "rbtnPreIndustries_ItemClick", (f => f is frmIndustry && IndustryListed(f, industry), f => f.Close()))).ToList()));
            Assert.Equal(new[] { "frmIndustry", "MultiEdit", "frmIndustry", "frmIndustry" }, seen);
            Assert.Equal(1, Count(dataFacility.FacilitySql("SELECT COUNT(*) FROM \"{0}PreIndustry\" WHERE IndustryName = @name AND Contact4_Remark = @remark", Database.Shared.Facility, null),
                ("@name", industry), ("@remark", "Night shift")));
        }

        /// <summary>A pretreatment sampling point (or a location of the type), a parameter and their L:P, entered through the data classes as their grids enter them.</summary>
        static (string Point, string Par) PreLP(dataLocation.LocType type = dataLocation.LocType.PreSampPoint) => Database.OnSta(() =>
        {
            string point = AddLocation(Unique("Outfall"), type), par = AddParameter(Unique("Zn"), "mg/L");
            var lp = new dataLP(Database.Shared.Facility);
            DataRow row = lp.GetSchemaPatched().NewRow();
            lp.grid_ZendeLia_VerifyDataRow(lp, new RowEventArgs(row, false, true, false, false));
            row["FacDir"] = Database.Shared.FacDir;
            row["FacName"] = Database.Shared.Facility;
            row["LocType"] = type;
            row["LocName"] = point;
            row["ParName"] = par;
            row["Units"] = "mg/L";
            Assert.True(lp.AddItem(Database.Shared.Facility, row));
            return (point, par);
        });

        /// <summary>No window of the type is open: a list closed while its add window is still being disposed stays open.</summary>
        static bool Closed<T>() where T : Form => !Application.OpenForms.OfType<T>().Any();

        /// <summary>The limit list (once its refresh has filled it) holds the point's limit with the value.</summary>
        static bool LimitListed(Form f, string point, double limit) => Grid(f).ZendeLia_BindingSource.DataSource is DataTable dt &&
            dt.Rows.Cast<DataRow>().Any(r => r["LocName"] as string == point && r["Limit"] is double v && v == limit);

        // Pretreatment > Limits > New: a limit is entered in the add window's cells (its date typed), saved and listed on reopen;
        // then its Limit is edited through the list's edit window, and the new value is listed on reopen.
        [Fact]
        public void LimitIsEnteredInItsWindowListedAndEdited()
        {
            var seen = OnPre(() =>
            {
                var (point, par) = PreLP();
                return OnMain(main => Open(main, "rbtnPreLimits_ItemClick",
                    (f => f is frmPickList, New),
                    (f => f is MultiEdit, f =>
                    {
                        Type(f, ("EffectiveDate", "1/15/2026"), ("FacName", Database.Shared.Facility), ("LocName", point), ("ParName", par), ("Limit", "1.2"));
                        Press(f, "zendeLiaToolStrip2", "btnOk");
                    }),
                    (f => f is frmPickList && Closed<MultiEdit>() && LimitListed(f, point, 1.2), f => f.Close()))
                    .Concat(Open(main, "rbtnPreLimits_ItemClick",
                        (f => f is frmPickList && LimitListed(f, point, 1.2), f =>
                        {
                            Grid(f).Select(Grid(f).ZendeLia_BindingSource.List.Cast<DataRowView>().ToList().FindIndex(r => r["LocName"] as string == point));
                            Press(f, "zendeLiaBindingNavigator1", "zendeLiaBindingEditItem");
                        }),
                        (f => f is MultiEdit, f => { Type(f, ("Limit", "2.5")); Press(f, "zendeLiaToolStrip2", "btnOk"); }),
                        (Ui.IsMessage, box => ((ToolStripButton)((ToolStrip)box.Controls.Find("ts_top", true)[0]).Items["btnYes"]).DefaultClick()),
                        (f => f is frmPickList && Closed<MultiEdit>(), f => f.Close())))
                    .Concat(Open(main, "rbtnPreLimits_ItemClick", (f => f is frmPickList && LimitListed(f, point, 2.5), f => f.Close()))).ToList());
            });
            Assert.Equal(8, seen.Count);
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
        }

        // Setup > Locations, Parameters, Alpha codes: each list window carries the plain name of its list.
        [Fact]
        public void ListWindowsCarryThePlainNamesOfTheirLists()
        {
            var titles = OnMain(main => new[] { "rbtnLocations_ItemClick", "rbtnParameters_ItemClick", "rbtnAlphaCodes_ItemClick" }
                .Select(handler => { string title = null; Open(main, handler, (f => f is frmPickList, f => { title = f.Text; f.Close(); })); return title; }).ToList());
            Assert.Equal(new[] { "Locations", "Parameters", "Alpha Codes" }, titles);
        }
    }
}
