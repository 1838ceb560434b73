/*
 * Extends a C1 tile control with line-based cell heights, optional tracking of the control width,
 * and text measuring for tiles. On each resize the cell width can be recomputed from the client
 * width. Then every ZendeLiaReorderTile in the first group recomputes its description, and
 * CalculateCharsFitted reports how many characters fit on one line of the current cell.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Tile;

namespace ZendeLia
{
    public class ZendeLiaTileSlider : C1TileControl
    {
        /// <summary>
        /// This is a fixed 20 px; the same 20 is used in TileDisplayLines to set CellHeight.
        /// </summary>
        private int _lineHeight = 20;
        public int LineHeight { get { return _lineHeight; } }

        private Color _tileBackColorAlt = Color.FromArgb(255, 198, 217, 243);
        public Color TileBackColorAlt { get { return _tileBackColorAlt; } set { _tileBackColorAlt = value; } }

        private Color _tileSelectedColor = Color.FromArgb(255, 92, 150, 231);
        public Color TileSelectedColor { get { return _tileSelectedColor; } set { _tileSelectedColor = value; } }

        private bool _tileStriping = false;
        public bool TileStriping { get { return _tileStriping; } set { _tileStriping = value; } }

        private int _tileDisplayLines = 1;
        public int TileDisplayLines
        {
            get
            {
                return _tileDisplayLines;
            }
            set
            {
                // For example, 3 lines give a CellHeight of 60. A value of 0 or 11 throws and
                // leaves both the line count and CellHeight unchanged.
                if (value < 1 || value > 10)
                    throw new ArgumentOutOfRangeException("TileDisplayLines", "Value must be between 1 and 10");
                _tileDisplayLines = value;
                CellHeight = 20 * value;
            }
        }

        private bool _tileDynamicWidth = false;
        public bool TileDynamicWidth { get { return _tileDynamicWidth; } set { _tileDynamicWidth = value; } }

        public ZendeLiaTileSlider()
        {
            TileBackColor = Color.White;
            TileBorderColor = Color.DarkBlue;
            TileForeColor = Color.Black;
        }

        protected override void OnResize(EventArgs e)
        {
            if (_tileDynamicWidth)
            {
                int lpad = SurfacePadding.Left + GroupPadding.Left;
                // The width is clamped to between 1 and 1000. The vertical scrollbar, the left
                // padding and a further 10 px are then taken off, with a floor of 1. For example,
                // a width of 600 with a 17 px scrollbar and 10 px of padding gives a cell width of
                // 563.
                int wid = Math.Max(Math.Min(ClientRectangle.Width, 1000), 1);
                CellWidth = Math.Max(wid - SystemInformation.VerticalScrollBarWidth - lpad - 10, 1);
            }

            // Descriptions are recalculated because the number of characters that fit depends on
            // the new CellWidth. Only the first group is used, and nothing is done when no group exists.
            if (Groups.Count > 0)
                foreach (ZendeLiaReorderTile t in Groups[0].Tiles.OfType<ZendeLiaReorderTile>())
                    t.CalculateDescription();

            base.OnResize(e);
        }

        public int CalculateCharsFitted(string Text)
        {
            using (Graphics g = CreateGraphics())
            {
                int charsFitted, linesFilled;
                // The measuring box is one cell wide and one line tall.
                Size proposedSize = new Size(CellWidth, _lineHeight);

                // NoWrap together with LineLimit counts only the characters that fit whole on a
                // single line; an empty string gives 0.
                g.MeasureString(Text, this.Font, proposedSize, new StringFormat(StringFormatFlags.LineLimit | StringFormatFlags.NoWrap), out charsFitted, out linesFilled);

                return charsFitted;
            }
        }
    }
}
