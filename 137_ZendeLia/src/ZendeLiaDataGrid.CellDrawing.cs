/*
 * Paints grid cells itself by overriding the owner-draw hook, choosing between a header path
 * (cells in the fixed band, and every cell of the first DVColumn) and a data path. Orientation
 * decides which grid axis holds DVColumns: Normal maps them to columns and Inverted to rows.
 * Per-row state comes from RowAttributes objects stored in the UserData of rows (Normal) or
 * columns (Inverted). Colors come from a priority chain over drag, selection, highlight, hover,
 * print and striping state held in fields such as _isDragging, _dragIndex, _resizeIndex and
 * _printProperties. Header cells also draw the legend button, indicator icons and drop arrows, and
 * write indicator flags back into each DVColumn. Data cells look up their value by the row's date
 * and mark notes and limit breaches.
 */
using ZendeLia.SharedResources.Properties;

using C1.Win.C1FlexGrid;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Runs for each cell the grid paints. The two early returns leave e.Handled unchanged, so
        /// the grid handles measure passes and cells beyond the DVColumn list with its own logic.
        /// Any path that gets past them ends by setting e.Handled to true, even when nothing was
        /// painted.
        /// </summary>
        protected override void OnOwnerDrawCell(OwnerDrawCellEventArgs e)
        {
            // A measure pass only needs sizes, so no painting happens here and the cell is not
            // marked handled.
            if (e.Handled || e.Measuring)
            {
                return;
            }
            // Guards the _dvColumns lookup below. A grid row (Inverted) or column (Normal) whose
            // index is at or past _dvColumns.Count has no DVColumn to read.
            if ((_orientation == GridOrientation.Inverted && e.Row >= _dvColumns.Count) || (_orientation == GridOrientation.Normal && e.Col >= _dvColumns.Count))
            {
                return;
            }
            // Painting happens only while Redraw is on or a print is running. Otherwise the block
            // is skipped, but e.Handled is still set at the end, so the cell is left unpainted by
            // both this code and the grid.
            if (Redraw || _printProperties.IsPrinting)
            {
                Graphics graphics;
                // A null e.Graphics is replaced by a Graphics created here, which is disposed at
                // the end because this method owns it. Later steps, including the indicator strip
                // and the drag arrows, draw through that graphics.
                if (e.Graphics == null)
                {
                    graphics = CreateGraphics();
                }
                else
                {
                    graphics = e.Graphics;
                }
                // Antialiasing affects the gradient fill, the note and drop-down triangles, and
                // the borders drawn below.
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // item is the DVColumn for the cell. bandIndex is the index across the header axis
                // (the fixed part), and columnIndex is the index along the DVColumn axis. In
                // Standard, bandIndex is the row and columnIndex is the column. In Inverted, the two
                // are swapped.
                DVColumn item = _dvColumns[(_orientation == GridOrientation.Inverted ? e.Row : e.Col)];
                int bandIndex = (_orientation == GridOrientation.Inverted ? e.Col : e.Row);
                int columnIndex = (_orientation == GridOrientation.Inverted ? e.Row : e.Col);
                // Cells with zero width or height are skipped. This also keeps
                // LinearGradientBrush, which rejects an empty rectangle, from receiving one.
                // Graphics disposal and e.Handled below still run for such cells.
                if (e.Bounds.Width > 0 && e.Bounds.Height > 0)
                {
                    // Header path: a cell in the fixed band, or any cell of the first DVColumn
                    // (columnIndex == 0), which acts as the info or date column.
                    if ((bandIndex >= 0 && bandIndex < (_orientation == GridOrientation.Inverted ? Cols.Fixed : Rows.Fixed)) || columnIndex == 0)
                    {
                        // font and color are the text font and text color. color2 and color3 are
                        // the start and end of the diagonal gradient fill, and color4 is the
                        // border color. Every branch below sets all of them and text before they
                        // are used.
                        Font font;
                        var color = Color.Empty;
                        var color2 = Color.Empty;
                        var color3 = Color.Empty;
                        var color4 = Color.Empty;
                        var text = "";
                        var stringFormat = new StringFormat();
                        // The try/finally disposes stringFormat even if any drawing call throws.
                        try
                        {
                            // Both casts assume the UserData of each row (Normal) or column
                            // (Inverted) is a RowAttributes, header bands included. A different
                            // type throws InvalidCastException, and null fails on the property
                            // access.
                            var isHighlighted = ((_orientation == GridOrientation.Normal) && ((RowAttributes)Rows[e.Row].UserData).IsHighlighted) ||
                                       ((_orientation == GridOrientation.Inverted) && ((RowAttributes)Cols[e.Col].UserData).IsHighlighted);
                            // Set when the cell gets drag colors. It later decides whether a drop
                            // arrow is drawn.
                            var isDragHeader = false;
                            // With group headers on, band 0 shows the DVColumn's GroupHeader text
                            // centered at the top. Text that does not fit ends in an ellipsis.
                            if (_usingGroupHeader && bandIndex == 0)
                            {
                                font = ((_groupHeaderFont == null) ? Styles.Fixed.Font : _groupHeaderFont);
                                color = ((_groupHeaderForeColor == Color.Empty) ? Styles.Fixed.ForeColor : _groupHeaderForeColor);
                                text = item.GroupHeader;
                                stringFormat.Alignment = StringAlignment.Center;
                                stringFormat.FormatFlags = StringFormatFlags.LineLimit;
                                if (_orientation == GridOrientation.Inverted)
                                {
                                    // In Inverted layout the header band runs vertically, so the
                                    // text is laid out vertically. The 180° rotation further down
                                    // turns it to read from bottom to top.
                                    stringFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
                                }
                                stringFormat.LineAlignment = StringAlignment.Near;
                                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                                // The first DVColumn's group cell uses the GroupHeaderZero scheme,
                                // and the others use GroupHeader. A monochrome print (IsPrinting
                                // without PrintColor) uses a white fill with a black border.
                                if (columnIndex == 0)
                                {
                                    if (_printProperties.IsPrinting && !_printProperties.PrintColor)
                                    {
                                        color2 = Color.White;
                                        color3 = Color.White;
                                        color4 = Color.Black;
                                    }
                                    else
                                    {
                                        color2 = DVColorScheme.GroupHeaderZero.Lighten(1.4f);
                                        color3 = DVColorScheme.GroupHeaderZero;
                                        color4 = DVColorScheme.GroupHeaderBorder;
                                    }
                                }
                                else if (_printProperties.IsPrinting && !_printProperties.PrintColor)
                                {
                                    color2 = Color.White;
                                    color3 = Color.White;
                                    color4 = Color.Black;
                                }
                                else
                                {
                                    color2 = DVColorScheme.GroupHeader.Lighten(1.4f);
                                    color3 = DVColorScheme.GroupHeader;
                                    color4 = DVColorScheme.GroupHeaderBorder;
                                }
                            }
                            else if (bandIndex < (_orientation == GridOrientation.Inverted ? Cols.Fixed : Rows.Fixed))
                            {
                                font = ((_captionFont == null) ? Styles.Fixed.Font : _captionFont);
                                color = ((_captionForeColor == Color.Empty) ? Styles.Fixed.ForeColor : _captionForeColor);
                                stringFormat.Alignment = (_orientation == GridOrientation.Inverted ? StringAlignment.Near : StringAlignment.Center);
                                stringFormat.LineAlignment = StringAlignment.Near;
                                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                                text = item.Caption;
                                // The first DVColumn's caption uses the info-cell font and color,
                                // except in a monochrome print, where it keeps the caption font
                                // and color.
                                if (columnIndex == 0)
                                {
                                    if (_printProperties.IsPrinting && !_printProperties.PrintColor)
                                    {
                                        color2 = Color.White;
                                        color3 = Color.White;
                                        color4 = Color.Black;
                                    }
                                    else
                                    {
                                        font = ((_infoCellFont == null) ? Styles.Fixed.Font : _infoCellFont);
                                        color = ((_infoCellFontColor == Color.Empty) ? Styles.Fixed.ForeColor : _infoCellFontColor);
                                        color2 = DVColorScheme.GroupHeaderZero.Lighten(1.4f);
                                        color3 = DVColorScheme.GroupHeaderZero;
                                        color4 = DVColorScheme.GroupHeaderBorder;
                                    }
                                }
                                else if (_isDragging && e.Row == MouseRow && e.Col == MouseCol)
                                {
                                    color2 = DVColorScheme.DraggingHeader.Lighten(1.4f);
                                    color3 = DVColorScheme.DraggingHeader;
                                    color4 = DVColorScheme.DraggingHeaderBorder;
                                    isDragHeader = true;
                                }
                                else if (_isDragging && (_orientation == GridOrientation.Inverted ? (e.Col < Cols.Fixed && e.Row == _dragIndex) : (e.Row < Rows.Fixed && e.Col == _dragIndex)))
                                {
                                    color2 = DVColorScheme.DraggingHeaderHover.Lighten(1.4f);
                                    color3 = DVColorScheme.DraggingHeaderHover;
                                    color4 = DVColorScheme.DraggingHeaderBorder;
                                    isDragHeader = true;
                                }
                                else if ((_orientation == GridOrientation.Inverted && Selection.ContainsRow(e.Row)) || (_orientation == GridOrientation.Normal && Selection.ContainsCol(e.Col)))
                                {
                                    if (!_printProperties.IsPrinting)
                                    {
                                        if (ContextMenu == null && (e.Row != MouseRow || e.Col != MouseCol || _resizeIndex != -1))
                                        {
                                            color2 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader.Lighten(1.8f) : item.BackColor.Lighten(1.8f));
                                            color3 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader.Lighten(1.4f) : item.BackColor.Lighten(1.4f));
                                            color4 = DVColorScheme.SelectedBorder;
                                        }
                                        else
                                        {
                                            color2 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader.Lighten(0.8f) : item.BackColor.Lighten(0.8f));
                                            color3 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader.Lighten(0.4f) : item.BackColor.Lighten(0.4f));
                                            color4 = DVColorScheme.SelectedBorder;
                                        }
                                    }
                                    else if (item.IsHighlighted)
                                    {
                                        if (e.Row == MouseRow && e.Col == MouseCol)
                                        {
                                            color2 = DVColorScheme.Highlighted.Lighten(1.8f);
                                            color3 = DVColorScheme.Highlighted.Lighten(1.4f);
                                            color4 = DVColorScheme.HighlightedBorder;
                                        }
                                        else
                                        {
                                            color2 = DVColorScheme.Highlighted.Lighten(1.4f);
                                            color3 = DVColorScheme.Highlighted;
                                            color4 = DVColorScheme.HighlightedBorder;
                                        }
                                    }
                                    else if (_printProperties.IsPrinting && !_printProperties.PrintColor)
                                    {
                                        color2 = Color.White;
                                        color3 = Color.White;
                                        color4 = Color.Black;
                                    }
                                    else
                                    {
                                        color2 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader.Lighten(1.4f) : item.BackColor.Lighten(1.4f));
                                        color3 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader : item.BackColor);
                                        color4 = DVColorScheme.StandardHeaderBorder;
                                    }
                                }
                                else if (item.IsHighlighted)
                                {
                                    if (e.Row == MouseRow && e.Col == MouseCol)
                                    {
                                        color2 = DVColorScheme.Highlighted.Lighten(1.8f);
                                        color3 = DVColorScheme.Highlighted.Lighten(1.4f);
                                        color4 = DVColorScheme.HighlightedBorder;
                                    }
                                    else
                                    {
                                        color2 = DVColorScheme.Highlighted.Lighten(1.4f);
                                        color3 = DVColorScheme.Highlighted;
                                        color4 = DVColorScheme.HighlightedBorder;
                                    }
                                }
                                else if (bandIndex == (_orientation == GridOrientation.Inverted ? MouseCol : MouseRow) &&
                                         (columnIndex == (_orientation == GridOrientation.Inverted ? MouseRow : MouseCol) && !_printProperties.IsPrinting &&
                                          _resizeIndex == -1 && ContextMenu == null))
                                {
                                    color2 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader.Lighten(0.8f) : item.BackColor.Lighten(0.8f));
                                    color3 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader.Lighten(0.4f) : item.BackColor.Lighten(0.4f));
                                    color4 = DVColorScheme.SelectedBorder;
                                }
                                else if (_printProperties.IsPrinting && !_printProperties.PrintColor)
                                {
                                    color2 = Color.White;
                                    color3 = Color.White;
                                    color4 = Color.Black;
                                }
                                else
                                {
                                    color2 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader.Lighten(1.4f) : item.BackColor.Lighten(1.4f));
                                    color3 = ((item.BackColor == Color.Empty) ? DVColorScheme.StandardHeader : item.BackColor);
                                    color4 = DVColorScheme.StandardHeaderBorder;
                                }
                            }
                            else
                            {
                                // The remaining header-path cells are the first DVColumn's cells
                                // past the fixed band, one per data row. They show the cell's own
                                // content with the data-style font, and black text in a monochrome
                                // print.
                                font = ((_dateFont == null) ? Styles.Normal.Font : _dateFont);
                                color = ((_printProperties.IsPrinting && !_printProperties.PrintColor)
                                    ? Color.Black
                                    : ((_dateForeColor == Color.Empty) ? Styles.Normal.ForeColor : _dateForeColor));
                                // The `as` cast yields null when the cell content is not a string.
                                text = (this[e.Row, e.Col] as string);
                                stringFormat.Alignment = (_orientation == GridOrientation.Inverted ? StringAlignment.Center : StringAlignment.Near);
                                stringFormat.FormatFlags = StringFormatFlags.LineLimit;
                                stringFormat.LineAlignment = StringAlignment.Center;
                                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                                var mouseCol = MouseCol;
                                var mouseRow = MouseRow;
                                if (_isDragging && e.Row == mouseRow && e.Col == mouseCol)
                                {
                                    color2 = DVColorScheme.DraggingHeader.Lighten(1.4f);
                                    color3 = DVColorScheme.DraggingHeader;
                                    color4 = DVColorScheme.DraggingHeaderBorder;
                                    isDragHeader = true;
                                }
                                else if (_isDragging && (_orientation == GridOrientation.Inverted ? (e.Col < Cols.Fixed && e.Row == _dragIndex) : (e.Row < Rows.Fixed && e.Col == _dragIndex)))
                                {
                                    color2 = DVColorScheme.DraggingHeaderHover.Lighten(1.4f);
                                    color3 = DVColorScheme.DraggingHeaderHover;
                                    color4 = DVColorScheme.DraggingHeaderBorder;
                                    isDragHeader = true;
                                }
                                else if ((_orientation == GridOrientation.Inverted && Selection.ContainsCol(e.Col)) || (_orientation == GridOrientation.Normal && Selection.ContainsRow(e.Row)))
                                {
                                    // When not printing, the hovered selected cell uses
                                    // SelectedHover and the others use Selected with a
                                    // Lighten(1.2) start.
                                    if (!_printProperties.IsPrinting)
                                    {
                                        if (bandIndex == (_orientation == GridOrientation.Inverted ? mouseCol : mouseRow) &&
                                            columnIndex == (_orientation == GridOrientation.Inverted ? mouseRow : mouseCol))
                                        {
                                            color2 = DVColorScheme.SelectedHover.Lighten(1.4f);
                                            color3 = DVColorScheme.SelectedHover;
                                            color4 = DVColorScheme.SelectedBorder;
                                        }
                                        else
                                        {
                                            color2 = DVColorScheme.Selected.Lighten(1.2f);
                                            color3 = DVColorScheme.Selected;
                                            color4 = DVColorScheme.SelectedBorder;
                                        }
                                    }
                                    else if (_printProperties.IsPrinting && !_printProperties.PrintColor)
                                    {
                                        color2 = Color.White;
                                        color3 = Color.White;
                                        color4 = Color.Black;
                                    }
                                    else
                                    {
                                        color2 = DVColorScheme.StandardHeader.Lighten(1.4f);
                                        color3 = DVColorScheme.StandardHeader;
                                        color4 = DVColorScheme.StandardHeaderBorder;
                                    }
                                }
                                else if (isHighlighted && !_printProperties.IsPrinting)
                                {
                                    if (bandIndex == (_orientation == GridOrientation.Inverted ? MouseCol : MouseRow) && columnIndex == (_orientation == GridOrientation.Inverted ? MouseRow : MouseCol))
                                    {
                                        color2 = DVColorScheme.Highlighted.Lighten(1.8f);
                                        color3 = DVColorScheme.Highlighted.Lighten(1.4f);
                                        color4 = DVColorScheme.HighlightedBorder;
                                    }
                                    else
                                    {
                                        color2 = DVColorScheme.Highlighted.Lighten(1.4f);
                                        color3 = DVColorScheme.Highlighted;
                                        color4 = DVColorScheme.HighlightedBorder;
                                    }
                                }
                                else if (_resizeIndex == -1 &&
                                         (bandIndex == (_orientation == GridOrientation.Inverted ? MouseCol : MouseRow) && columnIndex == (_orientation == GridOrientation.Inverted ? MouseRow : MouseCol) &&
                                          !_printProperties.IsPrinting))
                                {
                                    color2 = DVColorScheme.SelectedHover.Lighten(1.4f);
                                    color3 = DVColorScheme.SelectedHover;
                                    color4 = DVColorScheme.SelectedBorder;
                                }
                                else if (_printProperties.IsPrinting && !_printProperties.PrintColor)
                                {
                                    color2 = Color.White;
                                    color3 = Color.White;
                                    color4 = Color.Black;
                                }
                                else
                                {
                                    color2 = DVColorScheme.StandardHeader.Lighten(1.4f);
                                    color3 = DVColorScheme.StandardHeader;
                                    color4 = DVColorScheme.StandardHeaderBorder;
                                }
                            }
                            // The ForwardDiagonal gradient runs from color2 at the top-left corner
                            // to color3 at the bottom-right.
                            using (var linearGradientBrush = new LinearGradientBrush(e.Bounds, color2, color3, LinearGradientMode.ForwardDiagonal))
                            {
                                graphics.FillRectangle(linearGradientBrush, e.Bounds);
                            }
                            if (!_hideColumnIcons)
                            {
                                // In Normal layout, caption cells of DVColumns after the first
                                // (every fixed band, or every band but 0 with group headers) get
                                // an 18-pixel strip along the bottom. It is filled with
                                // color2.Lighten(1.2) and holds the indicator icons drawn below.
                                // The text height later shrinks by 18 so text stays above it.
                                if (_orientation == GridOrientation.Normal && (!_usingGroupHeader || (_usingGroupHeader && bandIndex > 0)) && columnIndex > 0)
                                {
                                    using (var solidBrush = new SolidBrush(color2.Lighten(1.2f)))
                                    {
                                        graphics.FillRectangle(solidBrush, new Rectangle(e.Bounds.X, e.Bounds.Bottom - 18, e.Bounds.Width, 18));
                                    }
                                }
                                // The legend button sits in the first DVColumn's caption cells,
                                // never in the group band. It is at most 33 pixels wide and 20
                                // high, at the bottom-right in Inverted and the bottom-left in
                                // Normal. For a 20-pixel-wide cell, buttonWidth is Math.Min(33,
                                // 19) = 19.
                                if (columnIndex == 0 && (!_usingGroupHeader || (_usingGroupHeader && bandIndex > 0)) && bandIndex < (_orientation == GridOrientation.Inverted ? Cols.Fixed : Rows.Fixed))
                                {
                                    var buttonWidth = Math.Min(33, e.Bounds.Width - 1);
                                    Rectangle rectangle;
                                    if (_orientation == GridOrientation.Inverted)
                                    {
                                        rectangle = new Rectangle(e.Bounds.Right - buttonWidth, e.Bounds.Bottom - 20, buttonWidth, 20);
                                    }
                                    else
                                    {
                                        rectangle = new Rectangle(e.Bounds.Left, e.Bounds.Bottom - 20, buttonWidth, 20);
                                    }
                                    // _legendRect keeps the rectangle of the most recently painted
                                    // legend button. It is overwritten on each such paint.
                                    _legendRect = rectangle;
                                    ControlPaint.DrawButton(graphics, rectangle, _showLegend ? ButtonState.Pushed : ButtonState.Normal);
                                    // When _showLegend is on, the button is drawn pushed and the
                                    // icon moves one pixel right and down.
                                    var iconX = rectangle.X + (_showLegend ? 4 : 3);
                                    var iconY = rectangle.Y + (_showLegend ? 2 : 1);
                                    // The 16-pixel icon is drawn only if it ends left of the drop
                                    // triangle. With a 33-wide button at X=0 that is not pushed, 3
                                    // + 16 = 19 < 33 - 12 = 21, so it is drawn. With a 25-wide
                                    // button, 19 < 13 fails and only the triangle is drawn.
                                    if (iconX + 16 < rectangle.Right - 12)
                                    {
                                        graphics.DrawImage(ZendeLiaImaging.GetOffice2013Image16("Info"), iconX, iconY);
                                    }
                                    // A downward triangle 8 pixels wide and 5 high, placed 4 to 12
                                    // pixels in from the button's right edge.
                                    graphics.FillPolygon(Brushes.Black, new[]
                                    {
                                        new Point(rectangle.Right - 12, rectangle.Top + 10), new Point(rectangle.Right - 4, rectangle.Top + 10), new Point(rectangle.Right - 8, rectangle.Top + 15),
                                        new Point(rectangle.Right - 12, rectangle.Top + 10)
                                    });
                                }
                            }
                            // The border is drawn after the fill, the strip and the button, so it
                            // sits on top of them.
                            using (var pen = new Pen(color4, 1f))
                            {
                                graphics.DrawRectangle(pen, e.Bounds);
                            }
                            // Inverted cells and the Normal cases listed next keep the full height
                            // less one pixel. Other Normal header cells lose 18 pixels to the icon
                            // strip.
                            var textHeight = e.Bounds.Height;
                            if (_orientation == GridOrientation.Inverted)
                            {
                                textHeight = e.Bounds.Height - 1;
                            }
                            else if ((_hideColumnIcons) ||
                                     ((_usingGroupHeader) && (bandIndex == 0 || (bandIndex > 0 && bandIndex < Rows.Fixed && columnIndex == 0)) || (!_usingGroupHeader) && bandIndex == 0 && columnIndex == 0 ||
                                      (bandIndex >= Rows.Fixed && columnIndex == 0)))
                            {
                                textHeight = e.Bounds.Height - 1;
                            }
                            else
                            {
                                textHeight = e.Bounds.Height - 18;
                            }
                            // The text area is inset one pixel on each side. Its center is the
                            // pivot for the rotation below.
                            var layoutRectangle = new RectangleF(e.Bounds.X + 1, e.Bounds.Y, e.Bounds.Width - 2, textHeight);
                            var centerX = layoutRectangle.X + layoutRectangle.Width / 2f;
                            var centerY = layoutRectangle.Y + layoutRectangle.Height / 2f;
                            // For Inverted group headers, the graphics are rotated 180° about the
                            // text center, so the vertical text set earlier reads from bottom to
                            // top.
                            if (_orientation == GridOrientation.Inverted && _usingGroupHeader && bandIndex == 0)
                            {
                                graphics.TranslateTransform(centerX, centerY);
                                graphics.RotateTransform(180f);
                                graphics.TranslateTransform(-centerX, -centerY);
                            }
                            using (var brush = new SolidBrush(color))
                            {
                                graphics.DrawString(text, font, brush, layoutRectangle, stringFormat);
                            }
                            // The same 180° rotation about the same center is applied again,
                            // giving a full turn. This brings the transform back so the icons and
                            // arrows drawn later are not rotated.
                            if (_orientation == GridOrientation.Inverted && _usingGroupHeader && bandIndex == 0)
                            {
                                graphics.TranslateTransform(centerX, centerY);
                                graphics.RotateTransform(180f);
                                graphics.TranslateTransform(-centerX, -centerY);
                            }
                            if (!_hideColumnIcons)
                            {
                                // Indicator icons go only in the last fixed band, the one next to
                                // the data, for DVColumns after the first. The cell must also be
                                // taller than 16 pixels to fit the 16-pixel icons.
                                if (bandIndex == (_orientation == GridOrientation.Inverted ? Cols.Fixed - 1 : Rows.Fixed - 1) && columnIndex > 0)
                                {
                                    if (e.Bounds.Height > 16)
                                    {
                                        // Each indicator flag is recomputed and written back into
                                        // item.Indicators during painting, so those flags hold the
                                        // state from the last paint. Icons are added in a fixed
                                        // order: security, hourly, protected, limit, calculated,
                                        // locked.
                                        var imageList = new List<Image>();
                                        // Ind1 is set when the integer value of LPSecType is below
                                        // 1.
                                        item.Indicators.Ind1_SecLP = ((int)item.LPSecType) < 1;
                                        if (item.Indicators.Ind1_SecLP)
                                        {
                                            imageList.Add(DVIndicators.GetImage(DVIndicators.IndicatorType.SecurityLP));
                                        }
                                        // Ind2 needs both a non-zero integer value of _dvType and
                                        // an hourly column.
                                        item.Indicators.Ind2_HourlyLP = ((int)_dvType) != 0 && item.IsHourly;
                                        if (item.Indicators.Ind2_HourlyLP)
                                        {
                                            imageList.Add(DVIndicators.GetImage(DVIndicators.IndicatorType.HourlyLP));
                                        }
                                        item.Indicators.Ind3_ProtLP = item.IsProtectedLP;
                                        if (item.Indicators.Ind3_ProtLP)
                                        {
                                            imageList.Add(DVIndicators.GetImage(DVIndicators.IndicatorType.ProtectedLP));
                                        }
                                        // At most one of the three limit flags is set, depending
                                        // on which of UpperLimit and LowerLimit are not Blank.
                                        // When both are Blank, none of the branches runs and the
                                        // three flags keep their previous values.
                                        if (item.UpperLimit != TypedData.Blank.Value && item.LowerLimit == TypedData.Blank.Value)
                                        {
                                            item.Indicators.Ind4_LimitUp = true;
                                            item.Indicators.Ind5_LimitDown = false;
                                            item.Indicators.Ind6_LimitBoth = false;
                                            imageList.Add(DVIndicators.GetImage(DVIndicators.IndicatorType.UpperLimit));
                                        }
                                        else if (item.UpperLimit == TypedData.Blank.Value && item.LowerLimit != TypedData.Blank.Value)
                                        {
                                            item.Indicators.Ind4_LimitUp = false;
                                            item.Indicators.Ind5_LimitDown = true;
                                            item.Indicators.Ind6_LimitBoth = false;
                                            imageList.Add(DVIndicators.GetImage(DVIndicators.IndicatorType.LowerLimit));
                                        }
                                        else if (item.UpperLimit != TypedData.Blank.Value && item.LowerLimit != TypedData.Blank.Value)
                                        {
                                            item.Indicators.Ind4_LimitUp = false;
                                            item.Indicators.Ind5_LimitDown = false;
                                            item.Indicators.Ind6_LimitBoth = true;
                                            imageList.Add(DVIndicators.GetImage(DVIndicators.IndicatorType.BothLimits));
                                        }
                                        item.Indicators.Ind7_Calc = item.CalcFormula;
                                        if (item.Indicators.Ind7_Calc)
                                        {
                                            imageList.Add(DVIndicators.GetImage(DVIndicators.IndicatorType.CalculatedLP));
                                        }
                                        // Ind8 is set when the grid's start date falls before the
                                        // column's DataLockDate.
                                        item.Indicators.Ind8_LockedData = new TypedDate(_startDate.ToDateTime()) < item.DataLockDate;
                                        if (item.Indicators.Ind8_LockedData)
                                        {
                                            imageList.Add(DVIndicators.GetImage(DVIndicators.IndicatorType.LockedData));
                                        }
                                        if (imageList.Count > 0)
                                        {
                                            var iconsWidth = 0;
                                            // The icons are 16 pixels wide with a 1-pixel gap
                                            // between them. Three icons give 3 * 16 + 2 = 50
                                            // pixels.
                                            iconsWidth = imageList.Count * 16 + (imageList.Count - 1);
                                            if (iconsWidth > 0)
                                            {
                                                // The icons are composed into one bitmap, built with
                                                // the target graphics' resolution, and that bitmap
                                                // is drawn once.
                                                using (var bitmap = new Bitmap(iconsWidth, 16, graphics))
                                                {
                                                    using (var graphics2 = Graphics.FromImage(bitmap))
                                                    {
                                                        for (var i = 0; i < imageList.Count; i++)
                                                        {
                                                            // Icon i is placed at x = 17 * i: 0, 17, 34 and so
                                                            // on.
                                                            graphics2.DrawImage(imageList[i], i * 16 + i, 0, 16, 16);
                                                        }
                                                    }
                                                    // The row of icons sits one pixel above the cell
                                                    // bottom. It is right-aligned in Inverted layout and
                                                    // starts one pixel in from the left in Normal.
                                                    graphics.DrawImage(bitmap, (_orientation == GridOrientation.Inverted) ? (e.Bounds.Right - iconsWidth) : (e.Bounds.X + 1), e.Bounds.Bottom - bitmap.Height - 1);
                                                }
                                            }
                                            // Images from DVIndicators.GetImage are disposed here
                                            // once the composite is drawn, so this method treats
                                            // them as its own.
                                            foreach (var image in imageList)
                                            {
                                                image?.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                            // A drop arrow is drawn on a drag-colored header when no ContextMenu
                            // is set and the cell is not the dragged DVColumn itself. With group
                            // headers on, the first DVColumn is excluded. The non-short-circuit &
                            // gives the same result as && here.
                            if ((ContextMenu == null) & isDragHeader && ((!_usingGroupHeader || (_usingGroupHeader && columnIndex > 0)) && _dragIndex != columnIndex))
                            {
                                Image image2 = null;
                                if (_orientation == GridOrientation.Inverted)
                                {
                                    // The arrow shows which side of the target the column will
                                    // land on: left of the dragged column when columnIndex < _dragIndex,
                                    // right of it otherwise. In Inverted layout a separate image
                                    // is used for the earlier side.
                                    image2 = (columnIndex < _dragIndex ? Resources.ColumnDropRight2_16x : Resources.ColumnDropRight_16x);
                                }
                                else
                                {
                                    image2 = (columnIndex < _dragIndex ? Resources.ColumnDropLeft_16x : Resources.ColumnDropRight_16x);
                                }
                                // Inverted layout always puts the arrow at the bottom-right.
                                // Normal layout puts it at the bottom-right for targets after
                                // _dragIndex and at the bottom-left for targets before it.
                                if (_orientation == GridOrientation.Inverted || columnIndex > _dragIndex)
                                {
                                    graphics.DrawImage(image2, e.Bounds.Right - image2.Width - 1, e.Bounds.Bottom - image2.Height - 1);
                                }
                                else if (columnIndex < _dragIndex)
                                {
                                    graphics.DrawImage(image2, e.Bounds.X + 1, e.Bounds.Bottom - image2.Height - 1);
                                }
                                // The arrow image is disposed right after drawing.
                                image2?.Dispose();
                            }
                        }
                        finally
                        {
                            stringFormat?.Dispose();
                        }
                    }
                    else
                    {
                        // Data path: color5 is the text color and may change to the over-limit
                        // color below. image3 is the limit arrow, if any.
                        var color5 = _dataForeColor;
                        var showLimitIcon = false;
                        Image image3 = null;
                        DateTime dateTime = default(DateTime);
                        TypedData value = null;
                        using (var stringFormat2 = new StringFormat())
                        {
                            var isHighlighted = ((_orientation == GridOrientation.Normal) && ((RowAttributes)Rows[e.Row].UserData).IsHighlighted) ||
                                                ((_orientation == GridOrientation.Inverted) && ((RowAttributes)Cols[e.Col].UserData).IsHighlighted);
                            var isSummary = ((_orientation == GridOrientation.Normal) && ((RowAttributes)Rows[e.Row].UserData).IsSummary) ||
                                            ((_orientation == GridOrientation.Inverted) && ((RowAttributes)Cols[e.Col].UserData).IsSummary);
                            // Summary rows skip the date lookup. dateTime stays default(DateTime)
                            // and value stays null, so no limit check runs and the text falls back
                            // to e.Text.
                            if (!isSummary)
                            {
                                dateTime = ((_orientation == GridOrientation.Inverted) ? ((RowAttributes)Cols[e.Col].UserData).RowDateTime : ((RowAttributes)Rows[e.Row].UserData).RowDateTime);
                                value = item.DataArray.GetElementByDateTime(dateTime);
                            }
                            Color color6;
                            // Background priority: monochrome print white, then selected,
                            // highlighted (column or row), frozen or fixed, summary, striped, full
                            // column color, and otherwise white. When printing in color, the first
                            // four state colors are skipped, but striping and full column color
                            // still apply.
                            if (_printProperties.IsPrinting && !_printProperties.PrintColor)
                            {
                                color6 = Color.White;
                            }
                            else if (Selection.Contains(e.Row, e.Col) && !_printProperties.IsPrinting)
                            {
                                color6 = DVColorScheme.SelectedCell;
                            }
                            else if ((item.IsHighlighted || isHighlighted) && !_printProperties.IsPrinting)
                            {
                                color6 = DVColorScheme.HighlightedCell;
                            }
                            else if (((e.Row < Rows.Fixed + Rows.Frozen || e.Col < Cols.Fixed + Cols.Frozen) && !_printProperties.IsPrinting))
                            {
                                color6 = DVColorScheme.FrozenCell;
                            }
                            else if (isSummary && !_printProperties.IsPrinting)
                            {
                                color6 = DVColorScheme.StandardHeader;
                            }
                            else if ((_rowStriping) &&
                                     (_orientation == GridOrientation.Inverted ? ((RowAttributes)Cols[e.Col].UserData).IsStriped : ((RowAttributes)Rows[e.Row].UserData).IsStriped))
                            {
                                color6 = DVColorScheme.StripedCell;
                            }
                            else if (_fullColumnColor)
                            {
                                color6 = item.BackColor;
                            }
                            else
                            {
                                color6 = Color.White;
                            }
                            using (var solidBrush2 = new SolidBrush(color6))
                            {
                                graphics.FillRectangle(solidBrush2, e.Bounds);
                            }
                            // Grid lines are always drawn on screen. In print they are drawn only
                            // when IncludeGridLines is set.
                            if (!_printProperties.IsPrinting || (_printProperties.IsPrinting && _printProperties.IncludeGridLines))
                            {
                                using (var pen2 = new Pen(DVColorScheme.StandardCellBorder, 1f))
                                {
                                    graphics.DrawRectangle(pen2, e.Bounds);
                                }
                            }
                            // A 6-pixel triangle in the top-right corner marks a note for this
                            // row's date.
                            if (!_hideDataNoteCellIcon)
                            {
                                if (item.NotesArray.ContainsKey(dateTime))
                                {
                                    using (var solidBrush3 = new SolidBrush(_quickNoteForeColor))
                                    {
                                        graphics.FillPolygon(solidBrush3, new[]
                                        {
                                            new Point(e.Bounds.Right - 6, e.Bounds.Y), new Point(e.Bounds.Right, e.Bounds.Y + 6), new Point(e.Bounds.Right, e.Bounds.Y)
                                        });
                                    }
                                }
                                else if (item.NotesArray != null && item.NotesArray.Count >= 1 && dateTime > new DateTime(1900, 1, 1) && item.NotesArray.ContainsKey(dateTime.AddMilliseconds(-1.0)))
                                {
                                    using (var solidBrush4 = new SolidBrush(_quickNoteForeColor))
                                    {
                                        graphics.FillPolygon(solidBrush4, new[]
                                        {
                                            new Point(e.Bounds.Right - 6, e.Bounds.Y), new Point(e.Bounds.Right, e.Bounds.Y + 6), new Point(e.Bounds.Right, e.Bounds.Y)
                                        });
                                    }
                                }
                            }
                            // Limit checks only apply to non-blank numeric values. When both are
                            // exceeded, the upper limit wins for the arrow. With UpperLimit 100, a
                            // Blank LowerLimit and a value of 120, the text turns
                            // _overLimitForeColor and ArrowUp is chosen.
                            if (value != null && !value.IsBlank() && value.IsNumeric())
                            {
                                if ((item.UpperLimit != TypedData.Blank.Value && value.Value > item.UpperLimit) || (item.LowerLimit != TypedData.Blank.Value && value.Value < item.LowerLimit))
                                {
                                    color5 = _overLimitForeColor;
                                    if (item.UpperLimit != TypedData.Blank.Value && value.Value > item.UpperLimit)
                                    {
                                        image3 = Resources.ArrowUp;
                                    }
                                    else if (item.LowerLimit != TypedData.Blank.Value && value.Value < item.LowerLimit)
                                    {
                                        image3 = Resources.ArrowDown;
                                    }
                                    else
                                    {
                                        image3 = null;
                                    }
                                    // showLimitIcon also drives the text offset below, so it is
                                    // false when limit icons are hidden.
                                    showLimitIcon = !_hideLimitCellIcon && image3 != null;
                                    // The arrow is drawn one pixel in from the left and centered
                                    // vertically with integer division. For a 20-pixel cell and a
                                    // 16-pixel image, Y offset = 10 - 8 = 2. It is left out when
                                    // printing WorksheetOnly.
                                    if ((!_printProperties.IsPrinting || (_printProperties.IsPrinting && !_printProperties.WorksheetOnly)) && showLimitIcon)
                                    {
                                        graphics.DrawImage(image3, e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height / 2 - image3.Height / 2));
                                    }
                                }
                            }
                            // _dataFont overrides the cell style's font when set.
                            var font = ((_dataFont == null) ? e.Style.Font : _dataFont);
                            var columnJustification = _dvColumns[(_orientation == GridOrientation.Inverted ? e.Row : e.Col)].ColumnJustification;
                            // The text area is inset two pixels on each side.
                            var layoutRectangle2 = new RectangleF(e.Bounds.X + 2, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height);
                            stringFormat2.FormatFlags = StringFormatFlags.LineLimit;
                            stringFormat2.LineAlignment = StringAlignment.Center;
                            stringFormat2.Trimming = StringTrimming.EllipsisCharacter;
                            switch (columnJustification)
                            {
                                case DVColumn.JustificationEnum.Left:
                                    stringFormat2.Alignment = StringAlignment.Near;
                                    // Left-justified text moves right by the arrow's width so it
                                    // does not overlap the arrow. Offset shifts the rectangle
                                    // without narrowing it.
                                    if (showLimitIcon)
                                    {
                                        layoutRectangle2.Offset(image3.Width, 0f);
                                    }
                                    break;
                                case DVColumn.JustificationEnum.Center:
                                default:
                                    stringFormat2.Alignment = StringAlignment.Center;
                                    break;
                                case DVColumn.JustificationEnum.Right:
                                    stringFormat2.Alignment = StringAlignment.Far;
                                    break;
                            }
                            // Cell text is drawn except when printing WorksheetOnly.
                            if (!_printProperties.IsPrinting || (_printProperties.IsPrinting && !_printProperties.WorksheetOnly))
                            {
                                var s = "";
                                if (value != null && value.Type != TypedData.DataType.Blank)
                                {
                                    // Non-blank values go through ApplyDisplayFormat. An empty or
                                    // null result falls back to the grid's own e.Text.
                                    var formattedText = ApplyDisplayFormat(value, item);
                                    s = (string.IsNullOrEmpty(formattedText) ? e.Text : formattedText);
                                }
                                else
                                {
                                    s = e.Text;
                                }
                                using (var brush2 = new SolidBrush(color5))
                                {
                                    graphics.DrawString(s, font, brush2, layoutRectangle2, stringFormat2);
                                }
                            }
                        }
                        // The limit arrow image is disposed once the cell is finished.
                        if (image3 != null)
                        {
                            image3.Dispose();
                        }
                    }
                }
                // Only a Graphics created by this method is disposed. One passed in through
                // e.Graphics belongs to the caller.
                if (e.Graphics == null)
                {
                    graphics.Dispose();
                }
            }
            // Marks the cell as painted so the grid does not draw its default content over this
            // drawing.
            e.Handled = true;
        }
    }
}
