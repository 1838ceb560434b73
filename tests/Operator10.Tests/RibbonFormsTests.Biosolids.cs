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
        /// <summary>Picks the row of a pick list (once its refresh has listed it) whose column holds the text, and presses OK.</summary>
        static void PickRow(Form f, string column, string text)
        {
            var grid = ((frmPickList)f).c1TrueDBGrid1;
            int Row() => grid.Visible && grid.ZendeLia_BindingSource?.List is System.Collections.IList list ? list.Cast<DataRowView>().ToList().FindIndex(r => r[column] as string == text) : -1;
            for (int i = 0; i < 100 && Row() < 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            grid.SelectMultiple(new[] { Row() });
            ((frmPickList)f).OK_Click(f, EventArgs.Empty);
        }

        /// <summary>
        /// The bio parameter list (once its refresh has filled it) holds the biosolid with the parameter, and the selected row's
        /// details show its type (the selection handler has read it).
        /// </summary>
        static bool BioListed(Form f, string solid, string par) => ((ZendeLiaGrid)Ui.Field(f, "grid")).ZendeLia_BindingSource.DataSource is DataTable dt &&
            dt.Rows.Cast<DataRow>().Any(r => r["LocName"] as string == solid && r["ParName"] as string == par) && ((Control)Ui.Field(f, "txtBioSolidType")).Text == "Cake";

        /// <summary>
        /// The steps of one add in the L:P add window a list's New opens: the facility from its picker, the location typed,
        /// a parameter from its picker, then Create ("Success") and the window closed.
        /// </summary>
        static (Func<Form, bool>, Action<Form>)[] AddLP(string location, string par, Action<Form> created = null) => new (Func<Form, bool>, Action<Form>)[]
        {
            (f => f is frmLPAdd, f => Ui.Call(f, "AtbFacility_OnButtonClick", null, EventArgs.Empty)),
            (f => f is frmPickList, f => PickRow(f, "FacName", Database.Shared.Facility)),
            (f => f is frmLPAdd && ((Control)Ui.Field(f, "atbFacility")).Text != "", f =>
            {
                ((Control)Ui.Field(f, "atbLocation")).Text = location;
                Ui.Call(f, "btnAddParameter_Click", null, EventArgs.Empty);
            }),
            (f => f is frmPickList, f => PickRow(f, "ParName", par)),
            (f => f is frmLPAdd && ((System.Collections.IList)Ui.Field(f, "_Parameters")).Count == 1, f =>
            {
                ((Button)Ui.Field(f, "btnCreate")).PerformClick();
                Assert.Equal("Success", ((Control)Ui.Field(f, "notePanel")).Text);
                created?.Invoke(f);
                f.Close();
            }),
        };

        // Biosolids > Bio parameters > New, twice: a biosolid with a parameter is created in the L:P add window each time;
        // the list stays open, lists both, and lists them on reopen.
        [Fact]
        public void BioParametersAreAddedAndListedOnReopen()
        {
            string par = Database.OnSta(() => AddParameter(Unique("TS"), "%")), first = Unique("Cake"), second = Unique("Cake");
            Action<Form> add = f => Press(f, "bindingNavigator", "zendeLiaBindingNewItem");
            var seen = OnMain(main => Open(main, "rbtnBioPar_ItemClick",
                new (Func<Form, bool>, Action<Form>)[] { (f => f is frmBioSolidsPar, add) }
                .Concat(AddLP(first, par))
                .Append((f => f is frmBioSolidsPar && Closed<frmLPAdd>() && BioListed(f, first, par), add))
                .Concat(AddLP(second, par))
                .Append((f => f is frmBioSolidsPar && Closed<frmLPAdd>() && BioListed(f, first, par) && BioListed(f, second, par), f => f.Close())).ToArray())
                .Concat(Open(main, "rbtnBioPar_ItemClick", (f => f is frmBioSolidsPar && BioListed(f, first, par) && BioListed(f, second, par), f => f.Close()))).ToList());
            Assert.Equal(new[] { "frmBioSolidsPar", "frmLPAdd", "frmPickList", "frmLPAdd", "frmPickList", "frmLPAdd", "frmBioSolidsPar",
                "frmLPAdd", "frmPickList", "frmLPAdd", "frmPickList", "frmLPAdd", "frmBioSolidsPar", "frmBioSolidsPar" }, seen);
        }
    }
}
