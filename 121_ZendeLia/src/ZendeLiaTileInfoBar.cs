/*
 * Paints a top-docked header strip, 50 pixels high, that shows a bold name above a regular
 * description on a vertical gradient. UpdateInformation stores both strings and calls Refresh,
 * which repaints at once. ClearInformation passes nulls, after which OnPaint draws no text because
 * the name is empty. The background uses system colours when no tile control was given and fixed
 * blues otherwise.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaTileInfoBar : Panel
    {
        #region Internal Members

        private CyvaRixTileControl _tileControl;
        private string _name;
        private string _description;

        #endregion
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ZendeLiaTileInfoBar()
            :this(null)
        {
        }
        /// <summary>
        /// Constructor using tile control
        /// </summary>
        /// <param name="TileControl">CyvaRixTileControl</param>
        public ZendeLiaTileInfoBar(CyvaRixTileControl TileControl)
        {
            _tileControl = TileControl;
            this.Dock = DockStyle.Top;
            this.DoubleBuffered = true;
            this.Height = 50;
        }

        #endregion
        #region Event Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            int gap = 5;
            float x = gap;
            float y = gap;

            //Show the name
            if (!string.IsNullOrEmpty(_name))
            {
                y = gap;

                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak | TextFormatFlags.NoPadding;

                // Splits the inner height in half using integer division: with Height 50 and gap
                // 5, (50 - 10) / 2 = 20, so the name box starts at y = 5 and is 20 high.
                float height = (float)((this.Height - (gap * 2)) / 2);
                RectangleF rectangle = new RectangleF(x, y, this.Width - x - gap, height);
                Font font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
                TextRenderer.DrawText(e.Graphics, _name, font, Rectangle.Round(rectangle), Color.FromArgb(255, 21, 66, 139), flags);
                y += height;

                // The description takes the remaining height, 50 - 20 - 5 = 25, starting at y = 25
                // with the same width as the name box; it is drawn only when a name is present.
                height = (this.Height - height) - gap;
                font = new Font(this.Font.FontFamily, 10, FontStyle.Regular);
                rectangle = new RectangleF(x, y, rectangle.Width, height);
                TextRenderer.DrawText(e.Graphics, _description, font, Rectangle.Round(rectangle), Color.FromArgb(255, 21, 66, 139), flags);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color backColor1;
            Color backColor2;
            if (_tileControl == null)
            {
                backColor1 = SystemColors.ControlLight;
                backColor2 = SystemColors.Control;
            }
            else
            {
                backColor1 = Color.FromArgb(255, 199, 216, 237);
                backColor2 = Color.FromArgb(255, 216, 232, 245);
            }
            
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, backColor1, backColor2, LinearGradientMode.Vertical))
            {
                // The brush spans the whole client area but only the clip rectangle is filled, so
                // partial repaints keep the gradient aligned.
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        #endregion
        #region Public Methods

        public void UpdateInformation(string DisplayName, string DisplayDescription)
        {
            _name = DisplayName;
            _description = DisplayDescription;
            Refresh();
        }

        public void ClearInformation()
        {
            UpdateInformation(null, null);
        }

        #endregion
    }
}
