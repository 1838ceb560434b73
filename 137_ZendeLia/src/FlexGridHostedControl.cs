/*
 * Places a WinForms control over one cell of a C1FlexGrid and keeps it fitted to that cell. The
 * constructor adds the control to the grid's Controls and stores the Row and Column objects rather
 * than their indexes, so each UpdatePosition call reads their current Index and follows the cell
 * when rows or columns move. Nothing here calls UpdatePosition, so the owner has to call it again
 * whenever the grid scrolls, resizes or redraws.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing;


namespace ZendeLia
{
    public sealed class FlexGridHostedControl
    {
        private C1FlexGrid _flexGrid;
        private HorizontalAlignment _align;

        private Control _control;
        private Row _row;
        private Column _col;

        public Control Control
        {
            get { return _control; }
        }

        public Row Row
        {
            get { return _row; }
        }

        public Column Col
        {
            get { return _col; }
        }

        public FlexGridHostedControl(
            C1FlexGrid Flex,
            Control HostedControl,
            int Row,
            int Column,
            HorizontalAlignment Alignment)
        {
            _flexGrid = Flex;
            _control = HostedControl;
            // Row and Column must be valid indexes into the grid at construction, or the
            // collection indexers throw.
            _row = Flex.Rows[Row];
            _col = Flex.Cols[Column];
            _align = Alignment;

            _flexGrid.Controls.Add(_control);
        }

        /// <summary>
        /// The control has a fixed width of 25 pixels and is inset 2 pixels at the top and bottom.
        /// It is hidden when the cell has no size, lies outside the scrollable area, or is narrower
        /// than 25 pixels.
        /// </summary>
        public void UpdatePosition(Graphics graphics)
        {
            int width = 25; 

            int r = _row.Index;
            int c = _col.Index;

            if (r < 0 || c < 0)
            {
                return; // As column or row not visible
            }

            Rectangle rect = _flexGrid.GetCellRect(r, c, false);
            // Rebuilds the rectangle with the column's displayed width in place of the width
            // GetCellRect returned.
            rect = new Rectangle(rect.Location, new Size(_flexGrid.Cols[c].WidthDisplay, rect.Height));

            if (rect.Width <= 0 || rect.Height <= 0 || !rect.IntersectsWith(_flexGrid.ScrollableRectangle) || rect.Width < width)
            {
                _control.Visible = false;
                return;
            }

            if (_align == HorizontalAlignment.Center)
            {
                // Centres using integer halves; for a cell at X=100 that is 80 wide, x = 100 + (40
                // - 12) = 128.
                var x = rect.X + ((rect.Width / 2) - (width / 2));
                var y = rect.Y + 2;

                _control.Bounds = new Rectangle(new Point(x, y), new Size(width, rect.Height - 4));
            }
            else if (_align == HorizontalAlignment.Left)
            {
                var x = rect.Left + 1;
                var y = rect.Y + 2;

                _control.Bounds = new Rectangle(new Point(x, y), new Size(width, rect.Height - 4));
            }
            else
            {
                // Any alignment other than Center or Left is treated as right-aligned, one pixel
                // in from the cell's right edge.
                var x = rect.Right - width - 1;
                var y = rect.Y + 2;

                _control.Bounds = new Rectangle(new Point(x, y), new Size(width, rect.Height - 4));
            }

            _control.Visible = true;
        }
    }
}
