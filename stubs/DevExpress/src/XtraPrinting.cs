// Stand-in for DevExpress XtraPrinting (PrintingSystem, PrintableComponentLink, page header/footer, export options,
// the print preview form): a small working replacement on System.Drawing.Printing; only the members this project
// calls. A link prints or previews its component's picture (a chart draws itself) with the page header and footer.
// Exports write real files: PDF (the picture as a JPEG page), PNG-based HTML, MHT and RTF (picture plus the chart's
// points as a table); XLS/XLSX are a plain stand-in that writes the chart's points as tab-separated text.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace DevExpress.XtraPrinting
{
    public enum BrickAlignment { None, Near, Center, Far }
    public enum TextExportMode { Value, Text }
    public enum PdfACompatibility { None, PdfA1b, PdfA2b, PdfA3b }
    public enum PdfJpegImageQuality { Lowest, Low, Medium, High, Highest }
    public enum RtfExportMode { SingleFile, SingleFilePageByPage }
    public enum WorkbookColorPaletteCompliance { ReducePaletteForExactColors, AdjustColorsToDefaultPalette }

    public class PageArea
    {
        public StringCollection Content { get; } = new StringCollection();
        public Font Font { get; set; } = new Font("Tahoma", 10f);
        public BrickAlignment LineAlignment { get; set; } = BrickAlignment.Near;
    }
    public class PageHeaderArea : PageArea { }
    public class PageFooterArea : PageArea { }

    public class PageHeaderFooter
    {
        public PageHeaderArea Header { get; } = new PageHeaderArea();
        public PageFooterArea Footer { get; } = new PageFooterArea();
    }

    public class Document
    {
        public float ScaleFactor { get; set; } = 1f;
        public int AutoFitToPagesWidth { get; set; }
    }

    public class XtraPageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
    }

    public class PdfDocumentOptions { public string Application { get; set; } public string Title { get; set; } }
    public class XlDocumentOptions { public string Application { get; set; } public string Title { get; set; } }

    public class ExportOptionsBase { }
    public class PdfExportOptions : ExportOptionsBase
    {
        public bool Compressed { get; set; }
        public bool ConvertImagesToJpeg { get; set; }
        public PdfJpegImageQuality ImageQuality { get; set; } = PdfJpegImageQuality.Highest;
        public PdfACompatibility PdfACompatibility { get; set; }
        public bool ShowPrintDialogOnOpen { get; set; }
        public PdfDocumentOptions DocumentOptions { get; } = new PdfDocumentOptions();
    }
    public class XlsExportOptionsBase : ExportOptionsBase
    {
        public TextExportMode TextExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public bool ExportHyperlinks { get; set; }
        public bool FitToPrintedPageWidth { get; set; }
        public XlDocumentOptions DocumentOptions { get; } = new XlDocumentOptions();
    }
    public class XlsExportOptions : XlsExportOptionsBase
    {
        public bool Suppress256ColumnsWarning { get; set; }
        public bool Suppress65536RowsWarning { get; set; }
        public WorkbookColorPaletteCompliance WorkbookColorPaletteCompliance { get; set; }
    }
    public class XlsxExportOptions : XlsExportOptionsBase { }
    public class HtmlExportOptions : ExportOptionsBase
    {
        public string CharacterSet { get; set; } = "utf-8";
        public string Title { get; set; } = "";
        public bool RemoveSecondarySymbols { get; set; }
    }
    public class MhtExportOptions : HtmlExportOptions { }
    public class RtfExportOptions : ExportOptionsBase
    {
        public bool EmptyFirstPageHeaderFooter { get; set; }
        public RtfExportMode ExportMode { get; set; }
        public bool ExportPageBreaks { get; set; }
        public bool ExportWatermarks { get; set; }
    }

    /// <summary>Prints, previews and exports the document its link created.</summary>
    public class PrintingSystemBase : Component
    {
        public Document Document { get; } = new Document();
        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();
        internal LinkBase Link { get; set; }

        LinkBase RequireLink() { if (Link == null) throw new InvalidOperationException("No document has been created."); return Link; }

        public void ExportToPdf(string path) { ExportToPdf(path, new PdfExportOptions()); }
        public void ExportToPdf(string path, PdfExportOptions options)
        {
            LinkBase link = RequireLink();
            using (Bitmap bmp = link.RenderImage()) Pdf.Write(path, bmp, link, options.DocumentOptions.Title, options.DocumentOptions.Application);
        }

        public void ExportToXls(string path, XlsExportOptions options) { File.WriteAllText(path, RequireLink().DataText("\t"), Encoding.UTF8); }
        public void ExportToXlsx(string path, XlsxExportOptions options) { File.WriteAllText(path, RequireLink().DataText("\t"), Encoding.UTF8); }

        public void ExportToHtml(string path, HtmlExportOptions options) { File.WriteAllText(path, Html(options.Title, "data:image/png;base64," + Convert.ToBase64String(RequireLink().RenderPng())), Encoding.UTF8); }

        public void ExportToMht(string path, MhtExportOptions options)
        {
            const string boundary = "----=_NextPart_000_0000";
            StringBuilder sb = new StringBuilder();
            sb.Append("MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"" + boundary + "\"; type=\"text/html\"\r\n\r\n");
            sb.Append("--" + boundary + "\r\nContent-Type: text/html; charset=\"utf-8\"\r\nContent-Location: file:///document.htm\r\n\r\n");
            sb.Append(Html(options.Title, "document.png") + "\r\n");
            sb.Append("--" + boundary + "\r\nContent-Type: image/png\r\nContent-Transfer-Encoding: base64\r\nContent-Location: file:///document.png\r\n\r\n");
            sb.Append(Convert.ToBase64String(RequireLink().RenderPng(), Base64FormattingOptions.InsertLineBreaks) + "\r\n--" + boundary + "--\r\n");
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        public void ExportToRtf(string path, RtfExportOptions options)
        {
            LinkBase link = RequireLink();
            StringBuilder sb = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20 ");
            using (Bitmap bmp = link.RenderImage())
            {
                sb.AppendFormat("{{\\pict\\pngblip\\picw{0}\\pich{1}\\picwgoal{2}\\pichgoal{3} ", bmp.Width, bmp.Height, bmp.Width * 15, bmp.Height * 15);
                foreach (byte b in link.RenderPng()) sb.Append(b.ToString("x2"));
                sb.Append("}\\par ");
            }
            foreach (string line in link.DataText("\t").Split('\n').Where(l => l.Length > 0))
                sb.Append(line.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}").Replace("\t", "\\tab ")).Append("\\par ");
            File.WriteAllText(path, sb.Append('}').ToString(), Encoding.ASCII);
        }

        string Html(string title, string imageSource)
        {
            StringBuilder sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + System.Net.WebUtility.HtmlEncode(title ?? "") + "</title></head><body>\n");
            sb.Append("<img src=\"" + imageSource + "\">\n<table border=\"1\">\n");
            foreach (string line in RequireLink().DataText("\t").Split('\n').Where(l => l.Length > 0))
                sb.Append("<tr>" + string.Concat(line.Split('\t').Select(c => "<td>" + System.Net.WebUtility.HtmlEncode(c) + "</td>")) + "</tr>\n");
            return sb.Append("</table></body></html>\n").ToString();
        }
    }

    public class PrintingSystem : PrintingSystemBase { }

    /// <summary>A document source: page settings, header and footer, and what prints on the page.</summary>
    public class LinkBase : Component
    {
        PrintingSystemBase printingSystem;
        public LinkBase() { }
        public LinkBase(PrintingSystemBase ps) { PrintingSystem = ps; }
        public PrintingSystemBase PrintingSystem
        {
            get { return printingSystem ?? (PrintingSystem = new PrintingSystem()); }
            set { printingSystem = value; if (value != null) value.Link = this; }
        }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public PaperKind PaperKind { get { return PrintingSystem.PageSettings.PaperKind; } set { PrintingSystem.PageSettings.PaperKind = value; } }
        /// <summary>The page header and footer (a PageHeaderFooter).</summary>
        public object PageHeaderFooter { get; set; } = new PageHeaderFooter();

        public void CreateDocument() { PrintingSystem.Link = this; }

        public void Print()
        {
            using (PrintDocument doc = CreatePrintDocument()) doc.Print();
        }

        internal virtual Bitmap RenderImage() { return new Bitmap(1, 1); }
        internal virtual string DataText(string separator) { return ""; }
        internal byte[] RenderPng()
        {
            using (Bitmap bmp = RenderImage())
            using (MemoryStream ms = new MemoryStream()) { bmp.Save(ms, ImageFormat.Png); return ms.ToArray(); }
        }

        /// <summary>One page: header, the picture scaled into the margins (by ScaleFactor unless it is 1), footer.</summary>
        internal PrintDocument CreatePrintDocument()
        {
            PrintDocument doc = new PrintDocument();
            doc.DefaultPageSettings.Landscape = Landscape;
            doc.DefaultPageSettings.Margins = Margins;
            PaperSize size = PrinterSettings.InstalledPrinters.Count == 0 ? null : doc.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.Kind == PaperKind);
            if (size != null) doc.DefaultPageSettings.PaperSize = size;
            doc.PrintPage += (s, e) =>
            {
                PageHeaderFooter hf = PageHeaderFooter as PageHeaderFooter;
                Rectangle area = e.MarginBounds;
                if (hf != null)
                {
                    DrawArea(e.Graphics, hf.Header, new Rectangle(area.Left, area.Top - 40, area.Width, 40), true);
                    DrawArea(e.Graphics, hf.Footer, new Rectangle(area.Left, area.Bottom, area.Width, 40), false);
                }
                using (Bitmap bmp = RenderImage())
                {
                    float scale = Math.Min((float)area.Width / bmp.Width, (float)area.Height / bmp.Height);
                    if (PrintingSystem.Document.ScaleFactor > 0 && PrintingSystem.Document.ScaleFactor != 1f && PrintingSystem.Document.AutoFitToPagesWidth <= 0) scale = Math.Min(scale, PrintingSystem.Document.ScaleFactor);
                    e.Graphics.DrawImage(bmp, area.Left, area.Top, bmp.Width * scale, bmp.Height * scale);
                }
            };
            return doc;
        }

        /// <summary>Draws the three parts of a header or footer (left, centre, right) in the margin.</summary>
        static void DrawArea(Graphics g, PageArea area, Rectangle r, bool header)
        {
            StringFormat[] formats = { new StringFormat { Alignment = StringAlignment.Near }, new StringFormat { Alignment = StringAlignment.Center }, new StringFormat { Alignment = StringAlignment.Far } };
            for (int i = 0; i < area.Content.Count && i < 3; i++)
            {
                formats[i].LineAlignment = header ? StringAlignment.Far : StringAlignment.Near;
                g.DrawString(area.Content[i], area.Font, Brushes.Black, r, formats[i]);
            }
        }
    }

    public class PrintableComponentLinkBase : LinkBase
    {
        public PrintableComponentLinkBase() { }
        public PrintableComponentLinkBase(PrintingSystemBase ps) : base(ps) { }
        public object Component { get; set; }

        internal override Bitmap RenderImage()
        {
            if (Component is ChartControl chart) return chart.RenderImage();
            if (Component is Control c && c.Width > 0 && c.Height > 0) { Bitmap bmp = new Bitmap(c.Width, c.Height); c.DrawToBitmap(bmp, new Rectangle(Point.Empty, c.Size)); return bmp; }
            return base.RenderImage();
        }

        /// <summary>The component's data as rows: a chart's points (series, argument, values), else the control's text.</summary>
        internal override string DataText(string separator)
        {
            if (!(Component is ChartControl chart)) return (Component as Control)?.Text ?? "";
            StringBuilder sb = new StringBuilder("Series" + separator + "Argument" + separator + "Value\n");
            foreach (Series s in chart.Series)
                foreach (SeriesPoint p in s.Points)
                    sb.Append(s.Name + separator + (p.RawArgument is DateTime d ? d.ToString("g") : p.Argument) + separator
                        + (p.IsEmpty ? "" : string.Join(separator, p.Values.Select(v => v.ToString(CultureInfo.CurrentCulture))))).Append('\n');
            return sb.ToString();
        }
    }

    public class PrintableComponentLink : PrintableComponentLinkBase
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(PrintingSystemBase ps) : base(ps) { }
    }

    /// <summary>Writes a one-page PDF that shows a picture (as JPEG) and the header/footer texts.</summary>
    internal static class Pdf
    {
        internal static void Write(string path, Bitmap bmp, LinkBase link, string title, string application)
        {
            byte[] jpeg;
            using (MemoryStream ms = new MemoryStream()) { bmp.Save(ms, ImageFormat.Jpeg); jpeg = ms.ToArray(); }
            float pw = link.Landscape ? 792 : 612, ph = link.Landscape ? 612 : 792, m = 36;
            float scale = Math.Min((pw - 2 * m) / bmp.Width, (ph - 2 * m - 40) / bmp.Height);
            float w = bmp.Width * scale, h = bmp.Height * scale;
            StringBuilder content = new StringBuilder();
            content.AppendFormat(CultureInfo.InvariantCulture, "q {0:0.##} 0 0 {1:0.##} {2:0.##} {3:0.##} cm /Im1 Do Q\n", w, h, m, ph - m - 20 - h);
            PageHeaderFooter hf = link.PageHeaderFooter as PageHeaderFooter;
            if (hf != null)
            {
                AppendText(content, hf.Header.Content, pw, ph - m + 4);
                AppendText(content, hf.Footer.Content, pw, m - 14);
            }
            List<byte[]> objects = new List<byte[]>
            {
                Ascii("<< /Type /Catalog /Pages 2 0 R >>"),
                Ascii("<< /Type /Pages /Kids [3 0 R] /Count 1 >>"),
                Ascii(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /XObject << /Im1 4 0 R >> /Font << /F1 6 0 R >> >> /Contents 5 0 R >>", pw, ph)),
                Stream(string.Format("<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>", bmp.Width, bmp.Height, jpeg.Length), jpeg),
                Stream("<< /Length " + Encoding.ASCII.GetByteCount(content.ToString()) + " >>", Encoding.ASCII.GetBytes(content.ToString())),
                Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"),
                Ascii("<< /Title " + PdfString(title) + " /Creator " + PdfString(application) + " >>"),
            };
            using (FileStream fs = File.Create(path))
            {
                Action<byte[]> put = b => fs.Write(b, 0, b.Length);
                put(Ascii("%PDF-1.4\n"));
                List<long> offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(fs.Position);
                    put(Ascii((i + 1) + " 0 obj\n")); put(objects[i]); put(Ascii("\nendobj\n"));
                }
                long xref = fs.Position;
                StringBuilder sb = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets) sb.Append(o.ToString("D10") + " 00000 n \n");
                sb.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R /Info 7 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                put(Ascii(sb.ToString()));
            }
        }

        static void AppendText(StringBuilder content, StringCollection parts, float pw, float y)
        {
            for (int i = 0; i < parts.Count && i < 3; i++)
            {
                if (string.IsNullOrEmpty(parts[i])) continue;
                float x = i == 0 ? 36 : i == 1 ? pw / 2 - parts[i].Length * 2.5f : pw - 36 - parts[i].Length * 5;
                content.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 10 Tf {0:0.##} {1:0.##} Td {2} Tj ET\n", x, y, PdfString(parts[i]));
            }
        }

        static string PdfString(string s) { return "(" + (s ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ")"; }
        static byte[] Ascii(string s) { return Encoding.GetEncoding(1252).GetBytes(s); }
        static byte[] Stream(string dict, byte[] data) { return Ascii(dict + "\nstream\n").Concat(data).Concat(Ascii("\nendstream")).ToArray(); }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>Print preview of a printing system's document, with a Print button.</summary>
    public class PrintPreviewRibbonFormEx : Form
    {
        readonly PrintPreviewControl preview = new PrintPreviewControl { Dock = DockStyle.Fill, AutoZoom = true };
        PrintingSystemBase printingSystem;
        public PrintPreviewRibbonFormEx()
        {
            Text = "Print Preview";
            Size = new Size(900, 700);
            ToolStrip bar = new ToolStrip { Dock = DockStyle.Top };
            bar.Items.Add("Print", null, (s, e) => printingSystem?.Link?.Print());
            bar.Items.Add("Close", null, (s, e) => Close());
            Controls.Add(preview);
            Controls.Add(bar);
        }
        public PrintingSystemBase PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                printingSystem = value;
                PrintDocument doc = value?.Link?.CreatePrintDocument();
                // Mono's preview makes every page portrait from the paper size: a landscape page is previewed on the paper turned.
                if (doc != null && doc.DefaultPageSettings.Landscape)
                {
                    PaperSize paper = doc.DefaultPageSettings.PaperSize;
                    doc.DefaultPageSettings.Landscape = false;
                    doc.DefaultPageSettings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
                }
                preview.Document = doc;
            }
        }
    }
}

// Namespaces the code imports without using anything from them.
namespace DevExpress.XtraPrinting.BarCode { internal static class NamespaceDoc { } }
namespace DevExpress.XtraPrinting.Localization { internal static class NamespaceDoc { } }
namespace DevExpress.XtraPrintingLinks { internal static class NamespaceDoc { } }
