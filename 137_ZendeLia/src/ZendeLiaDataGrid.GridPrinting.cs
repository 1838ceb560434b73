/*
 * Prints, previews or exports the grid. PrintGrid applies the stored page settings and calls
 * CalculatePageSizeAndMargins, which sizes the header and footer regions through
 * CalculatePrintRegions, widens the margins and runs a cancelled dry print that refreshes the
 * renderer's page count. PrintGrid then loops on a print dialog, applying its choices to the grid
 * flags and _printProperties, until the user prints or cancels, and sets the saved values back in
 * a finally block. Each print job, real or dry, calls PrintDocument_BeginPrint, which builds a
 * fresh renderer and sets the first page, and then calls PrintDocument_PrintPage once per page.
 * The fields _printProperties, _gridRenderer, _currentPage and _previewing carry state between
 * these steps, so the layout must be calculated before the page count is read.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Drawing2D = System.Drawing.Drawing2D;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged, IDisposable
    {
        #region Methods

        #region Public

        #region Print
        /// <summary>
        /// Shows the print dialog and carries out the chosen action. Grid flags and print settings
        /// changed for the job are set back in the inner finally block. The outer finally block
        /// refreshes the view and ends the busy state, so an exception thrown while printing still
        /// restores the flags and clears the busy indicator.
        /// </summary>
        public void PrintGrid()
        {
            // These writes are the first access to the printer. A Win32Exception here is reported
            // as a stopped print spooler, and the method returns before ShowBusy, so neither
            // finally block below runs.
            try
            {
                _printProperties.Document.DefaultPageSettings.Landscape = _printProperties.Landscape;
                // The paper size is given no name and is built from the stored width and height,
                // which PaperSize takes in hundredths of an inch.
                _printProperties.Document.DefaultPageSettings.PaperSize = new PaperSize(null, _printProperties.PaperWidth, _printProperties.PaperHeight);
                _printProperties.Document.DefaultPageSettings.Color = _printProperties.PrintColor;
                // The resolution is raised only when a default printer exists.
                if (DVPrintProperties.HasDefaultPrinter())
                    _printProperties.Document.DefaultPageSettings.PrinterResolution.Kind = PrinterResolutionKind.High;
            }
            catch (System.ComponentModel.Win32Exception /*ex*/)
            {
                ErrorHandler.Show("Printing is unavailable because the Print Spooler service is not running.", "Print Spooler Not Available");
                return;
            }

            ShowBusy(true);
            try
            {
            // The dry run comes first so that the print regions and the renderer's page count
            // match the stored settings before the dialog shows them.
            CalculatePageSizeAndMargins();
            Int32 pageCount = _gridRenderer.PageCount;

            // The copy is the snapshot that the inner finally block assigns back to
            // _printProperties. The grid flags and the printer settings the dialog can change are
            // also saved in locals, because they are set back one by one after the snapshot is
            // restored.
            using (DVPrintProperties printProps = _printProperties.Copy())
            {
                Boolean hideCols = _hideColumnIcons;
                Boolean hideDataNotes = _hideDataNoteCellIcon;
                Boolean hideLimits = _hideLimitCellIcon;
                Boolean fullColumns = _fullColumnColor;
                Boolean rowStriping = _rowStriping;
                Boolean origPrintLandscape = _printProperties.Document.DefaultPageSettings.Landscape;
                Boolean origCollate = _printProperties.Document.PrinterSettings.Collate;
                // PrinterSettings.Copies is a short, which is why the dialog's copy count is cast
                // to Int16 below.
                Int16 origCopies = _printProperties.Document.DefaultPageSettings.PrinterSettings.Copies;
                PrintRange origRange = _printProperties.Document.DefaultPageSettings.PrinterSettings.PrintRange;
                Int32 origStartPage = _printProperties.Document.PrinterSettings.FromPage;
                Int32 origEndPage = _printProperties.Document.PrinterSettings.ToPage;

                // summaryRows lists the row or column indices whose visibility the accepted pass
                // changed. origVisible keeps each index's visibility from before the first pass,
                // because the ContainsKey checks never overwrite an entry when Preview brings the
                // dialog back.
                List<Int32> summaryRows = new List<Int32>();
                Dictionary<Int32, Boolean> origVisible = new Dictionary<Int32, Boolean>();

                // Include the options specific to the parent window
                PrintJobInfo info = new PrintJobInfo();
                // info carries the current choices into the dialog and brings the user's edits
                // back under the same Options keys, which the accepted branch reads back by name.
                info.DocumentName = _dvName;
                info.Landscape = _printProperties.Document.DefaultPageSettings.Landscape;
                info.Options.Add("Column Summaries", _printProperties.IncludeSummaries);
                info.Options.Add("Date Printed", _printProperties.IncludePrintDate);
                info.Options.Add("Date Range", _printProperties.IncludeDateRange);
                info.Options.Add("Footer Last Page Only", _printProperties.FooterLastPageOnly);
                info.Options.Add("Full Column Color", _fullColumnColor);
                info.Options.Add("Grid Lines", _printProperties.IncludeGridLines);
                info.Options.Add("Group Headers", _printProperties.PrintGroupHeader);
                info.Options.Add("Header First Page Only", _printProperties.HeaderFirstPageOnly);
                info.Options.Add("Hide Column Icons", _hideColumnIcons);
                info.Options.Add("Hide Data Note Indicators", _hideDataNoteCellIcon);
                info.Options.Add("Hide Limit Indicators", _hideLimitCellIcon);
                info.Options.Add("Page Number", _printProperties.IncludePageNumber);
                info.Options.Add("Print Color", _printProperties.PrintColor);
                info.Options.Add("Row Striping", _rowStriping);
                info.Options.Add("Worksheet Only", _printProperties.WorksheetOnly);
                // Only the Preview action sets this flag back to true. Print, Cancel and any other
                // result leave it false, which ends the loop.
                Boolean showPrintDialog = true;
                try
                {
                while (showPrintDialog)
                {
                    showPrintDialog = false;
                    // The dialog gets the page count from the latest layout, so after a Preview
                    // pass it shows the count recalculated for the options applied in that pass.
                    using (frmPrintDialog form = new frmPrintDialog(_printProperties.Document, _gridRenderer.PageCount, info))
                    {
                        // The dialog is modal and owned by the containing form. Any result other
                        // than OK skips straight to the restore step.
                        if (form.ShowDialog(this.FindForm(), null) == DialogResult.OK)
                        {
                            // The list is rebuilt on every pass, so only the rows recorded by the
                            // last accepted pass are set back afterwards.
                            summaryRows = new List<Int32>();

                            // show or hide the group header
                            if (_usingGroupHeader)
                            {
                                // In inverted orientation the per-record attributes live on
                                // columns, so the group header is column 0 and the summaries are
                                // columns. Otherwise both are rows.
                                if (_orientation == GridOrientation.Inverted)
                                {
                                    if (!origVisible.ContainsKey(0)) origVisible.Add(0, Cols[0].Visible);
                                    Cols[0].Visible = info.Options["Group Headers"];
                                }
                                else
                                {
                                    if (!origVisible.ContainsKey(0)) origVisible.Add(0, Rows[0].Visible);
                                    Rows[0].Visible = info.Options["Group Headers"];
                                }
                                // Index 0 is recorded whether or not its visibility actually
                                // changed. The restore step sets every recorded index back to its
                                // original visibility.
                                summaryRows.Add(0);
                            }

                            // show or hide summary rows
                            if (_orientation == GridOrientation.Inverted)
                            {
                                // Only the entries after the data records are scanned, starting at
                                // CountDataRows() plus the fixed count. For example, 2 fixed
                                // columns and 10 data records start the scan at index 12. Each
                                // scanned entry's UserData is cast to RowAttributes.
                                for (Int32 i = CountDataRows() + Cols.Fixed; i < Cols.Count; i++)
                                {
                                    RowAttributes attribs = (RowAttributes)Cols[i].UserData;
                                    if (attribs.IsSummary)
                                    {
                                        if (!origVisible.ContainsKey(i)) origVisible.Add(i, Cols[i].Visible);
                                        Cols[i].Visible = info.Options["Column Summaries"];
                                        summaryRows.Add(i);
                                    }
                                }
                            }
                            else
                            {
                                // This is the row form of the scan above, starting after the fixed
                                // rows and the data records.
                                for (Int32 i = CountDataRows() + Rows.Fixed; i < Rows.Count; i++)
                                {
                                    RowAttributes attribs = (RowAttributes)Rows[i].UserData;
                                    if (attribs.IsSummary)
                                    {
                                        if (!origVisible.ContainsKey(i)) origVisible.Add(i, Rows[i].Visible);
                                        Rows[i].Visible = info.Options["Column Summaries"];
                                        summaryRows.Add(i);
                                    }
                                }
                            }

                            // set to user's choices
                            _hideColumnIcons = info.Options["Hide Column Icons"];
                            // These writes stay in effect across Preview passes until the finally
                            // block restores the values saved before the loop.
                            _hideDataNoteCellIcon = info.Options["Hide Data Note Indicators"];
                            _hideLimitCellIcon = info.Options["Hide Limit Indicators"];

                            _fullColumnColor = info.Options["Full Column Color"];
                            _rowStriping = info.Options["Row Striping"];

                            _printProperties.PrintGroupHeader = info.Options["Group Headers"];
                            _printProperties.IncludeSummaries = info.Options["Column Summaries"];
                            _printProperties.IncludeGridLines = info.Options["Grid Lines"];
                            _printProperties.WorksheetOnly = info.Options["Worksheet Only"];
                            _printProperties.PrintColor = info.Options["Print Color"];

                            _printProperties.HeaderFirstPageOnly = info.Options["Header First Page Only"];
                            _printProperties.FooterLastPageOnly = info.Options["Footer Last Page Only"];

                            _printProperties.IncludeDateRange = info.Options["Date Range"];
                            _printProperties.IncludePrintDate = info.Options["Date Printed"];
                            _printProperties.IncludePageNumber = info.Options["Page Number"];

                            _printProperties.Document.DefaultPageSettings.Landscape = info.Landscape;
                            // The dialog's copies, range, page span and collation are written into
                            // the document's printer settings, where BeginPrint and PrintPage read
                            // FromPage and ToPage.
                            _printProperties.Document.DefaultPageSettings.PrinterSettings.Copies = (Int16)info.Copies;
                            _printProperties.Document.DefaultPageSettings.PrinterSettings.PrintRange = info.Range;
                            _printProperties.Document.PrinterSettings.FromPage = info.StartPage;
                            _printProperties.Document.PrinterSettings.ToPage = info.EndPage;
                            _printProperties.Document.PrinterSettings.PrintRange = info.Range;
                            _printProperties.Document.PrinterSettings.Collate = info.Collate;

                            // The layout is recalculated with the chosen orientation and options.
                            // The end page is then reset to the full new page count, and for
                            // All Pages ToPage is updated to match; a chosen page range stays.
                            CalculatePageSizeAndMargins();
                            info.EndPage = _gridRenderer.PageCount;
                            if (info.Range == PrintRange.AllPages)
                                _printProperties.Document.PrinterSettings.ToPage = info.EndPage;

                            // Only Print and Preview have cases here. Any other action does
                            // nothing and ends the loop.
                            switch (form.Action)
                            {
                                case frmPrintDialog.PrintAction.Print:
                                    // When both SaveToPDF and SaveToImage are set, the PDF path is
                                    // taken, because every choice below tests SaveToPDF first.
                                    if (info.SaveToPDF || info.SaveToImage)
                                    {
                                        using (SaveFileDialog dlg = new SaveFileDialog())
                                        {
                                            // The extension, filter and starting folder follow the
                                            // chosen format: the documents folder for PDF and the
                                            // pictures folder for JPEG.
                                            dlg.AddExtension = true;
                                            dlg.CreatePrompt = false;
                                            dlg.DefaultExt = info.SaveToPDF ? "pdf" : "jpg";
                                            dlg.FileName = info.DocumentName;
                                            dlg.Filter = info.SaveToPDF ? "PDF File (*.pdf)|*.pdf" : "JPEG Image (*.jpg)|*.jpg";
                                            dlg.InitialDirectory = info.SaveToPDF ?
                                                Environment.GetFolderPath(Environment.SpecialFolder.Personal) : Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                                            dlg.OverwritePrompt = true;
                                            dlg.SupportMultiDottedExtensions = false;
                                            dlg.Title = "Select file destination";
                                            // Cancelling this dialog writes no file, but the
                                            // logging step after the output branches still runs.
                                            if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                                            {
                                                if (info.SaveToPDF)
                                                {
                                                    using (C1.C1Pdf.C1PdfDocument pdf = new C1.C1Pdf.C1PdfDocument())
                                                    {
                                                        pdf.DocumentInfo.Creator = "Operator10®";
                                                        pdf.DocumentInfo.Title = _dvName;

                                                        using (ZendeLiaPrintDocPdfExporter pdfExporter = new ZendeLiaPrintDocPdfExporter(pdf))
                                                        {
                                                            // The print document is rendered into the PDF. The
                                                            // file is written, and optionally mailed, only when
                                                            // rendering reports success. Mailing also requires
                                                            // the saved file to exist.
                                                            Boolean result = pdfExporter.RenderDocument(_printProperties.Document, true);
                                                            if (result == true)
                                                            {
                                                                pdf.Save(dlg.FileName);
                                                                if (info.EmailPDF && System.IO.File.Exists(dlg.FileName))
                                                                {
                                                                    ZendeLiaMAPI mail = new ZendeLiaMAPI();
                                                                    mail.AddAttachment(dlg.FileName);
                                                                    // The saved file is attached and a mail popup is
                                                                    // opened with both string arguments empty.
                                                                    mail.SendMailPopup("", "");
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The image comes from the grid itself rather than
                                                    // from the print document. A null image writes
                                                    // nothing.
                                                    using (Image image = this.CreateImage())
                                                    {
                                                        if (image != null)
                                                        {
                                                            image.Save(dlg.FileName);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The document is printed through its current controller.
                                        // BeginPrint and PrintPage then render the pages from
                                        // FromPage to ToPage.
                                        _printProperties.Document.Print();
                                    }

                                    // The stored option decides whether the printout is logged. A
                                    // negative value falls back to Prompt. Prompt asks in a dialog
                                    // and logs the entered comment on Yes, Always logs with no
                                    // comment, and any other value logs nothing. This step runs
                                    // after each Print action, whichever output branch was taken.
                                    Int32 logDocOption = Sql.GetOptionInt32(LoggedDocumentsOptionLabels.DocPromptDataView.ToString());
                                    logDocOption = logDocOption >= 0 ? logDocOption : (Int32)LoggedDocumentsLogType.Prompt;

                                    if (logDocOption == (Int32)LoggedDocumentsLogType.Prompt)
                                    {
                                        using (frmLogDocument form1 = new frmLogDocument())
                                        {
                                            if (form1.ShowDialog(this, null) == DialogResult.Yes)
                                            {
                                                this.LogPrintedDocument(form1.Comment);
                                            }
                                        }
                                    }
                                    else if (logDocOption == (Int32)LoggedDocumentsLogType.Always)
                                    {
                                        this.LogPrintedDocument(null);
                                    }

                                    break;

                                case frmPrintDialog.PrintAction.Preview:
                                    // The preview shows the same document. The loop flag is then
                                    // set, so the print dialog reopens with the choices just
                                    // applied.
                                    using (frmPrintPreview form1 = new frmPrintPreview(this.FindForm(), info))
                                    {
                                        form1.Document = _printProperties.Document;
                                        form1.ShowDialog();
                                        showPrintDialog = true;
                                    }
                                    break;
                            }
                        }
                    }
                }

                }
                finally
                {
                // Restore settings
                _hideColumnIcons = hideCols;
                _hideDataNoteCellIcon = hideDataNotes;
                _hideLimitCellIcon = hideLimits;
                _fullColumnColor = fullColumns;
                _rowStriping = rowStriping;
                // _printProperties is replaced by a copy of the snapshot. The page settings the
                // dialog changed are then set back from the saved locals, and IsPrinting, which
                // the dry run set, is cleared.
                _printProperties = printProps.Copy();
                _printProperties.Document.DefaultPageSettings.Landscape = origPrintLandscape;
                _printProperties.Document.PrinterSettings.Collate = origCollate;
                _printProperties.Document.DefaultPageSettings.PrinterSettings.Copies = origCopies;
                _printProperties.Document.DefaultPageSettings.PrinterSettings.PrintRange = origRange;
                _printProperties.Document.PrinterSettings.FromPage = origStartPage;
                _printProperties.Document.PrinterSettings.ToPage = origEndPage;
                _printProperties.IsPrinting = false;

                // Each recorded row or column is set back to the visibility it had before
                // printing.
                foreach (Int32 index in summaryRows)
                {
                    // show or hide the group header
                    if (_orientation == GridOrientation.Inverted)
                    {
                        // origVisible holds an entry for every index in summaryRows, because each
                        // Add to summaryRows follows a ContainsKey-or-Add on origVisible for the
                        // same index.
                        Cols[index].Visible = origVisible[index];
                    }
                    else
                    {
                        Rows[index].Visible = origVisible[index];
                    }
                }
                }
            }
            }
            finally
            {
                // This runs even if printing threw, so the view is redrawn with the restored flags
                // and the busy state is always ended.
                RefreshDataView();
                ShowBusy(false);
            }
        }
        /// <summary>
        /// Derives the page margins from the stored margins and the printer's printable area and
        /// lays out the print regions. It then grows the top and bottom margins to clear the header
        /// and footer, and runs a dry print so that the renderer paginates with the final margins.
        /// </summary>
        private void CalculatePageSizeAndMargins()
        {
            // Page Layout
            // ------------------
            // + Marginising    +
            // ------------------
            // + Header         +
            // ------------------
            // + Header 2       +
            // ------------------
            // + DATA           +
            // ------------------
            // + Footer 2       +
            // ------------------
            // + Footere        +
            // ------------------

            Int32 pageWidth = _printProperties.Document.DefaultPageSettings.Landscape ? _printProperties.Document.DefaultPageSettings.PaperSize.Height : _printProperties.Document.DefaultPageSettings.PaperSize.Width;
            // The paper size is held in portrait form, so landscape swaps its width and height.
            Int32 pageHeight = _printProperties.Document.DefaultPageSettings.Landscape ? _printProperties.Document.DefaultPageSettings.PaperSize.Width : _printProperties.Document.DefaultPageSettings.PaperSize.Height;

            // PrintableArea.X and Y give the printable area's offset from the paper edge. Each
            // stored margin is reduced by this offset and floored at zero. For example, a left
            // margin of 50 with an offset of 25 gives 25, and an offset of 60 gives 0.
            Int32 minXMargin = (Int32)_printProperties.Document.DefaultPageSettings.PrintableArea.X;
            Int32 minYMargin = (Int32)_printProperties.Document.DefaultPageSettings.PrintableArea.Y;

            Margins margs = _printProperties.Document.DefaultPageSettings.Margins;
            margs.Left = Math.Max(_printProperties.MarginLeft - minXMargin, 0);
            margs.Right = Math.Max(_printProperties.MarginRight - minXMargin, 0);
            margs.Top = Math.Max(_printProperties.MarginTop - minYMargin, 0);
            margs.Bottom = Math.Max(_printProperties.MarginBottom - minYMargin, 0);

            Rectangle marginBounds;
            // marginBounds is the printable area less the reduced margins, with width and height
            // swapped in landscape. For example, a portrait area of 800×1050 with 25 on each side
            // and 30 at top and bottom gives 750×990 at (25,30).
            if (_printProperties.Document.DefaultPageSettings.Landscape == true)
            {
                marginBounds = new Rectangle(margs.Left, margs.Top,
                                             (Int32)(_printProperties.Document.DefaultPageSettings.PrintableArea.Height) - (margs.Left + margs.Right),
                                             (Int32)(_printProperties.Document.DefaultPageSettings.PrintableArea.Width) - (margs.Top + margs.Bottom));
            }
            else
            {
                marginBounds = new Rectangle(margs.Left, margs.Top,
                                             (Int32)(_printProperties.Document.DefaultPageSettings.PrintableArea.Width) - (margs.Left + margs.Right),
                                             (Int32)(_printProperties.Document.DefaultPageSettings.PrintableArea.Height) - (margs.Top + margs.Bottom));
            }

            // The regions are laid out inside the bounds computed above, before any margin below
            // is widened.
            CalculatePrintRegions(marginBounds);

            // After the regions are laid out, the right margin grows by twice the horizontal
            // offset. For example, an offset of 18 adds 36.
            margs.Right += minXMargin * 2;

            // These checks use IsNullOrEmpty, while CalculatePrintRegions uses IsNullOrWhiteSpace.
            // A header of only spaces therefore counts as present here, although it is measured
            // there as absent.
            Boolean hasHeader = !String.IsNullOrEmpty(_printProperties.HeaderLeft) || !String.IsNullOrEmpty(_printProperties.HeaderCenter) || !String.IsNullOrEmpty(_printProperties.HeaderRight);
            Boolean hasHeader2 = !String.IsNullOrEmpty(_printProperties.Header2Range) || !String.IsNullOrEmpty(_printProperties.Header2Date);
            Boolean hasFooter = !String.IsNullOrEmpty(_printProperties.FooterLeft) || !String.IsNullOrEmpty(_printProperties.FooterCenter) || !String.IsNullOrEmpty(_printProperties.FooterRight);

            Int32 headerHeight = 0;
            if (hasHeader)
            {
                headerHeight += Math.Max(Math.Max(_printProperties.HeaderLeftRect.Height, _printProperties.HeaderCenterRect.Height), _printProperties.HeaderRightRect.Height);
            }

            if (hasHeader2)
            {
                headerHeight += Math.Max(_printProperties.Header2RangeRect.Height, _printProperties.Header2DateRect.Height);
            }

            if (headerHeight > 0)
            {
                // The header rects start at Y 0, so minTop is the combined header height plus 10.
                // The larger of minTop and the stored MarginTop is used. For example, header bands
                // of 45 and 20 give 75, so a stored top of 50 becomes 75.
                Int32 minTop = _printProperties.HeaderLeftRect.Top + headerHeight + 10;
                margs.Top = minTop < _printProperties.MarginTop ? _printProperties.MarginTop : minTop;
            }

            Int32 footerHeight = 0;
            if (hasFooter)
            {
                // All three footer rects share one height, so the left one stands for the whole
                // band. The page-number line adds its own height.
                footerHeight += _printProperties.FooterLeftRect.Height;
            }
            if (_printProperties.IncludePageNumber)
            {
                footerHeight += _printProperties.Footer2Rect.Height;
            }

            if (footerHeight > 0)
            {
                // minBottom cancels out, so newMarBottom is footerHeight plus twice the vertical
                // offset in portrait, or three times it in landscape. For example, a 40-unit
                // footer with a portrait offset of 15 gives 70. The margin only ever grows here.
                Int32 bottomBounds = _printProperties.Document.DefaultPageSettings.Landscape ? (Int32)_printProperties.Document.DefaultPageSettings.PrintableArea.Y * 3 :
                            (Int32)_printProperties.Document.DefaultPageSettings.PrintableArea.Y * 2;
                Int32 minBottom = pageHeight - footerHeight - bottomBounds;
                Int32 newMarBottom = pageHeight - minBottom;
                if (newMarBottom > margs.Bottom)
                {
                    margs.Bottom = newMarBottom;
                }
            }

            // This dry run makes the renderer paginate with the new margins. PrintPage sees
            // IsDryRun, clears it and cancels after setup, so nothing reaches the printer but
            // PageCount is refreshed. It runs through a preview controller: Mono's standard
            // controller ignores the cancelled page and sends it to the printer as a blank page.
            _printProperties.IsPrinting = true;
            _printProperties.IsDryRun = true;
            // The saved controller is put back in the finally block, whether Print succeeds or
            // throws.
            PrintController printController = _printProperties.Document.PrintController;
            _printProperties.Document.PrintController = new PreviewPrintController();
            try
            {
                _printProperties.Document.Print();
            }
            catch (Exception e)
            {
                // A Win32Exception with this message is handled by ending the print on the current
                // controller with Cancel set. That controller is still the temporary preview one,
                // because the saved controller is restored only in the finally block. Any other
                // exception is logged and shown.
                if (e is System.ComponentModel.Win32Exception && e.Message.EqualsNoCase("A StartDocPrinter call was not issued"))
                {
                    _printProperties.Document.PrintController.OnEndPrint(_printProperties.Document, new PrintEventArgs() { Cancel = true });
                }
                else
                {
                    ErrorHandler.WriteError("Error starting Print() in ZendeLiaDataGrid::CalculatePageSizeAndMargins():\n" + e);
                    ErrorHandler.Show("Error attempting to start DataView print process.", e);
                }
            }
            finally
            {
                _printProperties.Document.PrintController = printController;
            }
        }
        /// <summary>
        /// The printer's measurement graphics. Mono has none (NotImplementedException); there the text
        /// is measured on the screen's graphics in the printer's page unit, hundredths of an inch.
        /// </summary>
        private static Graphics MeasurementGraphics(PrinterSettings settings)
        {
            // The caller disposes the returned Graphics in its using block, on both paths.
            try { return settings.CreateMeasurementGraphics(); }
            catch (NotImplementedException)
            {
                Graphics gfx = Graphics.FromHwnd(IntPtr.Zero);
                gfx.PageUnit = GraphicsUnit.Inch;
                gfx.PageScale = 0.01f;
                return gfx;
            }
        }
        /// <summary>
        /// Measures the header, second header and footer texts on the printer's measurement
        /// graphics and stores their rectangles on _printProperties. The header rects start at Y 0,
        /// and the footer rects are placed up from the bottom of the printable area.
        /// CalculatePageSizeAndMargins reads these heights back to widen its margins.
        /// </summary>
        private void CalculatePrintRegions(Rectangle marginBounds)
        {
            _printProperties.ResetPrintRegions();
            using (Graphics gfx = MeasurementGraphics(_printProperties.Document.PrinterSettings))
            {
                // LineLimit lays out only whole lines, so wrapped text measures as complete lines.
                using (StringFormat sf = new StringFormat(StringFormatFlags.LineLimit))
                {
                    Rectangle rect = new Rectangle();
                    // Each header or footer part gets a third of the bounds width by integer
                    // division: 1000 gives 333, and the leftover unit is not assigned. Every
                    // measurement below wraps at this width, the date lines included.
                    Int32 colWidth = marginBounds.Width / 3;

                    // HEADER
                    Int32 height;
                    Int32 headerHeight = 0;
                    Boolean hasLeft = !String.IsNullOrWhiteSpace(_printProperties.HeaderLeft);
                    Boolean hasCenter = !String.IsNullOrWhiteSpace(_printProperties.HeaderCenter);
                    Boolean hasRight = !String.IsNullOrWhiteSpace(_printProperties.HeaderRight);

                    // Calculate header 2 strings
                    _printProperties.Header2Range = null;
                    // Header2Range is cleared and rebuilt from the date range only for Hourly,
                    // Daily and Summary views. For any other view type it stays null, and no
                    // date-range rect is built below. The Daily form ends with a newline, which is
                    // part of the measured text.
                    switch (_dvType)
                    {
                        case DataViewType.Hourly:
                            _printProperties.Header2Range = StringEx.ToDateTime(_startDate).ToString() + " - " + StringEx.ToDateTime(_endDate).ToString();
                            break;

                        case DataViewType.Daily:
                            _printProperties.Header2Range = StringEx.ToDateTime(_startDate).ToShortDateString() + " - " + StringEx.ToDateTime(_endDate).ToShortDateString() + "\n";
                            break;

                        case DataViewType.Summary:
                            _printProperties.Header2Range = StringEx.ToDateTime(_startDate).ToString("MMMM, yyyy") + " - " + StringEx.ToDateTime(_endDate).ToString("MMMM, yyyy");
                            break;
                    }

                    // first measure the strings
                    if (hasLeft)
                    {
                        Int32 totalHeight = 0;
                        // The height is summed line by line at CRLF breaks. A blank line is
                        // measured as "A", so it still takes one line of this font.
                        String[] lines = _printProperties.HeaderLeft.Split(new String[] { "\r\n" }, StringSplitOptions.None);
                        foreach (String line in lines)
                        {
                            if (String.IsNullOrWhiteSpace(line))
                            {
                                totalHeight += (Int32)gfx.MeasureString("A", _printProperties.HeaderLeftFont, colWidth, sf).Height;
                            }
                            else
                            {
                                totalHeight += (Int32)gfx.MeasureString(line, _printProperties.HeaderLeftFont, colWidth, sf).Height;
                            }
                        }
                        // The tallest part sets one shared header height. For example, a left part
                        // of two 16-unit lines and a center part of one 20-unit line give 32.
                        headerHeight = Math.Max(totalHeight, headerHeight);
                    }
                    if (hasCenter)
                    {
                        Int32 totalHeight = 0;
                        String[] lines = _printProperties.HeaderCenter.Split(new String[] { "\r\n" }, StringSplitOptions.None);
                        foreach (String line in lines)
                        {
                            if (String.IsNullOrWhiteSpace(line))
                            {
                                totalHeight += (Int32)gfx.MeasureString("A", _printProperties.HeaderCenterFont, colWidth, sf).Height;
                            }
                            else
                            {
                                totalHeight += (Int32)gfx.MeasureString(line, _printProperties.HeaderCenterFont, colWidth, sf).Height;
                            }
                        }

                        headerHeight = Math.Max(totalHeight, headerHeight);
                    }
                    if (hasRight)
                    {
                        Int32 totalHeight = 0;
                        String[] lines = _printProperties.HeaderRight.Split(new String[] { "\r\n" }, StringSplitOptions.None);
                        foreach (String line in lines)
                        {
                            if (String.IsNullOrWhiteSpace(line))
                            {
                                totalHeight += (Int32)gfx.MeasureString("A", _printProperties.HeaderRightFont, colWidth, sf).Height;
                            }
                            else
                            {
                                totalHeight += (Int32)gfx.MeasureString(line, _printProperties.HeaderRightFont, colWidth, sf).Height;
                            }
                        }
                        headerHeight = Math.Max(totalHeight, headerHeight);
                    }

                    // now build the rects
                    rect.Y = 0;
                    rect.X = marginBounds.X;
                    rect.Height = headerHeight;

                    // When exactly one part has text, all three rects span the full width so that
                    // part can use the whole line. Otherwise, including when no part has text,
                    // three side-by-side columns of colWidth are built. For example, a width of
                    // 900 puts the columns at X, X+300 and X+600.
                    if ((hasLeft && !hasCenter && !hasRight) ||
                        (!hasLeft && hasCenter && !hasRight) ||
                        (!hasLeft && !hasCenter && hasRight))
                    {
                        rect.Width = marginBounds.Width;
                        _printProperties.HeaderLeftRect = rect;
                        _printProperties.HeaderCenterRect = rect;
                        _printProperties.HeaderRightRect = rect;
                    }
                    else
                    {
                        rect.Width = colWidth;
                        _printProperties.HeaderLeftRect = rect;
                        rect.X += colWidth;
                        _printProperties.HeaderCenterRect = rect;
                        rect.X += colWidth;
                        _printProperties.HeaderRightRect = rect;
                    }

                    // The second header line sits directly under the first band. The date range
                    // and the print date share this Y: the range on the left half and the print
                    // date on the right.
                    rect.Y += headerHeight;
                    if (_printProperties.IncludeDateRange && !String.IsNullOrWhiteSpace(_printProperties.Header2Range))
                    {
                        rect.X = marginBounds.X;
                        rect.Width = marginBounds.Width / 2;
                        sf.Alignment = StringAlignment.Near;
                        height = (Int32)gfx.MeasureString(_printProperties.Header2Range, _printProperties.DateDisplayFont, colWidth, sf).Height;
                        rect.Height = height;
                        _printProperties.Header2RangeRect = rect;
                    }
                    if (_printProperties.IncludePrintDate)
                    {
                        rect.X = marginBounds.X + (marginBounds.Width / 2);
                        rect.Width = marginBounds.Width / 2;
                        sf.Alignment = StringAlignment.Far;
                        // The print date is taken at layout time, so each recalculation, including
                        // each dialog pass, stamps the current time.
                        _printProperties.Header2Date = String.Format("Printed: {0}", DateTime.Now);
                        height = (Int32)gfx.MeasureString(_printProperties.Header2Date, _printProperties.Header2Font, colWidth, sf).Height;
                        rect.Height = height;
                        _printProperties.Header2DateRect = rect;
                    }

                    // FOOTER
                    Int32 footerHeight = 0;
                    // Footer parts are measured like the header parts, and the tallest sets one
                    // shared footerHeight. Unlike the header, the footer always uses three
                    // columns.
                    if (!String.IsNullOrWhiteSpace(_printProperties.FooterLeft))
                    {
                        Int32 totalHeight = 0;
                        String[] lines = _printProperties.FooterLeft.Split(new String[] { "\r\n" }, StringSplitOptions.None);
                        foreach (String line in lines)
                        {
                            if (String.IsNullOrWhiteSpace(line))
                            {
                                totalHeight += (Int32)gfx.MeasureString("A", _printProperties.FooterLeftFont, colWidth, sf).Height;
                            }
                            else
                            {
                                totalHeight += (Int32)gfx.MeasureString(line, _printProperties.FooterLeftFont, colWidth, sf).Height;
                            }
                        }
                        footerHeight = Math.Max(totalHeight, footerHeight);
                    }
                    if (!String.IsNullOrWhiteSpace(_printProperties.FooterCenter))
                    {
                        Int32 totalHeight = 0;
                        String[] lines = _printProperties.FooterCenter.Split(new String[] { "\r\n" }, StringSplitOptions.None);
                        foreach (String line in lines)
                        {
                            if (String.IsNullOrWhiteSpace(line))
                            {
                                totalHeight += (Int32)gfx.MeasureString("A", _printProperties.FooterCenterFont, colWidth, sf).Height;
                            }
                            else
                            {
                                totalHeight += (Int32)gfx.MeasureString(line, _printProperties.FooterCenterFont, colWidth, sf).Height;
                            }
                        }
                        footerHeight = Math.Max(totalHeight, footerHeight);
                    }
                    if (!String.IsNullOrWhiteSpace(_printProperties.FooterRight))
                    {
                        Int32 totalHeight = 0;
                        String[] lines = _printProperties.FooterRight.Split(new String[] { "\r\n" }, StringSplitOptions.None);
                        foreach (String line in lines)
                        {
                            if (String.IsNullOrWhiteSpace(line))
                            {
                                totalHeight += (Int32)gfx.MeasureString("A", _printProperties.FooterRightFont, colWidth, sf).Height;
                            }
                            else
                            {
                                totalHeight += (Int32)gfx.MeasureString(line, _printProperties.FooterRightFont, colWidth, sf).Height;
                            }
                        }
                        footerHeight = Math.Max(totalHeight, footerHeight);
                    }

                    rect.X = marginBounds.X;
                    Int32 maxHeight = _printProperties.Document.DefaultPageSettings.Landscape == true ? (Int32)_printProperties.Document.DefaultPageSettings.PrintableArea.Width : (Int32)_printProperties.Document.DefaultPageSettings.PrintableArea.Height;
                    Int32 minYMargin = _printProperties.Document.DefaultPageSettings.Landscape == true ? (Int32)_printProperties.Document.DefaultPageSettings.PrintableArea.Y : (Int32)_printProperties.Document.DefaultPageSettings.PrintableArea.Y / 3;
                    // The footer is placed up from the bottom of the printable area, whose height
                    // is its width in landscape. The gap below it is the full vertical offset in
                    // landscape and a third of it in portrait. For example, a portrait height of
                    // 1050, a footer of 40 and an offset of 18 give 1050−40−6 = 1004.
                    rect.Y = maxHeight - footerHeight - minYMargin;

                    if (_printProperties.IncludePageNumber)
                    {
                        // A fixed sample text gives the page-number line's height. The footer band
                        // moves up by that height so the line fits beneath it. If the measured
                        // height is 0, Footer2Rect's height is left as it was.
                        String pageText = "Page 999 of 999";
                        height = (Int32)gfx.MeasureString(pageText, _printProperties.Footer2Font, colWidth, sf).Height;
                        if (height > 0)
                        {
                            _printProperties.Footer2Rect.Height = height;
                            rect.Y -= height;
                        }
                    }
                    rect.Width = colWidth;
                    rect.Height = footerHeight;
                    _printProperties.FooterLeftRect = rect;
                    rect.X += colWidth;
                    _printProperties.FooterCenterRect = rect;
                    rect.X += colWidth;
                    _printProperties.FooterRightRect = rect;

                    if (_printProperties.IncludePageNumber)
                    {
                        // The page number takes the right half, directly below the footer band.
                        // Continuing the example, an 18-unit page line moves the footer to 986,
                        // and the page number then starts at 986 + 40 = 1026.
                        _printProperties.Footer2Rect.X = marginBounds.X + (marginBounds.Width / 2);
                        _printProperties.Footer2Rect.Width = marginBounds.Width / 2;
                        _printProperties.Footer2Rect.Y = rect.Bottom;
                    }
                }
            }
        }
        /// <summary>
        /// Runs at the start of every print job, dry runs included. Each job therefore gets a new
        /// renderer, and the page count read after CalculatePageSizeAndMargins comes from the
        /// renderer built for the dry run. _previewing is also true for dry runs, because a
        /// PreviewPrintController reports its jobs as PrintToPreview.
        /// </summary>
        void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            _gridRenderer = new PrintDocumentGridRenderer(this);
            _gridRenderer.Options = PrintParameters.PrintGridFlags;
            _currentPage = _printProperties.Document.PrinterSettings.FromPage;
            _previewing = e.PrintAction == PrintAction.PrintToPreview;
        }
        void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // flags starts at zero, so the removals clear nothing and each case leaves exactly one
            // scaling flag set. Any other option falls to ActualSize. The result replaces the
            // options set in BeginPrint.
            PrintGridFlags flags = 0;
            switch (_printProperties.PageScaleOption)
            {
                case PageScalingOption.FitToPage:
                    flags = flags | PrintGridFlags.FitToPage; // Fit All Columns to a Page
                    flags = flags & ~PrintGridFlags.FitToPageWidth; // Remove Fit All Columns on All Pages
                    flags = flags & ~PrintGridFlags.ActualSize; // Remove Actual Size
                    break;

                case PageScalingOption.FitToPageWidth:
                    flags = flags | PrintGridFlags.FitToPageWidth;  // Fit All Columns on All Pages
                    flags = flags & ~PrintGridFlags.FitToPage; // Remove Fit All Columns to a Page
                    flags = flags & ~PrintGridFlags.ActualSize; // Remove Actual Size
                    break;

                default:
                    flags = flags | PrintGridFlags.ActualSize; // Actual Size
                    flags = flags & ~PrintGridFlags.FitToPageWidth; // Remove Fit All Columns on All Pages
                    flags = flags & ~PrintGridFlags.FitToPage; // Remove Fit All Columns to a Page
                    break;
            }
            _gridRenderer.Options = flags;
            // Setup runs on every page, before the dry-run check, so the dry run still gives the
            // renderer its pagination.
            _gridRenderer.Setup(e);     // to render page correctly when it is not the first time

            if (_printProperties.IsDryRun)
            {
                // this is only in the print routine to set our margins and break on all pages not actual printing
                _printProperties.IsDryRun = false;
                e.HasMorePages = false;
                e.Cancel = true;
                return;
            }

            // Mono's libgdiplus places text on a printer's page in points, while lines and fills
            // follow the page unit (hundredths of an inch): there the page is drawn in points,
            // scaled to hundredths of an inch, so text and cells land where the layout puts them.
            if (!_previewing && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // 0.72 converts hundredths of an inch to points: 100 units become 72 points, which
                // is one inch.
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }

            // Size the page
            float sizePercent = (float)(_printProperties.SizePercent / 100.0);
            // SizePercent is a percentage, so 80 gives a scale of 0.8. This scale combines with
            // any Unix scaling above.
            e.Graphics.ScaleTransform(sizePercent, sizePercent);

            // Preview graphics are shifted by PrintableArea's offset. The translation is
            // prepended, so the offset is scaled along with the page.
            if (_previewing)
                e.Graphics.TranslateTransform(e.PageSettings.PrintableArea.X, e.PageSettings.PrintableArea.Y);
            else                // Some cut off at the bottom right, so bring it in slightly
                e.Graphics.ScaleTransform(0.97f, 0.97f);

            // Draw DataView
            e.HasMorePages = _currentPage < _printProperties.Document.PrinterSettings.ToPage;
            // HasMorePages stays true while _currentPage is below ToPage. With FromPage 2 and
            // ToPage 4, pages 2, 3 and 4 print, and only the last gets false, which also tells
            // DrawHeadersAndFooters that this is the last page.
            DrawHeadersAndFooters(e.Graphics, e.MarginBounds, !e.HasMorePages);
            // The renderer takes zero-based page indices, so page 2 is index 1.
            _gridRenderer.PrintPage(e, _currentPage - 1);
            _currentPage++;
        }
        #endregion

        #endregion

        #endregion
    }
}
