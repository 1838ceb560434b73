using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Operator10.Tests
{
    public partial class ChartsTests
    {
        // Print: the chart's picture, landscape, goes to the default printer (README's CUPS queue).
        [Fact]
        public void PrintSendsTheChartToThePrinter()
        {
            Size size = Size.Empty;
            string printed = null;
            WithMain(main =>
            {
                size = NewChart(main, 1, "FLOW").Chart.Size;
                printed = Printer.Printed(() => Ui.Call(main, "rbtnPrint_ItemClick", main, null));
            });
            Assert.Contains($"/Width {size.Width}\n  /Height {size.Height}", printed);
            Assert.Matches(@"%%PageBoundingBox: \d+ \d+ 7\d\d 5\d\d", printed);
        }

        // Preview: the landscape page the chart prints on, whole: wider than high, the legend at its right.
        [Fact]
        public void PreviewShowsTheChartsWholeLandscapePage()
        {
            Bitmap page = null;
            WithMain(main =>
            {
                NewChart(main, 1, "FLOW").Chart.Dirty = false;
                Ui.Run(() => Ui.Call(main, "rbtnPreview_ItemClick", main, null),
                    (Ui.IsMessage, f => f.DialogResult = DialogResult.No),
                    (f => f.Text == "Print Preview", f => { page = PreviewPage(f); f.Close(); }));
            });
            Assert.True(page.Width > page.Height, page.Size.ToString());
            // The legend's marker: the only coloured pixels in the page's right sixth (axes, grid and text are grey or black).
            Assert.Contains(Enumerable.Range(page.Width * 5 / 6, page.Width / 6).SelectMany(x => Enumerable.Range(0, page.Height).Select(y => page.GetPixel(x, y))),
                c => Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 50);
        }

        /// <summary>The page the print preview window (PrintPreviewRibbonFormEx) drew, once it has drawn it.</summary>
        static Bitmap PreviewPage(Form preview)
        {
            var control = preview.Controls.OfType<PrintPreviewControl>().Single();
            for (int i = 0; i < 100 && Ui.Field(control, "page_infos") == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            var pages = (System.Drawing.Printing.PreviewPageInfo[])Ui.Field(control, "page_infos");
            Assert.NotNull(pages);
            return new Bitmap(pages.Single().Image);
        }
    }
}
