/*
 * Lets the grid print its headers and footers, save itself as a PDF for logging, count rows, and
 * edit cell values while keeping the in-memory data, the cell text and the database in step. It
 * also reorders rows or columns by dragging and keeps _dvColumns in the same order. Orientation
 * decides which axis holds the data columns: when Inverted, each grid row is a data column and
 * each grid column is a date line; otherwise it is the other way round. OnBeforeEdit stores the
 * old value in _currentEditValue and _undoValue. OnAfterEdit passes the filtered new text to
 * UpdateValue, which uses _currentEditValue to find the entry to replace, and then clears both
 * fields. UpdateValues sets _currentEditValue itself for each pair before calling UpdateValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using DevExpress.XtraCharts;
using DataTable = System.Data.DataTable;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1FlexGrid
    {
        /// <summary>
        /// Draws every header and footer text from _printProperties into its own preset rectangle.
        /// The header follows the first-page-only rule and the footer follows the last-page-only
        /// rule, which depends on isLastPage. marginBounds is used only to size the page-number
        /// text.
        /// </summary>
        private void DrawHeadersAndFooters(Graphics graphics, Rectangle marginBounds, bool isLastPage)
        {
            //Set the antialias mode
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            // One StringFormat is shared by every DrawString call, so Alignment is set again
            // before each call. LineLimit keeps a partly fitting last line from being drawn.
            using (StringFormat format = new StringFormat(StringFormatFlags.LineLimit))
            {
                // This test is true on every page when HeaderFirstPageOnly is false, and only on
                // page 1 when it is true.
                if (_printProperties.HeaderFirstPageOnly == false || (_printProperties.HeaderFirstPageOnly && _currentPage == 1))
                {

                    //		Draw the header
                    format.Alignment = StringAlignment.Near;
                    using (SolidBrush brush = new SolidBrush(_printProperties.HeaderLeftForeColor))
                    {
                        graphics.DrawString(_printProperties.HeaderLeft, _printProperties.HeaderLeftFont, brush, _printProperties.HeaderLeftRect, format);
                    }
                    format.Alignment = StringAlignment.Center;
                    using (SolidBrush brush = new SolidBrush(_printProperties.HeaderCenterForeColor))
                    {
                        graphics.DrawString(_printProperties.HeaderCenter, _printProperties.HeaderCenterFont, brush, _printProperties.HeaderCenterRect, format);
                    }
                    format.Alignment = StringAlignment.Far;
                    using (SolidBrush brush = new SolidBrush(_printProperties.HeaderRightForeColor))
                    {
                        graphics.DrawString(_printProperties.HeaderRight, _printProperties.HeaderRightFont, brush, _printProperties.HeaderRightRect, format);
                    }
                }

                // The date-range line needs IncludeDateRange, text that is not blank, and the same
                // first-page rule as the header.
                if (_printProperties.IncludeDateRange)
                {
                    if (string.IsNullOrWhiteSpace(_printProperties.Header2Range) == false)
                    {
                        format.Alignment = StringAlignment.Near;
                        if (_printProperties.HeaderFirstPageOnly == false || (_printProperties.HeaderFirstPageOnly && _currentPage == 1))
                        {
                            using (SolidBrush brush = new SolidBrush(_printProperties.DateDisplayForeColor))
                            {
                                graphics.DrawString(_printProperties.Header2Range, _printProperties.DateDisplayFont, brush, _printProperties.Header2RangeRect, format);
                            }
                        }
                    }
                }

                //		Draw the footer
                if (_printProperties.FooterLastPageOnly == false || (_printProperties.FooterLastPageOnly && isLastPage))
                {
                    // Footer texts are drawn on every page, or only on the last page when
                    // FooterLastPageOnly is set.
                    format.Alignment = StringAlignment.Near;
                    using (SolidBrush brush = new SolidBrush(_printProperties.FooterLeftForeColor))
                    {
                        graphics.DrawString(_printProperties.FooterLeft, _printProperties.FooterLeftFont, brush, _printProperties.FooterLeftRect, format);
                    }

                    format.Alignment = StringAlignment.Center;
                    using (SolidBrush brush = new SolidBrush(_printProperties.FooterCenterForeColor))
                    {
                        graphics.DrawString(_printProperties.FooterCenter, _printProperties.FooterCenterFont, brush, _printProperties.FooterCenterRect, format);
                    }

                    format.Alignment = StringAlignment.Far;
                    using (SolidBrush brush = new SolidBrush(_printProperties.FooterRightForeColor))
                    {
                        graphics.DrawString(_printProperties.FooterRight, _printProperties.FooterRightFont, brush, _printProperties.FooterRightRect, format);
                    }
                }

                //		Draw the date (if requested)
                if (_printProperties.IncludePrintDate)
                {
                    // The print date is not tied to the header's first-page rule, so it appears on
                    // every page whenever IncludePrintDate is set.
                    format.Alignment = StringAlignment.Far;
                    using (SolidBrush brush = new SolidBrush(_printProperties.Header2ForeColor))
                    {
                        graphics.DrawString(_printProperties.Header2Date, _printProperties.Header2Font, brush, _printProperties.Header2DateRect, format);
                    }
                }

                //		Draw the page number (if requested)
                if (_printProperties.IncludePageNumber)
                {
                    format.Alignment = StringAlignment.Far;
                    using (SolidBrush brush = new SolidBrush(_printProperties.Footer2ForeColor))
                    {
                        // For example, page 2 of a 5-page render gives "Page 2 of 5". The total
                        // comes from _gridRenderer.
                        string pageText = string.Format("Page {0} of {1}", _currentPage, _gridRenderer.PageCount);
                        var thirdWidth = marginBounds.Width / 3;
                        // Measures the text wrapped to a third of the margin width and writes that
                        // height into Footer2Rect, so the stored rectangle fits the current text
                        // on every page.
                        _printProperties.Footer2Rect.Height = (int)graphics.MeasureString(pageText, _printProperties.Footer2Font, thirdWidth, format).Height;
                        graphics.DrawString(pageText, _printProperties.Footer2Font, brush, _printProperties.Footer2Rect, format);
                    }
                }

            }

        }


        #region PDF Preview
// ReSharper disable once UnusedMember.Local
        private void PrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Clears the preview flag once the print job ends.
            _previewing = false;
        }

        /// <summary>
        /// Renders the grid to a PDF and saves it in the logged-documents folder as "&lt;view
        /// name&gt;_&lt;timestamp&gt;.PDF". It then records the file name, the user and Comment
        /// through dataLoggedDocs. If no storage path is set, it only shows a warning. The PDF is
        /// disposed in both cases.
        /// </summary>
        private void LogPrintedDocument(string Comment)
        {
            using (var pdf = PrintGridToPDF())
            {
                pdf.DocumentInfo.Creator = "Operator10®";
                pdf.DocumentInfo.Title = "Operator10 Logged Document";

                var pdfPath = userVars.Storage.GetLoggedDocsPath();
                if (!string.IsNullOrEmpty(pdfPath))
                {
                    // The folder is created on first use, so a missing folder does not make Save
                    // fail.
                    if (!System.IO.Directory.Exists(pdfPath))
                    {
                        System.IO.Directory.CreateDirectory(pdfPath);
                    }
                    var fileName = $"{_dvName}_{DateTime.Now.ToYYYYMMDDHHMM()}.PDF";
                    var fullName = System.IO.Path.Combine(pdfPath, fileName);
                    pdf.Save(fullName);
                    // Only the bare file name is logged, not the full path.
                    dataLoggedDocs.LogDocComplete(_facDir, DataViewName, fileName, 1, ZendeLiaLicense.UserName, Comment);
                }
                else
                {
                    ZendeLiaMessageBox.Show(FindForm(), "Cannot save logged document:  storage path not defined.", "Cannot Save Document", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        /// <summary>
        /// Runs the print document through a PreviewPrintController, which captures each printed
        /// page as an image instead of sending it to a printer. Each image is then placed on its
        /// own PDF page. The caller owns the returned document and must dispose it, as
        /// LogPrintedDocument does.
        /// </summary>
        private C1.C1Pdf.C1PdfDocument PrintGridToPDF()
        {
            var pd = new C1.C1Pdf.C1PdfDocument();
            pd.DocumentInfo.CreationDate = DateTime.Now;

            pd.ImageQuality = C1.C1Pdf.ImageQualityEnum.High;
            pd.Landscape = _printProperties.Document.DefaultPageSettings.Landscape;
            pd.Compression = C1.C1Pdf.CompressionEnum.None;
            // In landscape the paper dimensions are swapped, so a page reported as 850 by 1100
            // becomes 1100 wide by 850 high.
            if (pd.Landscape)
            {
                pd.PageSize = new SizeF(_printProperties.Document.DefaultPageSettings.PaperSize.Height, _printProperties.Document.DefaultPageSettings.PaperSize.Width);
            }
            else
            {
                pd.PageSize = new SizeF(_printProperties.Document.DefaultPageSettings.PaperSize.Width, _printProperties.Document.DefaultPageSettings.PaperSize.Height);
            }
            // A level-0 bookmark named after the view. Each page adds a level-1 bookmark under it.
            pd.AddBookmark(_dvName, 0, 0);

            // The page rectangle is inset by the print margins. For example, a width of 1100 with
            // left and right margins of 50 gives a width of 1000.
            var drawRect = new RectangleF(pd.PageRectangle.X + _printProperties.MarginLeft, pd.PageRectangle.Y + _printProperties.MarginTop,
                pd.PageRectangle.Width - (_printProperties.MarginLeft + _printProperties.MarginRight),
                pd.PageRectangle.Height - (_printProperties.MarginTop + _printProperties.MarginBottom));
            // For landscape, the inset rectangle's width and height are exchanged, keeping its
            // top-left corner.
            if (pd.Landscape)
            {
                drawRect = new RectangleF(drawRect.Location, new SizeF(drawRect.Height, drawRect.Width));
            }
            
            // The current controller is saved so it can be put back once the in-memory render has
            // finished.
            var printController = PrintParameters.PrintDocument.PrintController;
            var previewPrintController = new System.Drawing.Printing.PreviewPrintController();
            PrintParameters.PrintDocument.PrintController = previewPrintController;
            // Print runs the full print cycle of the document, including its page events, and the
            // preview controller collects the resulting page images.
            PrintParameters.PrintDocument.Print();

            PrintParameters.PrintDocument.PrintController = printController;

            // GetPreviewPageInfo returns one entry per rendered page, in order.
            var pageInfo = previewPrintController.GetPreviewPageInfo();
            for (var i = 0; i < pageInfo.Length; i++)
            {
                // A new C1PdfDocument already has a first page, so NewPage is called only from the
                // second image on.
                if (i > 0)
                {
                    pd.NewPage();
                }
                pd.DrawImage(pageInfo[i].Image, drawRect);

                pd.AddBookmark($"Page {i + 1}", 1, drawRect.Top);
            }

            return pd;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Counts the non-summary lines along the data axis: grid columns when Inverted, grid rows
        /// otherwise, skipping fixed ones. Every counted line must hold a RowAttributes in
        /// UserData, or the cast fails.
        /// </summary>
        public int CountDataRows()
        {
            int count = 0;
            if (Inverted)
            {
                for (int idx = Cols.Fixed; idx < Cols.Count; idx++)
                {
                    if (((RowAttributes)Cols[idx].UserData).IsSummary == false)
                    {
                        count++;
                    }
                }
            }
            else
            {
                for (int idx = Rows.Fixed; idx < Rows.Count; idx++)
                {
                    if (((RowAttributes) Rows[idx].UserData).IsSummary == false)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Same as CountDataRows, but it also skips hidden lines. Here the axis comes from the
        /// _orientation field instead of the Inverted property.
        /// </summary>
        public int CountVisibleDataRows()
        {
            int count = 0;
            if (_orientation == GridOrientation.Normal)
            {
                for (int idx = Rows.Fixed; idx < Rows.Count; idx++)
                {
                    if ((((RowAttributes) Rows[idx].UserData).IsSummary == false) && (Rows[idx].Visible))
                    {
                        count++;
                    }
                }
            }
            else
            {
                for (int idx = Cols.Fixed; idx < Cols.Count; idx++)
                {
                    if ((((RowAttributes)Cols[idx].UserData).IsSummary == false) && (Cols[idx].Visible))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Chooses the axis by whether the first non-fixed row carries UserData, not by
        /// orientation. If it does, summary rows are counted; if not, summary columns are counted.
        /// </summary>
        public int CountSummaryRows()
        {
            int count = 0;
            if (Rows[Rows.Fixed].UserData != null)
            {
                for (int idx = Rows.Fixed; idx < Rows.Count; idx++)
                {
                    if (((RowAttributes) Rows[idx].UserData).IsSummary)
                    {
                        count++;
                    }
                }
            }
            else
            {
                for (int idx = Cols.Fixed; idx < Cols.Count; idx++)
                {
                    if (((RowAttributes)Cols[idx].UserData).IsSummary)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Scans the data column at index theCol for the first entry whose source time equals
        /// theDate exactly. If none is found, it returns TypedData.Blank.
        /// </summary>
        public TypedData GetDataValue(int theCol, DateTime theDate)
        {
            foreach (TypedData theData in _dvColumns[theCol].DataArray)
            {
                if (theData.Source.DateTime.Equals(theDate))
                {
                    return theData;
                }
            }
            return TypedData.Blank;
        }

        /// <summary>
        /// Applies a batch of edits over one shared Sql connection. Each Key is the value being
        /// replaced, so it becomes _currentEditValue before UpdateValue looks it up. Each Value
        /// gives the cell and the new content. If the connection is not open, no value changes.
        /// </summary>
        public void UpdateValues(List<KeyValuePair<TypedData, DVDataObject>> dataList, bool warnLimit = true)
        {
            // An empty list returns before redraw is touched.
            if (dataList.Count == 0)
            {
                return;
            }
            // Repainting is suspended so the grid is not redrawn after every cell update.
            SetGridRedraw(false);            
            {
                using (Sql sql = new Sql())
                {
                    if ((sql != null) && (sql.ConnectionOpen))
                    {
                        foreach (KeyValuePair<TypedData, DVDataObject> pair in dataList)
                        {
                            _currentEditValue = pair.Key;
                            UpdateValue(pair.Value.Row, pair.Value.Col, pair.Value.Value, warnLimit, sql);
                        }
                    }
                }
            }
            SetGridRedraw(true);
        }

        /// <summary>
        /// Builds a TypedData from theValue and stamps it with the line date and the column's
        /// facility, location, parameter and decimal places. It then updates the column's
        /// DataArray, writes the cell text, saves the value through dataData.UpdateItem and, if
        /// asked, warns about limits. When sql is null, a connection is opened here and disposed at
        /// the end. A connection passed in is used but not disposed.
        /// </summary>
        public void UpdateValue(int theRow, int theCol, object theValue, bool warnLimit, Sql sql = null)
        {
            Sql localSql = sql;
            if (localSql == null)
            {
                localSql = new Sql();
            }
            if ((localSql != null) && (localSql.ConnectionOpen))
            {
                // When Inverted, the grid row picks the data column. Otherwise the grid column
                // does.
                DVColumn dataColumn = _dvColumns.GetColumn((_orientation == GridOrientation.Inverted) ? theRow : theCol);
                TypedData theTypedData;
                if (theValue is TypedData)
                {
                    theTypedData = new TypedData(theValue);
                }
                else if (theValue is string theString)
                {
                    if (!string.IsNullOrEmpty(theString))
                    {
                        // Percent and currency symbols are stripped before parsing, so "12.5%"
                        // becomes "12.5".
                        theTypedData = new TypedData(theString.Replace(userVars.percentSymbol, "").Replace(userVars.currencySymbol, "").Trim());
                    }
                    else
                    {
                        // An empty string clears the value. A null value is not a string, so it
                        // takes the general branch below.
                        theTypedData = TypedData.Blank;
                    }
                }
                else
                {
                    theTypedData = new TypedData(theValue);
                }
                
                // The date of the line comes from the RowAttributes on the date axis: the column
                // when Inverted, the row otherwise.
                DateTime lineDate = (_orientation == GridOrientation.Inverted) ? ((RowAttributes) Cols[theCol].UserData).RowDateTime : ((RowAttributes) Rows[theRow].UserData).RowDateTime;
                theTypedData.Source.DateTime = lineDate;
                theTypedData.Source.FacName = dataColumn.FacName;
                theTypedData.Source.LocName = dataColumn.LocName;
                theTypedData.Source.ParName = dataColumn.ParName;
                theTypedData.DecimalPlaces = dataColumn.Decimal;

                // With no value being replaced, this is a new entry. It is appended unless
                // theValue is null.
                if (_currentEditValue == null)
                {
                    if (theValue != null)
                    {
                        dataColumn.DataArray.Add(theTypedData);
                    }
                }
                else
                {
                    // Looks for the first entry that matches the replaced value on date, facility,
                    // location, parameter and value. A blank new value removes it and any other
                    // value replaces it. If nothing matches, DataArray stays as it is, but the
                    // cell and the database are still updated below.
                    for (int idx = 0; idx < dataColumn.DataArray.Count; idx++)
                    {
                        if (dataColumn.DataArray[idx].Source.DateTime == _currentEditValue.Source.DateTime &&
                            dataColumn.DataArray[idx].Source.FacName == _currentEditValue.Source.FacName &&
                            dataColumn.DataArray[idx].Source.LocName == _currentEditValue.Source.LocName &&
                            dataColumn.DataArray[idx].Source.ParName == _currentEditValue.Source.ParName &&
                            dataColumn.DataArray[idx].Value == _currentEditValue.Value)
                        {
                            if (theTypedData.IsBlank())
                            {
                                dataColumn.DataArray.RemoveAt(idx);
                            }
                            else
                            {
                                dataColumn.DataArray[idx] = theTypedData;
                            }
                            break;
                        }
                    }

                }

                // Time and Date values use the user's formats, Blank empties the cell, and any
                // other type uses its default ToString.
                switch (theTypedData.Type)
                {
                    case TypedData.DataType.Time:
                        this[theRow, theCol] = theTypedData.ToString(userVars.timeFormat);
                        break;
                    case TypedData.DataType.Blank:
                        this[theRow, theCol] = null;
                        break;
                    default:
                        if (theTypedData.Type == TypedData.DataType.Date)
                        {
                            this[theRow, theCol] = theTypedData.ToString(userVars.dateFormat);
                        }
                        else
                        {
                            this[theRow, theCol] = theTypedData.ToString();
                        }
                        break;
                }

                // The database write happens even if no DataArray entry matched. If it fails, an
                // error box is shown, but the grid keeps the new text.
                if (!dataData.UpdateItem(dataColumn.FacDir, dataColumn.LocName, dataColumn.ParName, lineDate, theTypedData, localSql))
                {
                    ZendeLiaMessageBox.Show(string.Format("Failed to update value for {0}:{1}:{2}", dataColumn.FacDir, dataColumn.LocName, dataColumn.ParName), "Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Blank values and the AlphaCode, Date, Time and TextNote types are never checked.
                // A limit equal to TypedData.Blank.Value counts as unset. For example, with limits
                // 5 and 10, a value of 12 fails the upper test.
                if (warnLimit && (theTypedData.IsBlank() == false))
                {
                    switch (theTypedData.Type)
                    {
                        case TypedData.DataType.AlphaCode:
                        case TypedData.DataType.Date:
                        case TypedData.DataType.Time:
                        case TypedData.DataType.TextNote:
                            break;
                        default:
                            if (((dataColumn.UpperLimit != TypedData.Blank.Value) && (theTypedData.Value > dataColumn.UpperLimit)) ||
                                ((dataColumn.LowerLimit != TypedData.Blank.Value) && (theTypedData.Value < dataColumn.LowerLimit)))
                            {
                                theTypedData.DecimalPlaces = dataColumn.Decimal;

                                // When both limits are set, one range message is shown, such as
                                // "Value 12 is outside the limit range of 5-10". Otherwise only
                                // one limit is set, and the message and title name that limit.
                                if (((new TypedData(dataColumn.LowerLimit).IsBlank() == false) && (new TypedData(dataColumn.UpperLimit).IsBlank()) == false))
                                {
                                    // Can warn for both
                                    ZendeLiaMessageBox.Show(FindForm(), string.Format("Value {0} is outside the limit range of {1}-{2}", theTypedData.ToString(), dataColumn.LowerLimit, dataColumn.UpperLimit), "Outside Limits", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    ZendeLiaMessageBox.Show(FindForm(), (new TypedData(dataColumn.LowerLimit).IsBlank() == false ) ? string.Format("Value {0} exceeds lower limit of {1}", theTypedData.ToString(), dataColumn.LowerLimit) 
                                            : string.Format("Value {0} exceeds upper limit of {1}", theTypedData.ToString(), dataColumn.UpperLimit),
                                            (new TypedData(dataColumn.LowerLimit).IsBlank() == false) ? "Lower Limit Exceeded" : "Upper Limit Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            break;
                    }
                }
                // Only a connection opened by this call is disposed here.
                if (sql == null)
                {
                    localSql.Dispose();
                }
            }
        }

        #endregion //Public Methods

        #region Protected Methods

        /// <summary>
        ///     Temporary method to ensure operation when row dragging across a range of selected rows.
        /// </summary>
        /// <param name="HoverRow"></param>
        private void PerformRowDrop(int HoverRow)
        {
            // When a multi-row selection includes the dragged row, the whole block is moved.
            // Otherwise only the dragged row moves. Each grid move is matched in _dvColumns so
            // data columns keep their order.
            int HoverRow_temp = HoverRow;

            if (Selection.r2 - Selection.r1 > 0)
            {
                if (Selection.ContainsRow(_dragIndex))
                {
                    // Dropping onto a row inside the same selection does nothing.
                    if (Selection.ContainsRow(HoverRow_temp))
                    {
                        return; // Can't drag within group
                    }
                    int offset = 0;

                    // Handle multiple selection row dragging
                    if (HoverRow_temp > Selection.r2)
                    {
                        // Moving from the bottom up keeps the rows not yet moved at their original
                        // indexes. For example, selection 3..5 dropped at 8: 5 goes to 8, 4 goes
                        // to 7, 3 goes to 6, and 6..8 is selected again.
                        for (int row = Selection.r2; row >= Selection.r1; row--) // Proceed in reverse
                        {
                            Rows[row].Move(HoverRow_temp - offset);
                            _dvColumns.MoveColumn(row, HoverRow_temp - offset);
                            offset++;
                        }
                        // offset now equals the block size, so the new block ends at the hover
                        // row.
                        Select(HoverRow_temp - (offset - 1), Cols.Fixed, HoverRow_temp, LastDataEntryCell.ColumnNumber, false);
                        SetDirty(true);
                    }
                    else
                    {
                        // Moving upward, rows go top-down to the hover row plus the offset. For
                        // example, selection 5..7 dropped at 2: 5 goes to 2, 6 goes to 3, 7 goes
                        // to 4, and 2..4 is selected.
                        for (int row = Selection.r1; row <= Selection.r2; row++)
                        {
                            Rows[row].Move(HoverRow_temp + offset);
                            _dvColumns.MoveColumn(row, HoverRow_temp + offset);
                            offset++;
                        }
                        Select(HoverRow_temp, Cols.Fixed, HoverRow_temp + (offset - 1), LastDataEntryCell.ColumnNumber, false);
                        SetDirty(true);
                    }
                    return;
                }
            }
            if (_dragIndex != HoverRow_temp)
            {
                Rows[_dragIndex].Move(HoverRow_temp);
                _dvColumns.MoveColumn(_dragIndex, HoverRow_temp);

                // Highlight the track minipulator row
                // track
                if (Selection.IsValid)
                {
                    // If the moved row was selected, the selection follows it to its new place.
                    if (Selection.ContainsRow(_dragIndex))
                    {
                        // Did not drag outside of the selected drag range.
                        Select(HoverRow_temp, Cols.Fixed, HoverRow_temp, LastDataEntryCell.ColumnNumber, false);
                    }
                    else
                    {
                        // A row moved from below the selection to at or above its top pushes the
                        // selection down by one. Every other case shifts the selection up by one.
                        if ((HoverRow_temp <= Selection.r1) && (_dragIndex > Selection.r1))
                        {
                            Select(Selection.r1 + 1, Cols.Fixed, Selection.r2 + 1, LastDataEntryCell.ColumnNumber, false);
                        }
                        else
                        {
                            Select(Selection.r1 - 1, Cols.Fixed, Selection.r2 - 1, LastDataEntryCell.ColumnNumber, false);
                        }
                    }
                }

                SetDirty(true);
            }
        }

        /// <summary>
        ///     Temporary method to ensure operation when column dragging across a range of selected columns.
        /// </summary>
        /// <param name="HoverColumn"></param>
        private void PerformColumnDrop(int HoverColumn)
        {
            // Works like PerformRowDrop on columns. Here the selection runs from the first
            // non-fixed row to the last data-entry row.
            int HoverCol_temp = HoverColumn;

            if (Selection.c2 - Selection.c1 > 0)
            {
                if (Selection.ContainsCol(_dragIndex))
                {
                    if (Selection.ContainsCol(HoverCol_temp))
                    {
                        return; // Can't drag within group
                    }
                    int offset = 0;

                    // Handle multiple selection row dragging
                    if (HoverCol_temp > Selection.c2)
                    {
                        // Moving right to left keeps the columns not yet moved at their original
                        // indexes. For example, 3..5 dropped at 8 ends up as 6..8.
                        for (int col = Selection.c2; col >= Selection.c1; col--) // Proceed in reverse
                        {
                            Cols[col].Move(HoverCol_temp - offset);
                            _dvColumns.MoveColumn(col, HoverCol_temp - offset);
                            offset++;
                        }
                        Select(Rows.Fixed, HoverCol_temp - (offset - 1), LastDataEntryCell.RowNumber, HoverCol_temp, false);
                        SetDirty(true);
                    }
                    else
                    {
                        // Moving left to right keeps the block in order at the hover column and
                        // the columns after it.
                        for (int col = Selection.c1; col <= Selection.c2; col++)
                        {
                            Cols[col].Move(HoverCol_temp + offset);
                            _dvColumns.MoveColumn(col, HoverCol_temp + offset);
                            offset++;
                        }
                        Select(Rows.Fixed, HoverCol_temp, LastDataEntryCell.RowNumber, HoverCol_temp + (offset - 1), false);
                        SetDirty(true);
                    }
                    return;
                }
            }
            if (_dragIndex != HoverCol_temp)
            {
                Cols[_dragIndex].Move(HoverCol_temp);
                _dvColumns.MoveColumn(_dragIndex, HoverCol_temp);
                // Highlight the track minipulator row
                // track
                SetDirty(true);
                // Unlike the row version, the view is marked dirty here before the selection is
                // adjusted.
                if (Selection.IsValid)
                {
                    if (Selection.ContainsCol(_dragIndex))
                    {
                        // Did not drag outside of the selected drag range.
                        Select(Rows.Fixed, HoverCol_temp, LastDataEntryCell.RowNumber, HoverCol_temp, false);
                    }
                    else
                    {
                        // A column moved from the right of the selection to at or left of its
                        // first column shifts the selection right by one. Every other case shifts
                        // it left by one.
                        if ((HoverCol_temp <= Selection.c1) && (_dragIndex > Selection.c1))
                        {
                            Select(Rows.Fixed, Selection.c1 + 1, LastDataEntryCell.RowNumber, Selection.c2 + 1, false);
                        }
                        else
                        {
                            Select(Rows.Fixed, Selection.c1 - 1, LastDataEntryCell.RowNumber, Selection.c2 - 1, false);
                        }
                    }
                }
            }
        }

        #endregion //Protected Methods


        #region Event Handlers

        /// <summary>
        /// Only users with more than view-only rights, or views with no facility directory, get the
        /// autosize, with _colSizeExtra padding added. The event is always cancelled, so the
        /// built-in autosize never runs.
        /// </summary>
        protected override void OnBeforeAutosizeColumn(RowColEventArgs e)
        {
            if (string.IsNullOrEmpty(_facDir) ||
               (dataUserSecurity.GetSecurityType(_facDir, SecuritySection.DataViews) > SecurityType.ViewOnly))
            {
                AutoSizeCol(e.Col, _colSizeExtra);
            }
            e.Cancel = true;
        }

        protected override void OnBeforeAutosizeRow(RowColEventArgs e)
        {
            // Preventing autosize of data rows, only cap columns
            if (e.Row < Rows.Fixed)
            {
                // Only the last fixed row, the caption row, is sized. The other fixed rows are
                // cancelled, and data rows keep the default behaviour.
                if (e.Row == Rows.Fixed - 1)
                {
                    int longest = -1;
                    // Longest stays -1 when there are no data columns, and the row is then left
                    // at its current height.
                    foreach (DVColumn col in _dvColumns)
                    {
                        // Only columns past the fixed ones count. When two captions have the same
                        // length, the first one is kept. longest stores col.Index and is then used
                        // as the _dvColumns index.
                        if (col.Index >= Cols.Fixed)
                        {
                            if ((longest == -1) || (_dvColumns[longest].Caption.Length < col.Caption.Length))
                            {
                                longest = col.Index;
                            }
                        }
                    }

                    if (longest == -1)
                    {
                        e.Cancel = true;
                        return;
                    }

                    Graphics g = CreateGraphics();
                    StringFormat drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Center;
                    drawFormat.LineAlignment = StringAlignment.Near;
                    drawFormat.Trimming = StringTrimming.EllipsisCharacter;
                    
                    // Measures the longest caption wrapped to its column width, using the caption
                    // font if one is set and the fixed style font otherwise.
                    SizeF size = g.MeasureString(_dvColumns[longest].Caption, (_captionFont == null ) ? Styles.Fixed.Font : _captionFont, _dvColumns[longest].Width, drawFormat);

                    // Adds 20 pixels of padding, so a measured 31.4 gives a height of 51.
                    Rows[e.Row].Height = (int) size.Height + 20;
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Edit an individual data cell
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforeEdit(RowColEventArgs e)
        {
            // Editing is refused for summary lines and for cells CellEditAllowed rejects.
            // base.OnBeforeEdit is still called in that case.
            DVColumn dataColumn = _dvColumns.GetColumn(_orientation == GridOrientation.Inverted ? e.Row : e.Col);

            // Cancel for summary rows, summary columns, or for data cells that are not editable.
            if (((_orientation == GridOrientation.Inverted ? ((RowAttributes)Cols[e.Col].UserData).IsSummary : ((RowAttributes) Rows[e.Row].UserData).IsSummary)) || (!CellEditAllowed(e.Row, e.Col)))
            {
                e.Cancel = true;
            }
            else if (dataColumn != null)
            {
                // An empty cell leaves both edit values null, so UpdateValue later treats the edit
                // as a new entry.
                TypedData localEditValue = null;
                DateTime lineDate = (_orientation == GridOrientation.Inverted) ? ((RowAttributes) Cols[e.Col].UserData).RowDateTime : ((RowAttributes) Rows[e.Row].UserData).RowDateTime;
                if (this[e.Row, e.Col] != null)
                {
                    localEditValue = _dvColumns[(_orientation == GridOrientation.Inverted) ? e.Row : e.Col].DataArray.GetElementByDateTime(lineDate);
                    if (localEditValue == null)
                    {
                        // The cell shows text but no stored value exists for its date, so the cell
                        // is emptied and the edit starts from nothing.
                        this[e.Row, e.Col] = null; // Manage error condition
                    }
                    else
                    {
                        if (localEditValue.IsNumber() == false)
                        {
                            this[e.Row, e.Col] = localEditValue.ToString(); // Numerically edit strings or alphacodes
                        }
                        else
                        {
                            // Numbers are shown in general format for editing, so 12.50 shown with
                            // two decimals is edited as "12.5".
                            this[e.Row, e.Col] = localEditValue.Value.ToString("g");
                        }
                    }
                }
                // The same stored object is kept both for UpdateValue to find and for the undo
                // entry.
                _currentEditValue = localEditValue;
                _undoValue = localEditValue;
            }
            base.OnBeforeEdit(e);
        }

        #region Key Strokes

        protected override void OnAfterEdit(RowColEventArgs e)
        {
            // Prevent an edit of a summary cell
            if (_dvColumns.GetColumn(_orientation == GridOrientation.Inverted ? e.Row : e.Col) != null)
            {
                // Only letters, digits, space and + - . : / < > ~ are kept, so "$3.5%" is parsed
                // as "3.5".
                TypedData theData = new TypedData(StringEx.TakeOnly((this[e.Row, e.Col]).ToString(), "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ+-.:/<>~ ".ToCharArray()));
                // A Date or Time entry that parses to 0 puts the previous value back instead of
                // saving.
                if (((theData.Type == TypedData.DataType.Date) || (theData.Type == TypedData.DataType.Time)) && (theData.Value.Equals(0d)))
                {
                    this[e.Row, e.Col] = _currentEditValue;
                }
                else if ((_currentEditValue == null) || (theData.ToString().Equals(_currentEditValue.ToString()) == false))
                {
                    UpdateValue(e.Row, e.Col, theData, true, null);
                    // The undo entry holds the old value for the cell. The redo stack is cleared
                    // because a new edit starts a new branch of history.
                    List<DVDataObject> undoBox = new List<DVDataObject> {new DVDataObject(e.Row, e.Col, _undoValue)};
                    _undoRedo.UndoStack.Push(undoBox);
                    _undoRedo.RedoStack.Clear();
                    UpdateUndoRedoStatus();
                    // Summaries are recalculated for the edited data column only.
                    RecalculateAllSummaries((_orientation == GridOrientation.Inverted ? e.Row : e.Col));
                }
            }
            else
            {
                e.Cancel = true;
            }

            // The edit state is cleared and the numeric editor is reset to NaN, so the next edit
            // starts clean.
            _undoValue = null;
            _currentEditValue = null;
            _numericEditor.Value = double.NaN;
            base.OnAfterEdit(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int mouseRow = MouseRow;
            int mouseCol = MouseCol;

            HitTestTypeEnum enumHitTestType = HitTest().Type;

            // A press on the data-axis header (row headers when Inverted, column headers
            // otherwise) may start a drag.
            if (((_orientation == GridOrientation.Inverted) && (enumHitTestType == HitTestTypeEnum.RowHeader)) ||
                ((_orientation == GridOrientation.Normal) && (enumHitTestType == HitTestTypeEnum.ColumnHeader)))
            {

                if (_orientation == GridOrientation.Inverted)
                {
                    // -1 means no drag: the press was on a fixed line, or the user has only view
                    // rights on the facility.
                    _dragIndex = ((mouseRow >= Rows.Fixed) && ((string.IsNullOrEmpty(_facDir) || dataUserSecurity.GetSecurityType(_facDir, SecuritySection.DataViews) > SecurityType.ViewOnly))) ? mouseRow : -1;
                }
                else
                {
                    // This branch runs only in Normal orientation, so the bound used is
                    // Cols.Fixed.
                    _dragIndex = ((mouseCol >= (_orientation == GridOrientation.Inverted ? Rows.Fixed : Cols.Fixed)) && ((string.IsNullOrEmpty(_facDir) || dataUserSecurity.GetSecurityType(_facDir, SecuritySection.DataViews) > SecurityType.ViewOnly))) ? mouseCol : -1;
                }
                // The base handler, which changes the selection, runs only when a multi-line
                // selection exists and the press is outside it. A press inside the selection keeps
                // it so the whole block can be dragged.
                if ((_orientation == GridOrientation.Inverted && (Selection.r1 != Selection.r2) && !Selection.ContainsRow(mouseRow)) ||
                    (_orientation == GridOrientation.Normal && (Selection.c1 != Selection.c2) && !Selection.ContainsCol(mouseCol)))
                {
                    base.OnMouseDown(e);
                }
            }
            else
            {
                base.OnMouseDown(e);
            }
            // The start point is recorded for every press. Control.MousePosition gives screen
            // coordinates.
            _dragStartPoint = MousePosition;

        }

        #endregion //Key Strokes

        #endregion //Event Handlers

    }
}
