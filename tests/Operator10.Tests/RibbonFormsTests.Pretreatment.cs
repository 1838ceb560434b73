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

        // Pretreatment > Industries > New: an industry is entered in the add window's cells, saved and listed on reopen.
        [Fact]
        public void IndustryIsEnteredInItsWindowAndListedOnReopen()
        {
            string industry = Unique("Plater");   // 16 characters at most
            var seen = OnPre(() => OnMain(main => Open(main, "rbtnPreIndustries_ItemClick",
                (f => f is frmIndustry, f => Press(f, "navIndustry", "zendeLiaBindingNewItem")),
                (f => f is MultiEdit, f =>
                {
                    Type(f, ("FacName", Database.Shared.Facility), ("IndustryName", industry), ("FullName", industry + " Co."));
                    Press(f, "zendeLiaToolStrip2", "btnOk");
                }),
                (f => f is frmIndustry && IndustryListed(f, industry), f => f.Close()))
                .Concat(Open(main, "rbtnPreIndustries_ItemClick", (f => f is frmIndustry && IndustryListed(f, industry), f => f.Close()))).ToList()));
            Assert.Equal(new[] { "frmIndustry", "MultiEdit", "frmIndustry", "frmIndustry" }, seen);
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
