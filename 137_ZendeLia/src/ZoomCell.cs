/*
 * Shows an enlarged picture of a grid cell as a child control over the grid while the grid's
 * CellZoom is on. A mouse press renders the cell under the mouse. A change of current cell
 * re-renders only while the zoom is already visible, so keyboard moves follow an open zoom without
 * opening one. Losing focus or pressing Escape hides it.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    public class ZoomCell : PictureBox
    {
        private ZendeLiaDataGrid _zendeliaDataGrid;
        private float _zoomFactor;


        public ZoomCell(ZendeLiaDataGrid Grid)
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            SizeMode = PictureBoxSizeMode.StretchImage;
            Visible = false;
            Parent = Grid;
            _zendeliaDataGrid = Grid;
            _zoomFactor = 1.25f;

            _zendeliaDataGrid.MouseDown += new MouseEventHandler(_flexGrid_MouseDown);
            _zendeliaDataGrid.EnterCell += new EventHandler(_flexGrid_EnterCell);
            _zendeliaDataGrid.LostFocus += new EventHandler(_flexGrid_LostFocus);
            _zendeliaDataGrid.KeyPress += new KeyPressEventHandler(_flexGrid_KeyPress);
        }


        private void _flexGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (_zendeliaDataGrid.CellZoom)
            {
                ShowZoomedCell(_zendeliaDataGrid.MouseRow, _zendeliaDataGrid.MouseCol);
            }
        }
        private void _flexGrid_EnterCell(object sender, EventArgs e)
        {
            if (_zendeliaDataGrid.CellZoom && Visible)
            {
                ShowZoomedCell(_zendeliaDataGrid.Row, _zendeliaDataGrid.Col);
            }
        }
        private void _flexGrid_LostFocus(object sender, EventArgs e)
        {
            Visible = false;
        }
        private void _flexGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Escape cast to char is the Escape character, so this matches that key press.
            if (Visible && e.KeyChar == (char)Keys.Escape)
            {
                Visible = false;
            }
        }


        /// <summary>
        /// Draws the cell with its display style and text into a bitmap the size of the cell, then
        /// grows the bounds by a quarter of the width and height on each side; StretchImage scales
        /// the bitmap to fill them. For example, an 80 by 20 cell at (100,40) inflates by 20 and 5,
        /// giving a 120 by 30 box at (80,35).
        /// </summary>
        private void ShowZoomedCell(int row, int col)
        {
            // Fixed rows and columns hide the zoom instead of rendering it.
            if (row < _zendeliaDataGrid.Rows.Fixed || col < _zendeliaDataGrid.Cols.Fixed)
            {
                Visible = false;
                return;
            }

            System.Drawing.Rectangle rcCell = _zendeliaDataGrid.GetCellRect(row, col);
            C1.Win.C1FlexGrid.CellStyle cs = _zendeliaDataGrid.GetCellStyleDisplay(row, col);

            Image = new System.Drawing.Bitmap(rcCell.Width, rcCell.Height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(this.Image))
            {
                System.Drawing.Point loc = rcCell.Location;
                // The bitmap's origin is (0,0), so the rectangle is moved there for rendering and
                // then restored so the bounds keep the cell's grid position.
                rcCell.Location = System.Drawing.Point.Empty;
                cs.Render(g, rcCell, _zendeliaDataGrid.GetDataDisplay(row, col));
                rcCell.Location = loc;
            }

            rcCell.Inflate((int)(rcCell.Width * (_zoomFactor - 1)), (int)(rcCell.Height * (_zoomFactor - 1)));

            Bounds = rcCell;

            this.Visible = true;
            this.Invalidate();
        }
    }
}
