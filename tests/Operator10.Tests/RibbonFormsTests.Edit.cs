using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>The add and edit windows of the data classes (frmDataItemAdd) as the lists open them, and their titles.</summary>
    public partial class RibbonFormsTests
    {
        /// <summary>The row of the list in the form's grid field (once its refresh has filled it) whose column holds the text.</summary>
        static DataRow Row(Form f, string grid, string column, string text) => ((ZendeLiaGrid)Ui.Field(f, grid)).ZendeLia_BindingSource.DataSource is DataTable dt
            ? dt.Rows.Cast<DataRow>().FirstOrDefault(r => r[column] as string == text) : null;

        // Setup > L:P > Edit: the decimals of a location's parameter are changed in the edit window and listed on reopen.
        [Fact]
        public void LocationParameterDecimalsAreEditedAndListedOnReopen()
        {
            string loc = PreLP(dataLocation.LocType.Location).Point;
            object decimals = null;
            Func<Form, ZendeLiaGrid> grid = f => (ZendeLiaGrid)Ui.Field(f, "gridLP");
            // The refresh the window's Load begins puts back at its end (AfterBusy) the selection it began with: a row selected
            // once listed, before that end, was lost. Hooked as the window opens, before that end can come.
            bool ended = false;
            var seen = OnMain(main => Open(main, "rbtnLP_ItemClick", () => grid(frmLP.Instance).ZendeLia_AfterBusy += (s, e) => ended = true,
                (f => f is frmLP && ended && Row(f, "gridLP", "LocName", loc) != null,
                    f => grid(f).Select(grid(f).ZendeLia_BindingSource.List.Cast<DataRowView>().ToList().FindIndex(r => r["LocName"] as string == loc))),
                (f => f is frmLP && grid(f).ZendeLia_SelectedRows.Cast<DataRowView>().Any(r => r["LocName"] as string == loc) && ((ToolStrip)Ui.Field(f, "navLP")).Items["zendeLiaBindingEditItem"].Enabled,
                    f => Press(f, "navLP", "zendeLiaBindingEditItem")),
                (f => f is frmLPEdit, f => AddItem(f, ("ParDecimal", "3"))),
                (f => f is frmLP && Closed<frmLPEdit>(), f => f.Close()))
                .Concat(Open(main, "rbtnLP_ItemClick", (f => f is frmLP && Row(f, "gridLP", "LocName", loc) != null, f => { decimals = Row(f, "gridLP", "LocName", loc)["ParDecimal"]; f.Close(); }))).ToList());
            Assert.Equal(new[] { "frmLP", "frmLP", "frmLPEdit", "frmLP", "frmLP" }, seen);
            Assert.Equal(3, decimals);
        }

        // Biosolids > Site limits > New: a limit's agency, calculation and limit type are picked by the names the list shows;
        // the limit is saved and listed with them.
        [Fact]
        public void SiteLimitIsAddedWithTheNamesTheListShows()
        {
            var (site, par) = PreLP(dataLocation.LocType.BioSite);
            DataRow listed = null;
            var seen = OnMain(main => Open(main, "rbtnSiteLimits_ItemClick",
                (f => f is frmSiteLimits, f => Press(f, "navSiteLimits", "zendeLiaBindingNewItem")),
                (f => f is frmSiteLimitAdd, f => AddItem(f, ("FacName", Database.Shared.Facility), ("LocName", site), ("ParName", par),
                    ("Agency", "State"), ("CalcType", "Year Sum"), ("LimitType", "Upper"), ("Limit", "40"))),
                (f => f is frmSiteLimits && Row(f, "grid", "LocName", site) != null, f => { listed = Row(f, "grid", "LocName", site); f.Close(); })));
            Assert.Equal(new[] { "frmSiteLimits", "frmSiteLimitAdd", "frmSiteLimits" }, seen);
            Assert.Equal(new object[] { (int)dataSiteLimit.SiteLimitAgency.State, (int)dataSiteLimit.SiteLimitCalcType.YearSum, (int)dataSiteLimit.SiteLimitType.Upper, 40.0 },
                new[] { listed["Agency"], listed["CalcType"], listed["LimitType"], listed["Limit"] });
        }

        // Biosolids > Biosolids: the window and its add window carry the plain name of the list.
        [Fact]
        public void BiosolidsWindowsCarryThePlainNameOfTheirList()
        {
            string list = null, add = null;
            var seen = Ribbon("rbtnBiosolids_ItemClick",
                (f => f is frmBioSolids, f => { list = f.Text; Press(f, "bindingNavigator", "zendeLiaBindingNewItem"); }),
                (f => f is frmLocationAdd, f => { add = f.Text; f.Close(); }),
                (f => f is frmBioSolids && Closed<frmLocationAdd>(), f => f.Close()));
            Assert.Equal(new[] { "frmBioSolids", "frmLocationAdd", "frmBioSolids" }, seen);
            Assert.Equal(new[] { "BioSolids", "Add BioSolids" }, new[] { list, add });
        }
    }
}
