/*
 * Draws a flat owner-painted button whose face is a vertical gradient or a solid fill, with an
 * optional offset drop shadow. The mouse overrides keep two flags, pressed and mouse-over, and
 * call Invalidate. OnPaint reads those flags on the next repaint to pick the face colors. The
 * property setters only store their values and do not invalidate, so a change shows on the next
 * repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Click handling comes from ButtonBase, and all drawing happens in OnPaint below.
    /// </summary>
    public class ZendeLiaSquareButton : ButtonBase
    {
        #region Properties

        private bool _drawShadow = true;
        public bool DrawShadow
        {
            get { return _drawShadow; }
            set { _drawShadow = value; }
        }

        private bool _drawGradient = true;
        public bool DrawGradent
        {
            get { return _drawGradient; }
            set { _drawGradient = value; }
        }

        private Color _bgColor1 = SystemColors.Control;
        public Color BackgroundColor1
        {
            get { return _bgColor1; }
            set { _bgColor1 = value; }
        }

        private Color _bgColor2 = SystemColors.Control;
        public Color BackgroundColor2
        {
            get { return _bgColor2; }
            set { _bgColor2 = value; }
        }

        private Color _hlColor1 = SystemColors.Highlight;
        public Color HighlightColor1
        {
            get { return _hlColor1; }
            set { _hlColor1 = value; }
        }

        private Color _hlColor2 = SystemColors.Highlight;
        public Color HighlightColor2
        {
            get { return _hlColor2; }
            set { _hlColor2 = value; }
        }

        private Color _shadowColor = SystemColors.ButtonShadow;
        public Color ShadowColor
        {
            get { return _shadowColor; }
            set { _shadowColor = value; }
        }

        #endregion

        #region Non-public fields

        private bool _pressed;
        private bool _mouseover;

        #endregion

        #region Event Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            // Clearing first wipes the previous frame, including the strip around the shadow and
            // face that neither fill covers.
            e.Graphics.Clear(SystemColors.Control);

            // With a shadow the face shrinks by 3 pixels, e.g. a 100x30 control gives a 97x27 face at
            // the origin, leaving room for the offset shadow.
            Rectangle drawRectangle = _drawShadow ? new Rectangle(0, 0,
                    ClientRectangle.Width - 3, ClientRectangle.Height - 3) : ClientRectangle;
            
            // The shadow is filled before the face, so the face drawn at the origin covers all of
            // it except a 3-pixel strip on the right and bottom.
            if (DrawShadow)
            {
                // Draw shadow behind button.
                Rectangle shadowRect = new Rectangle(ClientRectangle.X + 3, ClientRectangle.Y + 3,
                    ClientRectangle.Width - 3, ClientRectangle.Height - 3);
                using (SolidBrush shadowBrush = new SolidBrush(_shadowColor))
                {
                    e.Graphics.FillRectangle(shadowBrush, shadowRect);
                }
            }
            
            // Gradient mode uses BackgroundColor1/2 or HighlightColor1/2. The solid branch below
            // uses BackColor.Lighten(.5f) when pressed, HighlightColor1 on mouse-over and the
            // control's BackColor otherwise, so BackgroundColor1/2 and HighlightColor2 have no
            // effect there.
            if (DrawGradent)
            {                
                // Use color gradient.
                Color c1, c2;
                // Pressed takes priority over mouse-over: when both flags are set, the background
                // colors are used in reverse order, so the gradient flips vertically instead of
                // showing the highlight colors.
                if (_pressed)
                {
                    // Pressed.
                    c1 = _bgColor2;
                    c2 = _bgColor1;
                }
                else if (_mouseover)
                {
                    // Mouseover.
                    c1 = _hlColor1;
                    c2 = _hlColor2;
                }
                else
                {
                    // Normal.
                    c1 = _bgColor1;
                    c2 = _bgColor2;
                }

                using (LinearGradientBrush bgBrush = new LinearGradientBrush(
                    drawRectangle, c1, c2, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(bgBrush, drawRectangle);
                }
            }
            else
            {
                // Use solid color.
                using (SolidBrush bgBrush = new SolidBrush(
                    _pressed ? BackColor.Lighten(.5f) :
                    _mouseover ? _hlColor1 : BackColor))
                {
                    e.Graphics.FillRectangle(bgBrush, drawRectangle);
                }
            }

            // Draw button outline.
            using (Pen bgPen = new Pen(Color.Black))
            {
                // The outline is drawn after the fill so it stays on top of it.
                e.Graphics.DrawRectangle(bgPen, drawRectangle);
            }

            // Center text.
            System.Drawing.Size textSize = TextRenderer.MeasureText(Text, Font,
                new Size(), TextFormatFlags.TextBoxControl);
            // Centers against the face rather than the whole control, and integer division rounds
            // down. For example, a width of 100 with a shadow and text 40 wide gives 97/2 - 40/2 =
            // 48 - 20 = 28.
            int textX = ((_drawShadow ? ClientRectangle.Width - 3 : Width) / 2) - (textSize.Width / 2);
            int textY = ((_drawShadow ? ClientRectangle.Height - 3 : Height) / 2) - (textSize.Height / 2);
            Point textPoint = new Point(textX, textY);

            // Draw text.
            TextRenderer.DrawText(e.Graphics, Text, Font, textPoint, ForeColor);
        }

        protected override void OnResize(System.EventArgs e)
        {
            // Invalidating the whole control afterwards makes the face, shadow and centered text
            // be recomputed for the new size.
            base.OnResize(e);

            // Force redraw when resized.
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // Set for any mouse button, not only the left one, and cleared only in OnMouseUp.
            _pressed = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            _pressed = false;
            Invalidate();
        }

        protected override void OnMouseEnter(System.EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);

            // Mouse-over is cleared in OnMouseLeave, but pressed is not, so a button pressed and
            // then left keeps the pressed colors until the mouse is released.
            _mouseover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(System.EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);

            _mouseover = false;
            Invalidate();
        }
        #endregion
    }
}
