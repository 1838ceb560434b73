/*
 * Edits the marker symbol of a ZendeLiaPatternTextbox and shows a live preview. The constructor
 * keeps the textbox, and Load copies its symbol color, shape, size and outline settings into the
 * controls. After that, each control change writes straight back to that textbox and invalidates
 * the preview panel, whose Paint handler redraws the shape from the current control values. The
 * combo box index is used directly as the SymbolShapeEnum value everywhere, so the item order must
 * match the enum's order. Outline settings apply only to the first six entries: None and the five
 * filled shapes.
 */
using C1.Win.C1Chart;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmSymbolSelector : Form
    {
        /// <summary>
        /// The control being edited. Every change handler writes its value here at once, so edits
        /// take effect while the window is still open.
        /// </summary>
        private ZendeLiaPatternTextbox _patternTextBox;

        /// <summary>
        /// Rejects a null textbox before any controls are built, because Load and every change
        /// handler dereference it without a check.
        /// </summary>
        public frmSymbolSelector(ZendeLiaPatternTextbox PatternTextBox)
        {
            if(PatternTextBox == null)
            {
                throw new ArgumentNullException("PatternTextBox", "Parameter 'PatternTextBox' must be a valid reference to an ZendeLiaPatternTextBox control.");
            }

            InitializeComponent();

            _patternTextBox = PatternTextBox;
        }

        /// <summary>
        /// Setting SelectedIndex or a NumericUpDown Value raises that control's change handler when
        /// the value differs, which writes the same value back and sets the outline controls'
        /// enabled state from the index. SymbolSize and SymbolOutlineWidth must lie between 1 and
        /// the NumericUpDown default maximum of 100, or setting Value throws.
        /// </summary>
        private void frmSymbolSelector_Load(object sender, EventArgs e)
        {
            aptSymbolColor.Color1 = _patternTextBox.SymbolColor;
            cmbSymbol.SelectedIndex = (int)_patternTextBox.SymbolShape;
            nupdnSymbolSize.Value = _patternTextBox.SymbolSize;
            // An index below 6 covers None and the filled shapes, which support an outline.
            // Checked is assigned directly here because setting it in code does not raise the
            // Click event that normally syncs the color and width controls.
            if ((int)_patternTextBox.SymbolShape < 6)
            {
                chkOutline.Checked = _patternTextBox.SymbolOutline;
                aptOutlineColor.Color1 = _patternTextBox.SymbolOutlineColor;
                aptOutlineColor.Enabled = chkOutline.Checked;
                nupdnOutlineWidth.Value = _patternTextBox.SymbolOutlineWidth;
                nupdnOutlineWidth.Enabled = chkOutline.Checked;
            }
            else
            {
                // Shapes from Star onward have no outline, so the outline controls are cleared and
                // disabled. Resetting the width to 1 also writes 1 back to SymbolOutlineWidth
                // through nupdnOutlineWidth_ValueChanged if the value changed.
                chkOutline.Checked = false;
                chkOutline.Enabled = false;
                aptOutlineColor.SymbolOutlineColor = Color.Black;
                aptOutlineColor.Enabled = false;
                nupdnOutlineWidth.Value = 1;
                nupdnOutlineWidth.Enabled = false;
            }
        }

        /// <summary>
        /// Drops WM_SYSCOMMAND (0x0112) when its command is SC_MOVE (0xF010), so the tool window
        /// cannot be moved by dragging its title bar or through the system menu. The low four bits
        /// of WParam are masked off because Windows uses them internally; for example, 0xF012 masks
        /// to 0xF010 and is dropped too.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            if (message.Msg == 0x0112 && (message.WParam.ToInt32() & 0xFFF0) == 0xF010)
            {
                return;
            }
            base.WndProc(ref message);
        }

        /// <summary>
        /// Each case moves the origin to the panel center, using integer halves of the client size,
        /// and builds a square of side SymbolSize centered on that origin. Size 5 divides as
        /// decimal to 2.5, giving a square from (-2.5,-2.5) that is 5 wide and 5 high. Transforms
        /// affect only this event's Graphics, so they do not build up over repaints. None and an
        /// index of -1 match no case and leave the panel blank.
        /// </summary>
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

            switch((SymbolShapeEnum)cmbSymbol.SelectedIndex)
            {
                /* Square, Filled Square, Diamond and Filled Diamond */
                case SymbolShapeEnum.Box:
                case SymbolShapeEnum.Diamond:
                case SymbolShapeEnum.Square:
                case SymbolShapeEnum.OpenDiamond:
                    {
                        float x = panel.ClientRectangle.Left + (panel.ClientRectangle.Width / 2);
                        float y = panel.ClientRectangle.Top + (panel.ClientRectangle.Height / 2);
                        e.Graphics.TranslateTransform(x, y);
                        // In the combo list, index 4 is Diamond and index 14 is OpenDiamond.
                        // Rotating the square 45 degrees about its center turns it into a diamond.
                        if (cmbSymbol.SelectedIndex == 4
                            || cmbSymbol.SelectedIndex == 14)
                        {
                            e.Graphics.RotateTransform(45);
                        }

                        x = -Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        y = -Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        var rect = new RectangleF(x, y, Convert.ToSingle(nupdnSymbolSize.Value), Convert.ToSingle(nupdnSymbolSize.Value));

                        // Box (1) and Diamond (4) are filled. Square and OpenDiamond are drawn as
                        // a 1-pixel outline.
                        if (cmbSymbol.SelectedIndex == 1
                            || cmbSymbol.SelectedIndex == 4)
                        {
                            using (SolidBrush bSymbol = new SolidBrush(aptSymbolColor.Color1))
                            {
                                e.Graphics.FillRectangle(bSymbol, rect);
                            }
                        }
                        else
                        {
                            using (Pen pSymbol = new Pen(aptSymbolColor.Color1, 1))
                            {
                                e.Graphics.DrawRectangle(pSymbol, rect.X, rect.Y, rect.Width, rect.Height);
                            }
                        }

                        if (cmbSymbol.SelectedIndex == 1
                            || cmbSymbol.SelectedIndex == 4)
                        {
                            // Only filled shapes reach this check, matching the Enabled rule for
                            // the outline controls.
                            if (chkOutline.Checked)
                            {
                                // Inflate grows each side by width minus 1, and the Inset pen
                                // paints its full width inside that larger rectangle. The band
                                // therefore covers the added margin plus one pixel of the symbol's
                                // edge. With width 3 on size 5, the rectangle becomes 9 by 9 and
                                // the band ends 1 pixel inside the fill; with width 1 nothing is
                                // inflated.
                                rect.Inflate((float)nupdnOutlineWidth.Value - 1, (float)nupdnOutlineWidth.Value - 1);
                                using (Pen pOutline = new Pen(aptOutlineColor.Color1, (float)nupdnOutlineWidth.Value))
                                {
                                    pOutline.Alignment = PenAlignment.Inset;
                                    e.Graphics.DrawRectangle(pOutline, rect.X, rect.Y, rect.Width, rect.Height);
                                }
                            }
                        }
                        break;
                    }
                /* Circle and Filled Circle */
                case SymbolShapeEnum.Dot:
                case SymbolShapeEnum.OpenCircle:
                    {
                        float x = panel.ClientRectangle.Left + (panel.ClientRectangle.Width / 2);
                        float y = panel.ClientRectangle.Top + (panel.ClientRectangle.Height / 2);
                        e.Graphics.TranslateTransform(x, y);

                        x = -Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        y = -Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        var rect = new RectangleF(x, y, Convert.ToSingle(nupdnSymbolSize.Value), Convert.ToSingle(nupdnSymbolSize.Value));

                        // Only Dot (index 2) is filled and can take an outline. OpenCircle is
                        // drawn with a 1-pixel pen.
                        if (cmbSymbol.SelectedIndex == 2)
                        {
                            using (SolidBrush bSymbol = new SolidBrush(aptSymbolColor.Color1))
                            {
                                e.Graphics.FillEllipse(bSymbol, rect);
                            }
                        }
                        else
                        {
                            using (Pen pSymbol = new Pen(aptSymbolColor.Color1, 1))
                            {
                                e.Graphics.DrawEllipse(pSymbol, rect);
                            }
                        }

                        if (cmbSymbol.SelectedIndex == 2)
                        {
                            if (chkOutline.Checked)
                            {
                                // Same inflate and inset rule as for the square: the outline
                                // ellipse grows by width minus 1 on each side.
                                rect.Inflate((float)nupdnOutlineWidth.Value - 1, (float)nupdnOutlineWidth.Value - 1);
                                using (Pen pOutline = new Pen(aptOutlineColor.Color1, (float)nupdnOutlineWidth.Value))
                                {
                                    pOutline.Alignment = PenAlignment.Inset;
                                    e.Graphics.DrawEllipse(pOutline, rect.X, rect.Y, rect.Width, rect.Height);
                                }
                            }
                        }
                        break;
                    }
                /* Triangle, Filled Triangle, Inverted Triangle and Filled Inverted Triangle */
                case SymbolShapeEnum.Tri:
                case SymbolShapeEnum.InvertedTri:
                case SymbolShapeEnum.OpenTri:
                case SymbolShapeEnum.OpenInvTri:
                    {
                        float x = panel.ClientRectangle.Left + (panel.ClientRectangle.Width / 2);
                        float y = panel.ClientRectangle.Top + (panel.ClientRectangle.Height / 2);
                        e.Graphics.TranslateTransform(x, y);
                        // The inverted triangles are the upright triangle turned 180 degrees about
                        // the center.
                        if (cmbSymbol.SelectedIndex == (int)SymbolShapeEnum.InvertedTri
                            || cmbSymbol.SelectedIndex == (int)SymbolShapeEnum.OpenInvTri)
                        {
                            e.Graphics.RotateTransform(180);
                        }

                        x = -Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        y = -Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        var rect = new RectangleF(x, y, Convert.ToSingle(nupdnSymbolSize.Value), Convert.ToSingle(nupdnSymbolSize.Value));

                        // The vertices are the bottom-left, top-middle and bottom-right of the
                        // centered square, so base and height both equal SymbolSize.
                        var points = new PointF[] {
                            new PointF(rect.Left, rect.Bottom),
                            new PointF(rect.Left + rect.Width / 2, rect.Top),
                            new PointF(rect.Right, rect.Bottom) };

                        if (cmbSymbol.SelectedIndex == (int)SymbolShapeEnum.Tri
                            || cmbSymbol.SelectedIndex == (int)SymbolShapeEnum.InvertedTri)
                        {
                            using (SolidBrush bSymbol = new SolidBrush(aptSymbolColor.Color1))
                            {
                                e.Graphics.FillPolygon(bSymbol, points);
                            }
                        }
                        else
                        {
                            using (Pen pSymbol = new Pen(aptSymbolColor.Color1, 1))
                            {
                                e.Graphics.DrawPolygon(pSymbol, points);
                            }
                        }

                        if (cmbSymbol.SelectedIndex == (int)SymbolShapeEnum.Tri
                            || cmbSymbol.SelectedIndex == (int)SymbolShapeEnum.InvertedTri)
                        {
                            if (chkOutline.Checked)
                            {
                                rect.Inflate((float)nupdnOutlineWidth.Value - 1, (float)nupdnOutlineWidth.Value - 1);
                                using (Pen pOutline = new Pen(aptOutlineColor.Color1, (float)nupdnOutlineWidth.Value))
                                {
                                    pOutline.Alignment = PenAlignment.Inset;
                                    // The outline triangle is rebuilt from the inflated square, so
                                    // its vertices move out by width minus 1. The first vertex is
                                    // repeated to close the path explicitly.
                                    points = new PointF[] {
                                        new PointF(rect.Left, rect.Bottom),
                                        new PointF(rect.Left + rect.Width / 2, rect.Top),
                                        new PointF(rect.Right, rect.Bottom),
                                        new PointF(rect.Left, rect.Bottom) };
                                    e.Graphics.DrawPolygon(pOutline, points);
                                }
                            }
                        }
                        break;
                    }
                /* Star */
                case SymbolShapeEnum.Star:
                    {
                        // Star has no fill and no outline. It is four lines of length SymbolSize
                        // crossing at the center.
                        float x = panel.ClientRectangle.Left + (panel.ClientRectangle.Width / 2);
                        float y = panel.ClientRectangle.Top + (panel.ClientRectangle.Height / 2);
                        e.Graphics.TranslateTransform(x, y);
                        x = -Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        var x2 = Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        y = 0;
                        PointF o1 = new PointF(x, y);
                        PointF o2 = new PointF(x2, y);
                        using (Pen pSymbol = new Pen(aptSymbolColor.Color1, 1))
                        {
                            e.Graphics.DrawLine(pSymbol, o1, o2);
                            // RotateTransform adds to the current transform, so the four lines lie
                            // at 0, -45, -90 and -135 degrees, giving eight arms of SymbolSize / 2
                            // each.
                            e.Graphics.RotateTransform(-45);
                            e.Graphics.DrawLine(pSymbol, o1, o2);
                            e.Graphics.RotateTransform(-45);
                            e.Graphics.DrawLine(pSymbol, o1, o2);
                            e.Graphics.RotateTransform(-45);
                            e.Graphics.DrawLine(pSymbol, o1, o2);
                        }
                        break;
                    }
                /* Vertical Line and Horizontal Line */
                case SymbolShapeEnum.VerticalLine:
                case SymbolShapeEnum.HorizontalLine:
                    {
                        float x = panel.ClientRectangle.Left + (panel.ClientRectangle.Width / 2);
                        float y = panel.ClientRectangle.Top + (panel.ClientRectangle.Height / 2);
                        e.Graphics.TranslateTransform(x, y);
                        // VerticalLine is the horizontal line turned 90 degrees. Both span
                        // SymbolSize centered in the panel.
                        if (cmbSymbol.SelectedIndex == (int)SymbolShapeEnum.VerticalLine)
                        {
                            e.Graphics.RotateTransform(90);
                        }
                        x = -Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        var x2 = Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        y = 0;
                        PointF p1 = new PointF(x, y);
                        PointF p2 = new PointF(x2, y);
                        using (Pen pSymbol = new Pen(aptSymbolColor.Color1, 1))
                        {
                            e.Graphics.DrawLine(pSymbol, p1, p2);
                        }
                        break;
                    }
                /* Cross and Diagonal Cross */
                case SymbolShapeEnum.Cross:
                case SymbolShapeEnum.DiagCross:
                    {
                        float x = panel.ClientRectangle.Left + (panel.ClientRectangle.Width / 2);
                        float y = panel.ClientRectangle.Top + (panel.ClientRectangle.Height / 2);
                        e.Graphics.TranslateTransform(x, y);
                        // DiagCross turns the whole cross 45 degrees. The second line follows a
                        // further 90-degree turn, so the two lines stay perpendicular.
                        if (cmbSymbol.SelectedIndex == (int)SymbolShapeEnum.DiagCross)
                        {
                            e.Graphics.RotateTransform(45);
                        }
                        x = -Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        var x2 = Convert.ToSingle(nupdnSymbolSize.Value / 2);
                        y = 0;
                        PointF hV1 = new PointF(x, y);
                        PointF hV2 = new PointF(x2, y);
                        using (Pen pSymbol = new Pen(aptSymbolColor.Color1, 1))
                        {
                            e.Graphics.DrawLine(pSymbol, hV1, hV2);
                            e.Graphics.RotateTransform(90);
                            e.Graphics.DrawLine(pSymbol, hV1, hV2);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// This and the handlers below each write one value to the edited textbox and invalidate
        /// the panel, so panel_Paint redraws the preview with it.
        /// </summary>
        private void aptSymbolColor_Color1Changed(object sender, EventArgs e)
        {
            _patternTextBox.SymbolColor = aptSymbolColor.Color1;
            panel.Invalidate();
        }

        /// <summary>
        /// Enables the three outline controls by index alone (below 6 means None or a filled
        /// shape), without consulting chkOutline. It then stores the index as the enum value.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkOutline.Enabled = cmbSymbol.SelectedIndex < 6;
            aptOutlineColor.Enabled = cmbSymbol.SelectedIndex < 6;
            nupdnOutlineWidth.Enabled = cmbSymbol.SelectedIndex < 6;

            _patternTextBox.SymbolShape = (SymbolShapeEnum)cmbSymbol.SelectedIndex;
            panel.Invalidate();
        }

        private void nupdnSymbolSize_ValueChanged(object sender, EventArgs e)
        {
            // The cast truncates the decimal; with the control's default of zero decimal places,
            // the value is already whole.
            _patternTextBox.SymbolSize = (int)nupdnSymbolSize.Value;
            panel.Invalidate();
        }

        /// <summary>
        /// Handles Click rather than CheckedChanged. By the time Click is raised, the check box has
        /// already toggled Checked, so the new state is read here.
        /// </summary>
        private void chkOutline_Click(object sender, EventArgs e)
        {
            _patternTextBox.SymbolOutline = chkOutline.Checked;
            aptOutlineColor.Enabled = chkOutline.Checked;
            nupdnOutlineWidth.Enabled = chkOutline.Checked;
            panel.Invalidate();
        }

        private void aptOutlineColor_Color1Changed(object sender, EventArgs e)
        {
            _patternTextBox.SymbolOutlineColor = aptOutlineColor.Color1;
            panel.Invalidate();
        }

        private void nupdnOutlineWidth_ValueChanged(object sender, EventArgs e)
        {
            _patternTextBox.SymbolOutlineWidth = (int)nupdnOutlineWidth.Value;
            panel.Invalidate();
        }
    }
}
