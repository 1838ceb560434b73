using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The ZendeLia flavor for LinkLabels.
    /// </summary>
    public class ZendeLiaLinkLabel : LinkLabel
    {
        /// <summary>
        /// The border color.
        /// </summary>
        private Color _borderColor = SystemColors.ActiveBorder;

        /// <summary>
        /// Left-aligned and automatically sized.
        /// </summary>
        public ZendeLiaLinkLabel()
        {
            // With AutoSize on, the padding widens the control, leaving room for the border drawn
            // in OnPaintBackground.
            this.AutoSize = true;
            // The 5 pixel horizontal and 3 pixel vertical padding keep the text clear of the one
            // pixel border.
            this.Padding = new Padding(5, 3, 5, 3);
            this.Text = "LinkLabel";
            this.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Allow the background to be drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Call the base method.
            base.OnPaintBackground(e);

            // Create a pen of the color we want to fill the border with.
            using (Pen border = new Pen(_borderColor, 1))
            {
                // Get the client rectangle of the control
                // minus one pixel so we can overdraw the border.
                e.Graphics.DrawRectangle(border, new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));
            }
        }

        /// <summary>
        /// Gets or sets the border color.
        /// </summary>
        public Color BorderColor { get => _borderColor; set => _borderColor = value; }
    }
}
