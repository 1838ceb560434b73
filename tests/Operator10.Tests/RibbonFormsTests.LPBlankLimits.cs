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
        /// <summary>The index of the location's row in the L:P list (once its refresh has filled it), or -1.</summary>
        static int LPRow(Form f, string location) => ((ZendeLiaGrid)Ui.Field(f, "gridLP")).ZendeLia_BindingSource.List is System.Collections.IList list
            ? list.Cast<DataRowView>().ToList().FindIndex(r => r["LocName"] as string == location) : -1;

        // Setup > L:P > New: an L:P is made in the add window with no limits (stored as the blank marker). Picked in the list,
        // its limit boxes are empty, and no row of the list shows the marker as a limit.
        [Fact]
        public void BlankLimitsShowEmptyInTheLPList()
        {
            string par = Database.OnSta(() => AddParameter(Unique("DO"), "mg/L")), location = Unique("Basin"), lower = null, upper = null;
            object[] limits = null;
            var seen = OnMain(main => Open(main, "rbtnLP_ItemClick",
                new (Func<Form, bool>, Action<Form>)[] { (f => f is frmLP, f => Press(f, "navLP", "zendeLiaBindingNewItem")) }
                .Concat(AddLP(location, par))
                .Append((f => f is frmLP && Closed<frmLPAdd>() && LPRow(f, location) >= 0, f => ((ZendeLiaGrid)Ui.Field(f, "gridLP")).Select(LPRow(f, location))))
                .Append((f => f is frmLP && ((Control)Ui.Field(f, "txtLocation")).Text == location, f =>
                {
                    lower = ((Control)Ui.Field(f, "txtLowerLimit")).Text;
                    upper = ((Control)Ui.Field(f, "txtUpperLimit")).Text;
                    limits = ((ZendeLiaGrid)Ui.Field(f, "gridLP")).ZendeLia_BindingSource.List.Cast<DataRowView>().SelectMany(r => new[] { r["LowerLimit"], r["UpperLimit"] }).ToArray();
                    f.Close();
                })).ToArray()));
            Assert.Equal(new[] { "frmLP", "frmLPAdd", "frmPickList", "frmLPAdd", "frmPickList", "frmLPAdd", "frmLP", "frmLP" }, seen);
            Assert.Equal("", lower);
            Assert.Equal("", upper);
            Assert.DoesNotContain(TypedData.Blank.Value, limits);
        }
    }
}
