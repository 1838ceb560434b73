using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class RibbonFormsTests
    {
        /// <summary>Clicks ribbon items of the main window in turn.</summary>
        static void Click(Main main, params string[] items)
        {
            foreach (string item in items)
                ((BarItem)Ui.Field(main, item)).PerformClick();
        }

        /// <summary>The containers of every page of the open dashboard view, as "page: type".</summary>
        static List<string> Containers() => View().TabPages.OfType<ZendeLiaViewPage>()
            .SelectMany(p => p.Panel.Controls.OfType<frmBaseContainer>().Select(c => p.Text + ": " + c.ContainerType)).ToList();

        static ZendeLiaViewManager View() => (ZendeLiaViewManager)Ui.Field(frmDashboard.Instance, "viewManager");

        /// <summary>Closes the dashboard; a view with changes asks to save them, and No drops them.</summary>
        static void CloseDashboard()
        {
            if (View().IsDirty) Ui.Run(() => frmDashboard.Instance.Close(), (f => f.Name == "frmMessageBox", box => box.DialogResult = DialogResult.No));
            else frmDashboard.Instance.Close();
        }

        /// <summary>Types a name into the view name dialog and presses its Save button.</summary>
        static void NameView(Form f, string name) { ((TextBox)Ui.Field(f, "txtViewName")).Text = name; Press(f, "statusBar_Main", "btnOK"); }

        // Dashboard > Chart Container: a new view's page takes a chart container.
        [Fact]
        public void ChartContainerIsAddedToAPage()
        {
            var added = OnMain(main =>
            {
                try { Click(main, "rbtnNewView", "rbtnAddChartContainer"); return Containers(); }
                finally { CloseDashboard(); }
            });
            Assert.Equal(new[] { "Page 1: Chart" }, added);
        }

        // Dashboard > Save on a new view asks its name; Save > Save As... asks another, refuses the one in use, and
        // saves the view again as a new view under the name given. Both are in the database with their pages and containers.
        [Fact]
        public void NewViewIsSavedWithSaveAndAgainUnderAnotherNameWithSaveAs()
        {
            string first = Unique("Clarifiers"), second = Unique("Clarifiers copy"), refused = null;
            OnMain(main =>
            {
                try
                {
                    Click(main, "rbtnNewView", "rbtnAddViewPage", "rbtnAddChartContainer");
                    return Ui.Run(() => Click(main, "rbtnSave"), (f => f is frmViewName, f => NameView(f, first)))
                        .Concat(Ui.Run(() => Click(main, "rbtnCopy_Item"), (f => f is frmViewName, f => NameView(f, first)),
                            (Ui.IsMessage, box => { refused = Ui.MessageText(box); box.Close(); }), (f => f is frmViewName, f => NameView(f, second)))).ToList();
                }
                finally { CloseDashboard(); }
            });
            Assert.Equal("Name Already In Use: A view with the name '" + first + "' already exists.  Please enter a unique name.", refused);
            using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
                foreach (string view in new[] { first, second })
                    Assert.Equal("Page 1: 0, Page 2: 1", string.Join(", ", sql.ReadDataTable("SELECT PageName, (SELECT COUNT(*) FROM Containers c WHERE c.ViewPageID = p.ViewPageID AND c.ContType = 0) AS Charts " +
                        "FROM ViewPages p WHERE ViewID = (SELECT ViewID FROM Views WHERE ViewName = @name) ORDER BY PageOrder", new SqlParams("@name", view, System.Data.SqlDbType.VarChar))
                        .Rows.Cast<System.Data.DataRow>().Select(r => r["PageName"] + ": " + r["Charts"])));
        }

        // Dashboard > Views: a saved view is listed in the menu and opens, with its containers, from its own entry as a
        // user clicks it there (the entries are made as the menu drops down).
        [Fact]
        public void SavedViewOpensFromItsEntryInTheViewsMenu()
        {
            string name = Unique("Digesters");
            var opened = OnMain(main =>
            {
                Click(main, "rbtnNewView", "rbtnAddViewPage", "rbtnAddChartContainer");
                Ui.Run(() => Click(main, "rbtnSave"), (f => f is frmViewName, f => NameView(f, name)));
                CloseDashboard();
                var ribbon = (DevExpress.XtraBars.Ribbon.RibbonControl)Ui.Field(main, "ribbon");
                Ui.Call(ribbon, "SelectPage", Ui.Field(main, "rpageDashboard"));
                var views = ((ToolStrip)Ui.Field(ribbon, "body")).Items.OfType<ToolStripDropDownItem>().Single(i => i.Text == "Views");
                views.ShowDropDown();
                views.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == name).PerformClick();
                try { return frmDashboard.Instance.Text + " " + string.Join(", ", Containers()); }
                finally { CloseDashboard(); }
            });
            Assert.Equal(name + " Page 2: Chart", opened);
        }
    }
}
