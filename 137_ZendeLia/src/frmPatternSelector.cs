/*
 * Edits the fill settings of a ZendeLiaPatternTextbox handed in by the caller. Three radio buttons
 * choose solid, gradient or hatch. Two colour boxes supply the first and second colour, and a tile
 * grid previews one tile per gradient or hatch style. Every control change is written straight
 * into that textbox as it happens, with no separate confirm step. Load copies the textbox's state
 * into the controls and builds the tiles, each tile draws itself in Tile_Paint from the current
 * colours, and clicking a tile stores its style and closes the form.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Tile;
using C1.Win.C1Chart;
using System.Drawing.Drawing2D;

#endregion

namespace ZendeLia
{
    public partial class frmPatternSelector : Form
    {
        #region Members

        /// <summary>
        /// The textbox being edited; handlers read and write its PatternType, colours and styles
        /// directly, so every edit is live.
        /// </summary>
        private ZendeLiaPatternTextbox _patternTextBox = null;

        #endregion

        #region Constructor

        /// <summary>
        /// The null check runs before InitializeComponent, so a missing target fails at once
        /// instead of at Load, where the field is first read.
        /// </summary>
        public frmPatternSelector(ZendeLiaPatternTextbox PatternTextBox)
        {
            #region Validate Inputs

            if (PatternTextBox == null)
            {
                throw new ArgumentNullException("PatternTextBox", "Parameter 'PatternTextBox' must be a valid reference to an ZendeLiaPatternTextBox control.");
            }

            #endregion

            InitializeComponent();

            _patternTextBox = PatternTextBox;

            //
            // Init Controls
            //
            tileControl.AllowChecking = false;
        }

        #endregion
        #region Events

        /// <summary>
        /// Resets the tile control to exactly one empty group, then mirrors the target's current
        /// settings into the radios and colour boxes.
        /// </summary>
        private void frmPatternSelector_Load(object sender, EventArgs e)
        {
            ControlEx.SetDoubleBuffering(tileControl, true);

            // Tiles are cleared group by group before the groups themselves are removed.
            for (int i = 0; i < tileControl.Groups.Count; i++)
            {
                tileControl.Groups[i].Tiles.Clear(true);
            }

            tileControl.Groups.Clear(true);
            // RefreshFlowLayout always works on Groups[0], so this single group must exist before
            // it runs.
            tileControl.Groups.Add(new C1.Win.C1Tile.Group());

            // The colour boxes act as plain colour pickers whatever pattern the target uses.
            aptColor1.PatternType = PatternTypeEnum.Solid;
            aptColor2.PatternType = PatternTypeEnum.Solid;

            // Each assignment can raise rdo_CheckedChanged, which writes the type of whichever
            // radio is checked back to the target. When PatternType matches none of the three, no
            // radio is checked and the target's type stays as it was.
            rdoSimple.Checked = _patternTextBox.PatternType == PatternTypeEnum.Solid;
            rdoGradient.Checked = _patternTextBox.PatternType == PatternTypeEnum.Gradient;
            rdoPattern.Checked = _patternTextBox.PatternType == PatternTypeEnum.Hatch;

            // aptColor1 holds the target's Color1 and aptColor2 holds its Color2; each box keeps
            // its value in its own Color1.
            aptColor1.Color1 = _patternTextBox.Color1;
            aptColor2.Color1 = _patternTextBox.Color2;

            // Called directly so that button, colour box and tile visibility is set even if no
            // radio's Checked value changed above.
            rdo_CheckedChanged(null, new EventArgs());
            RefreshFlowLayout();
        }

        /// <summary>
        /// If gradient or hatch mode is left with no style chosen, a default is filled in, so the
        /// target is not left in that mode with a None style. A tile click sets a style first, so
        /// the default only applies when the form is closed without clicking a tile.
        /// </summary>
        private void frmPatternSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (rdoGradient.Checked && _patternTextBox.GradientStyle == GradientStyleEnum.None)
            {
                _patternTextBox.GradientStyle = GradientStyleEnum.Left;
                return;
            }
            if (rdoPattern.Checked && _patternTextBox.HatchPattern == HatchStyleEnum.None)
            {
                _patternTextBox.HatchPattern = HatchStyleEnum.Horizontal;
            }
        }

        #region OVERRIDE: WndProc

        /// <summary>
        /// Drops the system move command, so the window cannot be dragged by its title bar or moved
        /// through its system menu.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            if (message.Msg == NativeMethods.WM_SYSCOMMAND)
            {
                // The low four bits of a WM_SYSCOMMAND wParam are used by Windows itself, so they
                // are masked off before comparing with the command value.
                int command = message.WParam.ToInt32() & 0xfff0;
                if (command == NativeMethods.SC_MOVE)
                {
                    return;
                }
            }


            base.WndProc(ref message);
        }

        #endregion

        /// <summary>
        /// Shared by all three radios. CheckedChanged fires for both the button being unchecked and
        /// the one being checked, so this can run more than once per switch. Each run reads the
        /// current radio state, so the last run decides the result.
        /// </summary>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            // The swap button, the second colour and the style tiles only make sense for gradient
            // and hatch fills.
            btnSwap.Visible = rdoGradient.Checked || rdoPattern.Checked;
            aptColor2.Visible = rdoGradient.Checked || rdoPattern.Checked;
            tileControl.Visible = rdoGradient.Checked || rdoPattern.Checked;

            // If no radio is checked, PatternType is left unchanged, but the tiles are still
            // rebuilt from it.
            if (rdoSimple.Checked)
            {
                _patternTextBox.PatternType = PatternTypeEnum.Solid;
            }
            else if (rdoGradient.Checked)
            {
                _patternTextBox.PatternType = PatternTypeEnum.Gradient;
            }
            else if (rdoPattern.Checked)
            {
                _patternTextBox.PatternType = PatternTypeEnum.Hatch;
            }

            RefreshFlowLayout();
        }

        /// <summary>
        /// Keeps the target's first colour in step with the left box as soon as it changes.
        /// </summary>
        private void aptColor1_Color1Changed(object sender, EventArgs e)
        {
            _patternTextBox.Color1 = aptColor1.Color1;
        }

        /// <summary>
        /// Exchanges the two box colours, then writes both to the target explicitly. Example: left
        /// red and right blue become left blue and right red, giving the target Color1 blue and
        /// Color2 red. The tiles are rebuilt so that the previews repaint with the new order.
        /// </summary>
        private void btnSwap_Click(object sender, EventArgs e)
        {
            Color temp = aptColor2.Color1;

            aptColor2.Color1 = aptColor1.Color1;
            aptColor1.Color1 = temp;

            _patternTextBox.Color1 = aptColor1.Color1;
            _patternTextBox.Color2 = aptColor2.Color1;

            RefreshFlowLayout();
        }

        /// <summary>
        /// The right box's own Color1 is the target's Color2.
        /// </summary>
        private void aptColor2_Color1Changed(object sender, EventArgs e)
        {
            _patternTextBox.Color2 = aptColor2.Color1;
        }

        /// <summary>
        /// RefreshFlowLayout puts a GradientStyleEnum or HatchStyleEnum value in each tile's Tag;
        /// the runtime type of the Tag decides which target property is set.
        /// </summary>
        private void tileControl_TileClicked(object sender, TileEventArgs e)
        {
            if (e.Tile.Tag is GradientStyleEnum)
            {
                _patternTextBox.GradientStyle = (GradientStyleEnum)e.Tile.Tag;
            }
            else if (e.Tile.Tag is HatchStyleEnum)
            {
                _patternTextBox.HatchPattern = (HatchStyleEnum)e.Tile.Tag;
            }

            // Closing here raises FormClosing. Because None values never get a tile, the
            // default-style branch there does not fire after a click.
            Close();
        }

        #endregion   
        #region Functions

        /// <summary>
        /// Rebuilds the preview tiles in Groups[0] from the target's current PatternType. Gradient
        /// and hatch each get one tile per enum value except the one whose name equals "none",
        /// compared without case. Solid and any other type leave the group empty. The tile matching
        /// the target's current style is marked Checked.
        /// </summary>
        public void RefreshFlowLayout()
        {
            tileControl.Groups[0].Tiles.Clear(true);

            PatternTypeEnum ePatternType = _patternTextBox.PatternType;

            switch (ePatternType)
            {
                case PatternTypeEnum.Gradient:

                    foreach (Enum enumValue in Enum.GetValues(typeof(GradientStyleEnum)))
                    {
                        if (!StringEx.EqualsNoCase(enumValue.ToString(), "none"))
                        {
                            Tile tile = new Tile();

                            tileControl.Groups[0].Tiles.Add(tile);

                            // The Tag keeps the boxed enum value; both Tile_Paint and
                            // tileControl_TileClicked test its type and cast it back.
                            tile.Tag = enumValue;
                            tile.ToolTipText = EnumEx.GetDescription(enumValue);
                            // Only newly created tiles are subscribed here; the Clear at the top
                            // of this method removes the old tiles.
                            tile.Paint += Tile_Paint;

                            if (_patternTextBox.GradientStyle == (GradientStyleEnum)enumValue)
                            {
                                tile.Checked = true;
                            }
                        }
                    }

                    break;

                case PatternTypeEnum.Hatch:

                    foreach (Enum enumValue in Enum.GetValues(typeof(HatchStyleEnum)))
                    {
                        if (!StringEx.EqualsNoCase(enumValue.ToString(), "none"))
                        {
                            Tile tile = new Tile();

                            tileControl.Groups[0].Tiles.Add(tile);
                            
                            tile.Tag = enumValue;
                            tile.ToolTipText = EnumEx.GetDescription(enumValue);
                            tile.Paint += Tile_Paint;

                            if (_patternTextBox.HatchPattern == (HatchStyleEnum)enumValue)
                            {
                                tile.Checked = true;
                            }
                        }
                    }

                    break;

            }
        }

        /// <summary>
        /// Draws a tile's preview inside e.ClipRectangle, with aptColor1 as the start or centre
        /// colour and aptColor2 as the end or surround colour. The centre is taken as (Width / 2,
        /// Height / 2); for a 64×64 cell that is (32,32).
        /// </summary>
        private void Tile_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            if (sender is Tile)
            {
                // Starts from white, so areas a style leaves unfilled (ellipse corners, unmatched
                // hatch names, gradient values with no case below) show white inside the border.
                e.Graphics.Clear(Color.White);

                object oTag = ((Tile)sender).Tag;

                if (oTag is GradientStyleEnum)
                {
                    switch (((GradientStyleEnum)oTag))
                    {
                        // The gradient runs from the bottom-left corner to the top-right corner.
                        case GradientStyleEnum.Diagonal:
                            Point startPoint1 = new Point(e.ClipRectangle.Left, e.ClipRectangle.Bottom);
                            Point endPoint1 = new Point(e.ClipRectangle.Right, e.ClipRectangle.Top);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint1, endPoint1, aptColor1.Color1, aptColor2.Color1))
                            {
                                e.Graphics.FillRectangle(brush, e.ClipRectangle);
                            }

                            break;

                        // The gradient runs from the top-left corner to the bottom-right corner.
                        case GradientStyleEnum.LeftDiagonal:

                            Point startPoint2 = new Point(e.ClipRectangle.Left, e.ClipRectangle.Top);
                            Point endPoint2 = new Point(e.ClipRectangle.Right, e.ClipRectangle.Bottom);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint2, endPoint2, aptColor1.Color1, aptColor2.Color1))
                            {
                                e.Graphics.FillRectangle(brush, e.ClipRectangle);
                            }

                            break;

                        // Splits the cell along its top-left to bottom-right diagonal. The
                        // lower-left triangle fades from the centre toward the bottom-left corner,
                        // and the upper-right triangle fades from the centre toward the top-right
                        // corner; for 64×64 these are (32,32)→(0,64) and (32,32)→(64,0).
                        case GradientStyleEnum.LeftToCenter:

                            Point startPoint3 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2);
                            Point endPoint3 = new Point(e.ClipRectangle.Left, e.ClipRectangle.Bottom);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint3, endPoint3, aptColor1.Color1, aptColor2.Color1))
                            {
                                Point[] points =
                                    {
                                        new Point(e.ClipRectangle.Left, e.ClipRectangle.Top),
                                        new Point(e.ClipRectangle.Left, e.ClipRectangle.Bottom),
                                        new Point(e.ClipRectangle.Right, e.ClipRectangle.Bottom)
                                    };

                                e.Graphics.FillPolygon(brush, points);
                            }

                            Point startPoint4 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2);
                            Point endPoint4 = new Point(e.ClipRectangle.Right, e.ClipRectangle.Top);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint4, endPoint4, aptColor1.Color1, aptColor2.Color1))
                            {
                                Point[] points =
                                    {
                                        new Point(e.ClipRectangle.Left, e.ClipRectangle.Top),
                                        new Point(e.ClipRectangle.Right, e.ClipRectangle.Top),
                                        new Point(e.ClipRectangle.Right, e.ClipRectangle.Bottom)
                                    };

                                e.Graphics.FillPolygon(brush, points);
                            }

                            break;

                        // Mirror of LeftToCenter along the other diagonal: the upper-left triangle
                        // fades toward the top-left corner and the lower-right triangle toward the
                        // bottom-right corner.
                        case GradientStyleEnum.RightToCenter:

                            Point startPoint5 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2);
                            Point endPoint5 = new Point(e.ClipRectangle.Left, e.ClipRectangle.Top);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint5, endPoint5, aptColor1.Color1, aptColor2.Color1))
                            {
                                Point[] points =
                                    {
                                        new Point(e.ClipRectangle.Left, e.ClipRectangle.Bottom),
                                        new Point(e.ClipRectangle.Left, e.ClipRectangle.Top),
                                        new Point(e.ClipRectangle.Right, e.ClipRectangle.Top)
                                    };

                                e.Graphics.FillPolygon(brush, points);
                            }

                            Point startPoint6 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2);
                            Point endPoint6 = new Point(e.ClipRectangle.Right, e.ClipRectangle.Bottom);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint6, endPoint6, aptColor1.Color1, aptColor2.Color1))
                            {
                                Point[] points =
                                    {
                                        new Point(e.ClipRectangle.Right, e.ClipRectangle.Top),
                                        new Point(e.ClipRectangle.Right, e.ClipRectangle.Bottom),
                                        new Point(e.ClipRectangle.Left, e.ClipRectangle.Bottom)
                                    };

                                e.Graphics.FillPolygon(brush, points);
                            }

                            break;

                        // The path gradient spreads from the rectangle's centre, in the first
                        // colour, out to its edges, in the second colour.
                        case GradientStyleEnum.RadialParabolic:

                            using (GraphicsPath path = new GraphicsPath())
                            {
                                path.AddRectangle(e.ClipRectangle);

                                using (PathGradientBrush brush = new PathGradientBrush(path))
                                {
                                    brush.CenterColor = aptColor1.Color1;
                                    brush.SurroundColors = new Color[] { aptColor2.Color1 };

                                    e.Graphics.FillPath(brush, path);
                                }
                            }

                            break;

                        // A horizontal gradient across the cell at mid-height.
                        case GradientStyleEnum.Left:

                            Point startPoint7 = new Point(e.ClipRectangle.Left, e.ClipRectangle.Height / 2);
                            Point endPoint7 = new Point(e.ClipRectangle.Right, e.ClipRectangle.Height / 2);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint7, endPoint7, aptColor1.Color1, aptColor2.Color1))
                            {
                                e.Graphics.FillRectangle(brush, e.ClipRectangle);
                            }

                            break;

                        // Two halves, each Width / 2 wide, fade from the vertical centre line
                        // outward. For 64 wide, the left half covers x 0–32 toward x=0 and the
                        // right half covers x 32–64 toward x=64.
                        case GradientStyleEnum.LeftCenterToOuter:

                            Point startPoint8 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2);
                            Point endPoint8 = new Point(e.ClipRectangle.Left, e.ClipRectangle.Height / 2);
                            Size size8 = new Size(e.ClipRectangle.Width / 2, e.ClipRectangle.Height);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint8, endPoint8, aptColor1.Color1, aptColor2.Color1))
                            {
                                Point startWithPoint = new Point(e.ClipRectangle.Left, e.ClipRectangle.Top);
                                e.Graphics.FillRectangle(brush, new Rectangle(startWithPoint, size8));
                            }

                            Point startPoint9 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2);
                            Point endPoint9 = new Point(e.ClipRectangle.Right, e.ClipRectangle.Height / 2);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint9, endPoint9, aptColor1.Color1, aptColor2.Color1))
                            {
                                Point startWithPoint = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Top);
                                e.Graphics.FillRectangle(brush, new Rectangle(startWithPoint, size8));
                            }

                            break;

                        // Same as RadialParabolic but on an ellipse, so the corners outside it
                        // stay white.
                        case GradientStyleEnum.RadialLinear:

                            using (GraphicsPath path = new GraphicsPath())
                            {
                                path.AddEllipse(e.ClipRectangle);

                                using (PathGradientBrush brush = new PathGradientBrush(path))
                                {
                                    brush.CenterColor = aptColor1.Color1;
                                    brush.SurroundColors = new Color[] { aptColor2.Color1 };

                                    e.Graphics.FillPath(brush, path);
                                }
                            }
                            break;

                        // A vertical gradient from top to bottom at mid-width.
                        case GradientStyleEnum.Up:

                            Point startPoint10 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Top);
                            Point endPoint10 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Bottom);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint10, endPoint10, aptColor1.Color1, aptColor2.Color1))
                            {
                                e.Graphics.FillRectangle(brush, e.ClipRectangle);
                            }

                            break;

                        // Two bands, each Height / 2 tall, fade from the horizontal centre line
                        // toward the top and bottom edges; for 64 high these are y 0–32 and y
                        // 32–64.
                        case GradientStyleEnum.UpDouble:

                            Point startPoint11 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2);
                            Point endPoint11 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Top);
                            Size size11 = new Size(e.ClipRectangle.Right, e.ClipRectangle.Height / 2);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint11, endPoint11, aptColor1.Color1, aptColor2.Color1))
                            {
                                Point startWithPoint = new Point(e.ClipRectangle.Left, e.ClipRectangle.Top);
                                e.Graphics.FillRectangle(brush, new Rectangle(startWithPoint, size11));
                            }

                            Point startPoint12 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2);
                            Point endPoint12 = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Bottom);

                            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint12, endPoint12, aptColor1.Color1, aptColor2.Color1))
                            {
                                Point startWithPoint = new Point(e.ClipRectangle.Left, e.ClipRectangle.Height / 2);
                                e.Graphics.FillRectangle(brush, new Rectangle(startWithPoint, size11));
                            }

                            break;

                    }
                }
                else if (oTag is HatchStyleEnum)
                {
                    HatchStyle ePattern;

                    // Maps the value to System.Drawing's HatchStyle by name, ignoring case. Names
                    // with no match are skipped and leave only the white fill and border.
                    if (Enum.TryParse(((HatchStyleEnum)oTag).ToString(), true, out ePattern))
                    {
                        // HatchBrush takes the foreground colour first, so the hatch lines use the
                        // second colour over a background of the first.
                        using (HatchBrush brush = new HatchBrush(ePattern, aptColor2.Color1, aptColor1.Color1))
                        {
                            e.Graphics.FillRectangle(brush, e.ClipRectangle);
                        }
                    }
                }

                // Width and height are reduced by one because DrawRectangle's outline covers one
                // pixel past them on the right and bottom edges, so the border stays inside the
                // cell.
                e.Graphics.DrawRectangle(Pens.Black, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
            }
        }

        #endregion
        #region Disposal

        /// <summary>
        /// Disposes the designer's component container, when present, before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
