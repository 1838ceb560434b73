using System;
using System.Drawing.Printing;
using C1.C1Pdf;

namespace ZendeLia
{
    /// <summary>
    /// Renders every page of a PrintDocument into a PDF document, one PDF page per printed page.
    /// </summary>
    public class ZendeLiaPrintDocPdfExporter : IDisposable
    {
        private readonly C1PdfDocument _pdf;

        public ZendeLiaPrintDocPdfExporter(C1PdfDocument pdf)
        {
            _pdf = pdf;
        }

        /// <summary>
        /// Prints the document to page images and draws them on the PDF's pages. Returns false
        /// when printing fails (shown to the user when ShowErrors is set) or gives no page.
        /// </summary>
        public bool RenderDocument(PrintDocument document, bool ShowErrors)
        {
            PrintController previous = document.PrintController;
            var controller = new PreviewPrintController();
            try
            {
                document.PrintController = controller;
                document.Print();
                PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
                _pdf.Landscape = document.DefaultPageSettings.Landscape;
                for (int i = 0; i < pages.Length; i++)
                {
                    if (i > 0) _pdf.NewPage();
                    _pdf.DrawImage(pages[i].Image, _pdf.PageRectangle);
                }
                return pages.Length > 0;
            }
            catch (Exception ex)
            {
                if (ShowErrors) ErrorHandler.Show("Unable to create the PDF document.", ex);
                else ErrorHandler.WriteError("Unable to create the PDF document: " + ex);
                return false;
            }
            finally
            {
                document.PrintController = previous;
            }
        }

        public void Dispose() { }
    }
}
