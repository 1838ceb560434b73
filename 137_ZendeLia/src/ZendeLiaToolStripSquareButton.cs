/*
 * Draws a flat tool strip button face entirely by hand: an optional solid drop shadow offset down
 * and right, then a vertical gradient or single-colour face, a black border and centred text. The
 * four mouse overrides keep the pressed and hover flags current and ask for a repaint. OnPaint
 * reads those flags plus Enabled to choose the colours on every paint. When the button is
 * disabled, OnPaint ignores both flags and passes each colour through ColorEx.Lighten with factor
 * 1.5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ZendeLia
{
    public class ZendeLiaToolStripSquareButton : ToolStripButton
    {
        /// <summary>
        /// Set between mouse-down and mouse-up; it takes priority over _mouseover when the face
        /// colours are chosen.
        /// </summary>
        private bool _pressed;
        /// <summary>
        /// Set between mouse-enter and mouse-leave.
        /// </summary>
        private bool _mouseover;

        private bool _drawShadow = true;
        public bool DrawShadow { get { return _drawShadow; } set { _drawShadow = value; } }

        private bool _drawGradient = true;
        public bool DrawGradent { get { return _drawGradient; } set { _drawGradient = value; } }

        private Color _bgColor1 = SystemColors.Control;
        public Color BackgroundColor1 { get { return _bgColor1; } set { _bgColor1 = value; } }

        private Color _bgColor2 = SystemColors.Control;
        public Color BackgroundColor2 { get { return _bgColor2; } set { _bgColor2 = value; } }

        private Color _hlColor1 = SystemColors.Highlight;
        public Color HighlightColor1 { get { return _hlColor1; } set { _hlColor1 = value; } }

        private Color _hlColor2 = SystemColors.Highlight;
        public Color HighlightColor2 { get { return _hlColor2; } set { _hlColor2 = value; } }

        private Color _shadowColor = SystemColors.ButtonShadow;
        public Color ShadowColor { get { return _shadowColor; } set { _shadowColor = value; } }


        protected override void OnPaint(PaintEventArgs e)
        {
            // Shadow offset in pixels, used both to shrink the face and to place the shadow.
            int xyOffset = 3;
            // With a shadow the face shrinks by the offset so the shadow can show 3 px right and
            // below; a 20x20 item gives a 17x17 face.
            Rectangle rect = DrawShadow ? new Rectangle(0, 0, this.Width - xyOffset, this.Height - xyOffset) : new Rectangle(0, 0, this.Width, this.Height);

            // An item no larger than the offset leaves no face to draw, and a zero-sized rectangle
            // cannot build the gradient brush.
            if (rect.Width <= 0 || rect.Height <= 0) return;
            // Paints over whatever was drawn for the item before, so the strip background does not
            // show in the two corners that the offset shadow leaves uncovered.
            e.Graphics.Clear(SystemColors.Control);
            if (DrawShadow)
            {
                // The shadow is the same size as the face but moved by the offset, so only a 3 px
                // band shows at the right and bottom.
                Rectangle shadowRect = new Rectangle(xyOffset, xyOffset, this.Width - xyOffset, this.Height - xyOffset);
                using (SolidBrush shadowBrush = new SolidBrush(this.Enabled ? _shadowColor : ColorEx.Lighten(_shadowColor, 1.5f)))
                {
                    e.Graphics.FillRectangle(shadowBrush, shadowRect);
                }
            }

            if (DrawGradent)
            {
                // Gradient content
                Color color1;
                Color color2;
                if (this.Enabled)
                {
                    // Pressed swaps the two background colours, which turns the gradient upside
                    // down instead of picking new colours.
                    if (_pressed)
                    {
                        color1 = _bgColor2;
                        color2 = _bgColor1;
                    }
                    else if (_mouseover)
                    {
                        color1 = _hlColor1;
                        color2 = _hlColor2;
                    }
                    else
                    {
                        color1 = _bgColor1;
                        color2 = _bgColor2;
                    }
                }
                else
                {
                    color1 = ColorEx.Lighten(_bgColor1, 1.5f);
                    color2 = ColorEx.Lighten(_bgColor2, 1.5f);
                }
                // Vertical mode runs from color1 at the top of rect to color2 at the bottom.
                using (LinearGradientBrush gradientBrush = new LinearGradientBrush(rect, color1, color2, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(gradientBrush, rect);
                }
            }
            // Simple content
            else
            {
                // Only _bgColor1 and _hlColor1 are used here. Pressed lightens _bgColor1 with
                // factor 0.5, hover uses _hlColor1, and otherwise _bgColor1 is used; a disabled
                // button overrides all of these with the 1.5 lighten.
                using (SolidBrush rectBrush = new SolidBrush(this.Enabled ? (_pressed) ? ColorEx.Lighten(_bgColor1, 0.5f) : (_mouseover) ? _hlColor1 : _bgColor1 : ColorEx.Lighten(_bgColor1, 1.5f)))
                {
                    e.Graphics.FillRectangle(rectBrush, rect);
                }
            }
            
            // Border
            using (Pen borderPen = new Pen(this.Enabled ? Color.Black : ColorEx.Lighten(Color.Black, 1.5f)))
            {
                e.Graphics.DrawRectangle(borderPen, rect);
            }

            // Text
            System.Drawing.Size strSize = TextRenderer.MeasureText(this.Text, this.Font, Size.Empty, TextFormatFlags.TextBoxControl);
            // Centres the text within the face, not the whole item. For example, a 40 px wide item
            // with a shadow has a 37 px face: 37/2 = 18, so 20 px of text starts at 18 - 10 = 8.
            // Integer division can shift odd sizes left by a pixel.
            int posX = ((DrawShadow ? this.Width - xyOffset : this.Width) / 2) - (strSize.Width / 2);
            int posY = ((DrawShadow ? this.Height - xyOffset : this.Height) / 2) - (strSize.Height / 2);
            System.Drawing.Point point = new Point(posX, posY);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, point, this.Enabled ? this.ForeColor : ColorEx.Lighten(this.ForeColor, 1.5f));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Each mouse handler calls the base first, then updates its flag and invalidates the
            // item so OnPaint redraws with the new state.
            base.OnMouseDown(e);
            _pressed = true;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _pressed = false;
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _mouseover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouseover = false;
            this.Invalidate();
        }

        /// <summary>
        /// Clears both flags so neither the pressed nor the hover colours carry into later enabled
        /// paints.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            _mouseover = false;
            _pressed = false;
        }
    }
}
