using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class DataViewTests
    {
        /// <summary>The print dialog's Print button (btnOK), pressed where the user sees it: drawn in the dialog, on the screen.</summary>
        static readonly (Func<Form, bool>, Action<Form>) PressPrint = (f => f is frmPrintDialog, f =>
        {
            var print = (Button)Ui.Field(f, "btnOK");
            var at = print.RectangleToScreen(print.ClientRectangle);
            Assert.True(f.RectangleToScreen(f.ClientRectangle).Contains(at) && Screen.PrimaryScreen.Bounds.Contains(at), "Print at " + at + ", the dialog at " + f.Bounds);
            print.PerformClick();
        });

        // Print (137's print dialog, OK): the grid's page, its values as the grid shows them, goes to the default printer.
        [Fact]
        public void PrintSendsTheGridsPagesToThePrinter()
        {
            var db = MakeDatabase("dvprint");
            Printer.Printed(() => WithNewView(db, (main, grid) =>
            {
                Enter(grid, 1, 1, "5.5");
                Click(main, "rbtnPrint_ItemClick");
            }, PressPrint, (f => f is frmLogDocument, f => Ui.Click(f, "btnNo_Click"))));
            string text = Printer.Text();
            Assert.Matches(Regex.Escape(First.ToString("d")) + @" +5\.50", text);
        }

        // Print: values stored before the view opens print as the grid shows them (its own cell drawing formats them by
        // the column's decimals, grouped), not as the cells hold them ("2.1", "3010", "6").
        [Fact]
        public void PrintShowsTheStoredValuesAsTheGridFormatsThem()
        {
            var db = MakeDatabase("dvprintformat");
            var shown = new[] { "2.10", "3,010.00", "6.00" };
            Assert.DoesNotContain(false, Database.OnSta(() => new[] { "2.1", "3010", "6" }.Select((v, i) => dataData.UpdateItem(db.FacDir, "Basin", "Flow", First.AddDays(i), new TypedData(v))).ToList()));
            Printer.Printed(() => WithNewView(db, (main, grid) => Click(main, "rbtnPrint_ItemClick"),
                PressPrint, (f => f is frmLogDocument, f => Ui.Click(f, "btnNo_Click"))));
            string text = Printer.Text();
            for (int i = 0; i < shown.Length; i++)
                Assert.Matches(Regex.Escape(First.AddDays(i).ToString("d")) + " +" + Regex.Escape(shown[i]), text);
        }
    }
}
