using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class DataViewTests
    {
        // Print (137's print dialog, OK): the grid's page, its values as the grid shows them, goes to the default printer.
        [Fact]
        public void PrintSendsTheGridsPagesToThePrinter()
        {
            var db = MakeDatabase("dvprint");
            Printer.Printed(() => WithNewView(db, (main, grid) =>
            {
                Enter(grid, 1, 1, "5.5");
                Click(main, "rbtnPrint_ItemClick");
            }, (f => f is frmPrintDialog, f => Ui.Click(f, "btnOK_Click")), (f => f is frmLogDocument, f => Ui.Click(f, "btnNo_Click"))));
            string text = Printer.Text();
            Assert.Matches(@"12/01/2026 +5\.50", text);
        }
    }
}
