// Stand-in for ComponentOne C1Pdf (C1.C1Pdf.C1PdfDocument): a small working replacement that collects pages of
// images drawn with DrawImage, bookmarks and document info, and Save writes them as a real PDF file (each image
// embedded as JPEG). Only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace C1.C1Pdf
{
    public enum CompressionEnum { None, Default }
    public enum ImageQualityEnum { Default, High }

    public class PdfDocumentInfo
    {
        public DateTime CreationDate { get; set; } = DateTime.Now;
        public string Creator { get; set; } = "";
        public string Title { get; set; } = "";
    }

    public class PdfPageCollection
    {
        internal readonly List<List<(Image image, RectangleF rect)>> List = new List<List<(Image, RectangleF)>>();
        public int Count => List.Count;
    }

    public class C1PdfDocument : IDisposable
    {
        readonly List<(string text, int level, int page, float y)> bookmarks = new List<(string, int, int, float)>();
        public C1PdfDocument() { Pages.List.Add(new List<(Image, RectangleF)>()); }

        public PdfDocumentInfo DocumentInfo { get; } = new PdfDocumentInfo();
        public CompressionEnum Compression { get; set; }
        public ImageQualityEnum ImageQuality { get; set; }
        public bool Landscape { get; set; }
        /// <summary>Page size in points (1/72 inch); Letter unless set.</summary>
        public SizeF PageSize { get; set; } = new SizeF(612, 792);
        /// <summary>The page as laid out: PageSize turned a quarter when Landscape.</summary>
        SizeF Oriented => Landscape ? new SizeF(PageSize.Height, PageSize.Width) : PageSize;
        public RectangleF PageRectangle => new RectangleF(PointF.Empty, Oriented);
        public PdfPageCollection Pages { get; } = new PdfPageCollection();

        public void NewPage() => Pages.List.Add(new List<(Image, RectangleF)>());

        /// <summary>Draws a copy of the image into the rectangle of the current page (points, origin top left).</summary>
        public void DrawImage(Image image, RectangleF rect) => Pages.List[Pages.Count - 1].Add((new Bitmap(image), rect));

        public void AddBookmark(string text, int level, float y) => bookmarks.Add((text, level, Pages.Count - 1, y));
        public void AddBookmark(string text, int level, int y) => AddBookmark(text, level, (float)y);

        public void Save(string fileName)
        {
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                Write(fs);
        }

        void Write(Stream stream)
        {
            var offsets = new List<long>();
            var w = new BinaryWriter(stream, Encoding.ASCII);
            void Raw(string s) => w.Write(Encoding.ASCII.GetBytes(s));
            int Obj(string body, byte[] data = null)
            {
                offsets.Add(stream.Position);
                Raw($"{offsets.Count} 0 obj\n{body}\n");
                if (data != null) { Raw("stream\n"); w.Write(data); Raw("\nendstream\n"); }
                Raw("endobj\n");
                return offsets.Count;
            }
            string F(float v) => v.ToString("0.##", CultureInfo.InvariantCulture);
            string Str(string s) => "(" + (s ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ")";
            Raw("%PDF-1.4\n%\u00e2\u00e3\n");
            var size = Oriented;
            int pageCount = Pages.Count, outlineCount = bookmarks.Count;
            // fixed object numbers: 1 catalog, 2 pages, 3 info, 4 outlines, then bookmarks, then per page (page, content, images)
            int firstBookmark = 5, firstPage = firstBookmark + outlineCount;
            var pageIds = new List<int>();
            int next = firstPage;
            foreach (var page in Pages.List) { pageIds.Add(next); next += 2 + page.Count; }
            Obj("<< /Type /Catalog /Pages 2 0 R /Outlines 4 0 R" + (outlineCount > 0 ? " /PageMode /UseOutlines" : "") + " >>");
            Obj($"<< /Type /Pages /Count {pageCount} /Kids [{string.Join(" ", pageIds.Select(i => i + " 0 R"))}] >>");
            Obj($"<< /Title {Str(DocumentInfo.Title)} /Creator {Str(DocumentInfo.Creator)} /Producer (C1Pdf stand-in) /CreationDate (D:{DocumentInfo.CreationDate:yyyyMMddHHmmss}) >>");
            Obj(outlineCount == 0 ? "<< /Type /Outlines /Count 0 >>" : $"<< /Type /Outlines /First {firstBookmark} 0 R /Last {firstBookmark + outlineCount - 1} 0 R /Count {outlineCount} >>");
            for (int i = 0; i < outlineCount; i++)
            {
                var b = bookmarks[i];
                Obj($"<< /Title {Str(b.text)} /Parent 4 0 R" + (i > 0 ? $" /Prev {firstBookmark + i - 1} 0 R" : "") + (i < outlineCount - 1 ? $" /Next {firstBookmark + i + 1} 0 R" : "")
                    + $" /Dest [{pageIds[Math.Max(0, b.page)]} 0 R /XYZ 0 {F(size.Height - b.y)} 0] >>");
            }
            for (int p = 0; p < pageCount; p++)
            {
                var page = Pages.List[p];
                int id = pageIds[p];
                var xobjects = string.Join(" ", page.Select((_, i) => $"/Im{i} {id + 2 + i} 0 R"));
                Obj($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {F(size.Width)} {F(size.Height)}] /Contents {id + 1} 0 R /Resources << /XObject << {xobjects} >> >> >>");
                var content = new StringBuilder();
                for (int i = 0; i < page.Count; i++)
                {
                    var r = page[i].rect;
                    content.Append($"q {F(r.Width)} 0 0 {F(r.Height)} {F(r.X)} {F(size.Height - r.Bottom)} cm /Im{i} Do Q\n");
                }
                var bytes = Encoding.ASCII.GetBytes(content.ToString());
                Obj($"<< /Length {bytes.Length} >>", bytes);
                foreach (var (image, _) in page)
                {
                    byte[] jpeg;
                    using (var ms = new MemoryStream())
                    {
                        var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                        using (var ep = new EncoderParameters(1))
                        {
                            ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, ImageQuality == ImageQualityEnum.High ? 95L : 75L);
                            using (var bmp = new Bitmap(image.Width, image.Height))
                            {
                                using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.DrawImage(image, 0, 0, image.Width, image.Height); }
                                bmp.Save(ms, codec, ep);
                            }
                        }
                        jpeg = ms.ToArray();
                    }
                    Obj($"<< /Type /XObject /Subtype /Image /Width {image.Width} /Height {image.Height} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {jpeg.Length} >>", jpeg);
                }
            }
            long xref = stream.Position;
            Raw($"xref\n0 {offsets.Count + 1}\n0000000000 65535 f \n");
            foreach (var o in offsets) Raw($"{o:D10} 00000 n \n");
            Raw($"trailer\n<< /Size {offsets.Count + 1} /Root 1 0 R /Info 3 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            w.Flush();
        }

        public void Dispose()
        {
            foreach (var page in Pages.List) foreach (var (image, _) in page) image.Dispose();
            Pages.List.Clear();
        }
    }
}
