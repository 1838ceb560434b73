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
    }
}
