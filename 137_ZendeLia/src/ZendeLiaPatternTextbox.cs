/*
 * A compact drop-down field showing a caption, a small preview panel and a combo-style arrow
 * button, for editing one kind of chart styling chosen by ToolWindowType. Clicking the button
 * opens the matching selector form as a modal dialog placed just below the control, passing it
 * this control (or, for colours, the current Color1). Each styling setter stores its field,
 * invalidates the preview panel and raises its own Changed event. panel_Paint reads those fields
 * to draw a colour swatch, a line sample, a fill pattern or a symbol, depending on ToolWindowType.
 * ResetValues restores defaults without raising events or asking for a repaint.
 */
using ZendeLia.ColorPicker;
using System;
using EventHandler = System.EventHandler;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using C1.Win.C1Chart;

namespace ZendeLia
{
    public partial class ZendeLiaPatternTextbox : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Set on MouseDown and cleared on MouseUp and Click. button_Paint reads it to choose the
        /// Pressed look, which takes priority over Hot. The mouse handlers do not invalidate the
        /// button, so the flag takes effect at the next repaint.
        /// </summary>
        private bool _buttonPressed = false;
        /// <summary>
        /// Selects the dialog button_Click opens and the branch panel_Paint draws. Its setter also
        /// controls whether the preview panel is visible.
        /// </summary>
        private ToolWindowType _toolWindowType;

        /// <summary>
        /// Pattern state read by the PatternSelector branch of panel_Paint. _color1 is the solid
        /// fill, the gradient start or centre colour, the hatch background and the ColorSelector
        /// swatch; _color2 is the gradient end or surround colour and the hatch line colour.
        /// </summary>
        private PatternTypeEnum _patternType;
        private Color _color1 = Color.Black;
        private Color _color2 = Color.White;
        private GradientStyleEnum _gradientStyle;
        private HatchStyleEnum _hatchPattern = HatchStyleEnum.None;

        /// <summary>
        /// Border state, kept and announced through events but not drawn by panel_Paint, which has
        /// no BorderSelector branch. The four rounding values start at 0.
        /// </summary>
        private BorderStyleEnum _borderType = BorderStyleEnum.Solid;
        private Color _borderColor = Color.Black;
        private int _borderThickness = 1;
        private int _borderTopLeftRounding;
        private int _borderTopRightRounding;
        private int _borderBottomLeftRounding;
        private int _borderBottomRightRounding;

        /// <summary>
        /// Position value. Only its setter uses it, to build the caption.
        /// </summary>
        private CompassEnum _position;

        /// <summary>
        /// Line sample state. _lineThickness is the pen width in pixels, and _linePattern is cast
        /// straight to DashStyle when the sample is drawn.
        /// </summary>
        private Color _lineColor = Color.Black;
        private LineJoin _lineJoin;
        /// <summary>
        /// No initializer, so this starts at 0, which is also what ResetValues writes.
        /// </summary>
        private float _lineMiterLimit;
        private LinePatternEnum _linePattern = LinePatternEnum.Solid;
        private int _lineThickness = 1;

        /// <summary>
        /// Symbol preview state. _symbolSize is the side or diameter in pixels around the panel
        /// centre. The outline fields apply only to the filled Box, Diamond, Dot, Tri and
        /// InvertedTri shapes.
        /// </summary>
        private SymbolShapeEnum _symbolShape;
        private Color _symbolColor = Color.Black;
        /// <summary>
        /// Halved with integer division when symbols are drawn, so the default 5 gives a box from
        /// -2 to 3 around the centre.
        /// </summary>
        private int _symbolSize = 5;
        private bool _symbolOutline = true;
        private Color _symbolOutlineColor = Color.Black;
        /// <summary>
        /// Also sets how far the outline rectangle is inflated: by width minus one on every side,
        /// so 1 leaves the shape's own bounds.
        /// </summary>
        private int _symbolOutlineWidth = 1;

        #endregion Private Fields

        #region Public Events

        /// <summary>
        /// Each Changed event is raised by its matching setter after the preview is invalidated,
        /// with a fresh EventArgs and this control as sender. There is no equality check, so it
        /// fires on every assignment, even when the value does not change.
        /// </summary>
        public event EventHandler PatternTypeChanged;

        public event EventHandler Color1Changed;

        public event EventHandler Color2Changed;

        public event EventHandler GradientStyleChanged;

        /// <summary>
        /// Raised by the HatchPattern setter.
        /// </summary>
        public event EventHandler HatchStyleChanged;

        public event EventHandler BorderTypeChanged;

        public event EventHandler BorderColorChanged;

        public event EventHandler BorderThicknessChanged;

        public event EventHandler BorderTopLeftRoundingChanged;

        public event EventHandler BorderTopRightRoundingChanged;

        public event EventHandler BorderBottomLeftRoundingChanged;

        public event EventHandler BorderBottomRightRoundingChanged;

        public event EventHandler PositionChanged;

        public event EventHandler LineColorChanged;

        public event EventHandler LineJoinChanged;

        public event EventHandler LineMiterLimitChanged;

        public event EventHandler LinePatternChanged;

        public event EventHandler LineThicknessChanged;

        public event EventHandler SymbolShapeChanged;

        public event EventHandler SymbolColorChanged;

        public event EventHandler SymbolSizeChanged;

        public event EventHandler SymbolOutlineChanged;

        public event EventHandler SymbolOutlineColorChanged;

        public event EventHandler SymbolOutlineWidthChanged;

        #endregion Public Events

        #region Public Properties

        /// <summary>
        /// UserControl normally hides Text from the Properties window and from designer
        /// serialization. These attributes make it show in the grid and be written to generated
        /// code, so the caption set at design time survives.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                // The caption is stored only in the inner label, so the control's own Text never
                // holds it.
                return label.Text;
            }

            set
            {
                // The BorderType and Position setters also come through here, replacing any
                // caption set earlier.
                label.Text = value;
            }
        }

        public ToolWindowType ToolWindowType
        {
            get
            {
                return this._toolWindowType;
            }

            set
            {
                // The field is assigned before the visibility update, which reads it. This setter
                // raises no event and does not invalidate the panel, so the preview switches
                // drawing branch at its next paint.
                this._toolWindowType = value;
                this.ToolWindowTypeChanged();
            }
        }

        #region General Pattern Editor

        /// <summary>
        /// Browsable(false) keeps these pattern properties out of the Properties window; they are
        /// set in code or by the selector forms.
        /// </summary>
        [Browsable(false)]
        public PatternTypeEnum PatternType
        {
            get
            {
                return this._patternType;
            }

            set
            {
                // Store, then invalidate, then notify: handlers that read the property already see
                // the new value, and the repaint waits for the message loop.
                this._patternType = value;
                this.panel.Invalidate();

                this.PatternTypeChanged?.Invoke(this, new EventArgs());
            }
        }

        [Browsable(false)]
        public Color Color1
        {
            get
            {
                return this._color1;
            }

            set
            {
                // Also the value passed to frmColorPicker when the button is clicked, and the one
                // replaced by the picker's PrimaryColor when it closes with OK.
                this._color1 = value;
                this.panel.Invalidate();

                this.Color1Changed?.Invoke(this, new EventArgs());
            }
        }

        [Browsable(false)]
        public Color Color2
        {
            get
            {
                return this._color2;
            }

            set
            {
                this._color2 = value;
                this.panel.Invalidate();

                this.Color2Changed?.Invoke(this, new EventArgs());
            }
        }

        [Browsable(false)]
        public GradientStyleEnum GradientStyle
        {
            get
            {
                return this._gradientStyle;
            }

            set
            {
                this._gradientStyle = value;
                this.panel.Invalidate();

                this.GradientStyleChanged?.Invoke(this, new EventArgs());
            }
        }

        [Browsable(false)]
        public HatchStyleEnum HatchPattern
        {
            get
            {
                return this._hatchPattern;
            }

            set
            {
                // The value is later matched to System.Drawing's HatchStyle by name, not by
                // number, in panel_Paint.
                this._hatchPattern = value;
                this.panel.Invalidate();

                this.HatchStyleChanged?.Invoke(this, new EventArgs());
            }
        }

        #endregion General Pattern Editor

        #region Border Editor

        public BorderStyleEnum BorderType
        {
            get
            {
                return this._borderType;
            }

            set
            {
                this._borderType = value;
                // The caption is rebuilt on every assignment from a fixed prefix plus the text
                // EnumEx.GetDescription returns for the new value, overwriting whatever Text held
                // before.
                Text = "Border:  " + EnumEx.GetDescription(_borderType);
                this.panel.Invalidate();

                this.BorderTypeChanged?.Invoke(this, new EventArgs());
            }
        }

        public Color BorderColor
        {
            get
            {
                return this._borderColor;
            }

            set
            {
                this._borderColor = value;
                this.panel.Invalidate();

                this.BorderColorChanged?.Invoke(this, new EventArgs());
            }
        }

        public int BorderThickness
        {
            get
            {
                return this._borderThickness;
            }

            set
            {
                // No range check: any int is stored and raises the event.
                this._borderThickness = value;
                this.panel.Invalidate();

                this.BorderThicknessChanged?.Invoke(this, new EventArgs());
            }
        }

        public int BorderTopLeftRounding
        {
            get
            {
                return this._borderTopLeftRounding;
            }

            set
            {
                // No range check; the value is only stored and announced, since panel_Paint does
                // not draw borders.
                this._borderTopLeftRounding = value;
                this.panel.Invalidate();

                this.BorderTopLeftRoundingChanged?.Invoke(this, new EventArgs());
            }
        }

        public int BorderTopRightRounding
        {
            get
            {
                return this._borderTopRightRounding;
            }

            set
            {
                this._borderTopRightRounding = value;
                this.panel.Invalidate();

                this.BorderTopRightRoundingChanged?.Invoke(this, new EventArgs());
            }
        }

        public int BorderBottomLeftRounding
        {
            get
            {
                return this._borderBottomLeftRounding;
            }

            set
            {
                this._borderBottomLeftRounding = value;
                this.panel.Invalidate();

                this.BorderBottomLeftRoundingChanged?.Invoke(this, new EventArgs());
            }
        }

        public int BorderBottomRightRounding
        {
            get
            {
                return this._borderBottomRightRounding;
            }

            set
            {
                this._borderBottomRightRounding = value;
                this.panel.Invalidate();

                this.BorderBottomRightRoundingChanged?.Invoke(this, new EventArgs());
            }
        }

        #endregion Border Editor

        #region Position Editor

        public CompassEnum Position
        {
            get
            {
                return this._position;
            }

            set
            {
                this._position = value;
                // As in BorderType, the caption is replaced with the prefix and the value's
                // description text.
                Text = "Position:  " + EnumEx.GetDescription(_position);
                this.panel.Invalidate();

                this.PositionChanged?.Invoke(this, new EventArgs());
            }
        }

        #endregion Position Editor

        #region Line Editor

        public Color LineColor
        {
            get
            {
                return this._lineColor;
            }

            set
            {
                this._lineColor = value;
                this.panel.Invalidate();

                this.LineColorChanged?.Invoke(this, new EventArgs());
            }
        }

        public LineJoin LineJoin
        {
            get
            {
                return this._lineJoin;
            }

            set
            {
                // Copied to the preview pen's LineJoin in panel_Paint.
                this._lineJoin = value;
                this.panel.Invalidate();

                this.LineJoinChanged?.Invoke(this, new EventArgs());
            }
        }

        public float LineMiterLimit
        {
            get
            {
                return this._lineMiterLimit;
            }

            set
            {
                // Copied to the preview pen's MiterLimit in panel_Paint.
                this._lineMiterLimit = value;
                this.panel.Invalidate();

                this.LineMiterLimitChanged?.Invoke(this, new EventArgs());
            }
        }

        public LinePatternEnum LinePattern
        {
            get
            {
                return this._linePattern;
            }

            set
            {
                // panel_Paint casts this to DashStyle by numeric value, so LinePatternEnum members
                // must share DashStyle's numbers.
                this._linePattern = value;
                this.panel.Invalidate();

                this.LinePatternChanged?.Invoke(this, new EventArgs());
            }
        }

        public int LineThickness
        {
            get
            {
                return this._lineThickness;
            }

            set
            {
                // Used as the preview pen width in pixels.
                this._lineThickness = value;
                this.panel.Invalidate();

                this.LineThicknessChanged?.Invoke(this, new EventArgs());
            }
        }

        #endregion Line Editor

        #region Symbol Editor

        public SymbolShapeEnum SymbolShape
        {
            get
            {
                return this._symbolShape;
            }

            set
            {
                // Picks the drawing case in the SymbolSelector branch. Shapes with no case there
                // draw only the Control-coloured background.
                this._symbolShape = value;
                this.panel.Invalidate();

                this.SymbolShapeChanged?.Invoke(this, new EventArgs());
            }
        }

        public Color SymbolColor
        {
            get
            {
                return this._symbolColor;
            }

            set
            {
                this._symbolColor = value;
                this.panel.Invalidate();

                this.SymbolColorChanged?.Invoke(this, new EventArgs());
            }
        }

        public int SymbolSize
        {
            get
            {
                return this._symbolSize;
            }

            set
            {
                // Used as the symbol's side length, line length or diameter. Each drawing case
                // halves it with integer division to place the shape around the panel centre.
                this._symbolSize = value;
                this.panel.Invalidate();

                this.SymbolSizeChanged?.Invoke(this, new EventArgs());
            }
        }

        public bool SymbolOutline
        {
            get
            {
                return this._symbolOutline;
            }

            set
            {
                // Only the filled shapes (Box, Diamond, Dot, Tri, InvertedTri) check this flag.
                // Open shapes and line symbols ignore it.
                this._symbolOutline = value;
                this.panel.Invalidate();

                this.SymbolOutlineChanged?.Invoke(this, new EventArgs());
            }
        }

        public Color SymbolOutlineColor
        {
            get
            {
                return this._symbolOutlineColor;
            }

            set
            {
                this._symbolOutlineColor = value;
                this.panel.Invalidate();

                this.SymbolOutlineColorChanged?.Invoke(this, new EventArgs());
            }
        }

        public int SymbolOutlineWidth
        {
            get
            {
                return this._symbolOutlineWidth;
            }

            set
            {
                // Both the outline pen width and the inflation step: the shape's bounds grow by
                // this value minus one on every side before the inset outline is drawn.
                this._symbolOutlineWidth = value;
                this.panel.Invalidate();

                this.SymbolOutlineWidthChanged?.Invoke(this, new EventArgs());
            }
        }

        #endregion Symbol Editor

        #endregion Public Properties

        #region Public Constructors

        public ZendeLiaPatternTextbox()
        {
            // Must come first: button, panel, label and tableLayoutPanel are null until the
            // designer code creates them, and the calls below use them.
            InitializeComponent();

            // With ResizeRedraw, the whole control repaints whenever it is resized, instead of
            // only newly exposed areas.
            SetStyle(ControlStyles.ResizeRedraw, true);

            // Applied to the button and the panel, the two children with their own Paint handlers.
            ControlEx.SetDoubleBuffering(this.button, true);
            ControlEx.SetDoubleBuffering(this.panel, true);
        }

        #endregion Public Constructors

        #region Private Methods

        #region General Editor

        /// <summary>
        /// The preview panel shows only for Undefined, ColorSelector, LineSelector, PatternSelector
        /// and SymbolSelector. For every other type the caption and button fill the field.
        /// </summary>
        private void ToolWindowTypeChanged()
        {
            // Visible is assigned on every call, so switching from a hidden-preview type back to a
            // listed one shows the panel again.
            panel.Visible = _toolWindowType == ToolWindowType.Undefined ||
                            _toolWindowType == ToolWindowType.ColorSelector ||
                            _toolWindowType == ToolWindowType.LineSelector ||
                            _toolWindowType == ToolWindowType.PatternSelector ||
                            _toolWindowType == ToolWindowType.SymbolSelector;
        }

        /// <summary>
        /// Opens the dialog for the current ToolWindowType. Other types have no case and do
        /// nothing. Each dialog is positioned manually just under this control and disposed by its
        /// using block.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            // Clears the pressed flag and repaints the arrow before the modal dialog opens, so the
            // button is drawn unpressed while the dialog is up.
            _buttonPressed = false;
            this.button.Invalidate();

            switch (_toolWindowType)
            {
                case ToolWindowType.BorderSelector:
                    // The selector form receives this control itself, not a copy of its values.
                    using (var frmBorderSelector = new frmBorderSelector(this))
                    {
                        // Manual start position is needed, or the Location assigned below would be
                        // ignored.
                        frmBorderSelector.StartPosition = FormStartPosition.Manual;

                        // Location is relative to the parent, so it is converted through Parent;
                        // this requires the control to have a parent. For example, a control at
                        // (10, 30) in a parent whose client origin is at screen (200, 100), with
                        // Height 20, gives (210, 130) and then (202, 150): shifted 8 pixels left
                        // and placed directly under the control.
                        var startingPoint = this.Parent.PointToScreen(this.Location);
                        startingPoint.X -= 8;
                        startingPoint.Y += this.Height;

                        frmBorderSelector.Location = startingPoint;
                        // The call blocks until the dialog closes. The panel is invalidated
                        // afterwards whatever the dialog result, so any values changed while it
                        // was open are drawn.
                        FormEx.ShowDialog(frmBorderSelector, this.FindForm(), null);
                        this.panel.Invalidate();
                    }
                    break;

                case ToolWindowType.ColorSelector:
                    // Only the colour case passes a plain value (the current Color1) instead of
                    // this control, so the result is applied here, and only when the dialog
                    // returns OK.
                    using (var frmColorPicker = new frmColorPicker(_color1))
                    {
                        frmColorPicker.StartPosition = FormStartPosition.Manual;
                        
                        var startingPoint = this.Parent.PointToScreen(this.Location);
                        // Offset by 7 here rather than 8 as in the other cases: with the same
                        // example (210, 130) and Height 20, the picker opens at (203, 150).
                        startingPoint.X -= 7;
                        startingPoint.Y += this.Height;

                        frmColorPicker.Location = startingPoint;
                        if (FormEx.ShowDialog(frmColorPicker, this.FindForm(), null) == DialogResult.OK)
                        {
                            // Going through the property invalidates the panel and raises
                            // Color1Changed.
                            Color1 = frmColorPicker.PrimaryColor;

                            // When this field sits inside a frmPatternSelector, that form's
                            // RefreshFlowLayout is called after the colour changes, so it can
                            // update its contents.
                            if (ParentForm is frmPatternSelector)
                            {
                                ((frmPatternSelector)ParentForm).RefreshFlowLayout();
                            }

                            this.panel.Invalidate();
                        }
                    }
                    break;

                case ToolWindowType.LineSelector:
                    // Each remaining case has the same steps as the border case: construct the
                    // form with this control, place it 8 pixels left of and just below the
                    // control, show it modally, then repaint the preview.
                    using (var frmLineSelector = new frmLineSelector(this))
                    {
                        frmLineSelector.StartPosition = FormStartPosition.Manual;

                        var startingPoint = this.Parent.PointToScreen(this.Location);
                        startingPoint.X -= 8;
                        startingPoint.Y += this.Height;

                        frmLineSelector.Location = startingPoint;
                        FormEx.ShowDialog(frmLineSelector, this.FindForm(), null);
                        this.panel.Invalidate();
                    }
                    break;

                case ToolWindowType.PatternSelector:
                    using (var frmPatternSelector = new frmPatternSelector(this))
                    {
                        frmPatternSelector.StartPosition = FormStartPosition.Manual;

                        var startingPoint = this.Parent.PointToScreen(this.Location);
                        startingPoint.X -= 8;
                        startingPoint.Y += this.Height;

                        frmPatternSelector.Location = startingPoint;
                        FormEx.ShowDialog(frmPatternSelector, this.FindForm(), null);
                        this.panel.Invalidate();
                    }
                    break;

                case ToolWindowType.PositionSelector:
                    using (var frmPositionSelector = new frmPositionSelector(this))
                    {
                        frmPositionSelector.StartPosition = FormStartPosition.Manual;

                        var startingPoint = this.Parent.PointToScreen(this.Location);
                        startingPoint.X -= 8;
                        startingPoint.Y += this.Height;

                        frmPositionSelector.Location = startingPoint;
                        FormEx.ShowDialog(frmPositionSelector, this.FindForm(), null);
                        this.panel.Invalidate();
                    }
                    break;

                case ToolWindowType.SymbolSelector:
                    using (var frmSymbolSelector = new frmSymbolSelector(this))
                    {
                        frmSymbolSelector.StartPosition = FormStartPosition.Manual;

                        var startingPoint = this.Parent.PointToScreen(this.Location);
                        startingPoint.X -= 8;
                        startingPoint.Y += this.Height;

                        frmSymbolSelector.Location = startingPoint;
                        FormEx.ShowDialog(frmSymbolSelector, this.FindForm(), null);
                        this.panel.Invalidate();
                    }
                    break;
            }
        }

        /// <summary>
        /// Only records the press; the repaint that shows it comes later.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            _buttonPressed = true;
        }

        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            _buttonPressed = false;
        }

        /// <summary>
        /// Draws the arrow in the system combo-box drop-down style, choosing Pressed, Hot or
        /// Normal.
        /// </summary>
        private void button_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(86, 86, 86), 1))
            {
                // Control.MousePosition is in screen coordinates, while button.Bounds is in its
                // parent tableLayoutPanel's client coordinates. The cursor is converted into that
                // same space before the hit test.
                var isMouseOver = button.Bounds.Contains(this.tableLayoutPanel.PointToClient(Control.MousePosition));

                var state = _buttonPressed ? ComboBoxState.Pressed : isMouseOver ? ComboBoxState.Hot : ComboBoxState.Normal;
                // Drawing over the whole client rectangle of the button replaces the standard
                // button look.
                ComboBoxRenderer.DrawDropDownButton(e.Graphics, button.ClientRectangle, state);
            }
        }

        /// <summary>
        /// Draws the preview according to ToolWindowType. Types with no case leave the panel
        /// unpainted by this method. ClientRectangle always starts at (0, 0), so Width / 2 and
        /// Height / 2 below are the centre.
        /// </summary>
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            // HighSpeed turns off antialiasing, so lines and shape edges in the small preview are
            // drawn without smoothing.
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

            switch (_toolWindowType)
            {
                case ToolWindowType.ColorSelector:
                    using (var brush = new SolidBrush(_color1))
                    {
                        // The ColorSelector swatch is just Color1 over the whole client area.
                        e.Graphics.FillRectangle(brush, panel.ClientRectangle);
                    }
                    break;

                case ToolWindowType.LineSelector:
                    // Clears to the control colour first, so the old sample does not show behind
                    // the new line.
                    e.Graphics.FillRectangle(SystemBrushes.Control, panel.ClientRectangle);

                    using (var pen = new Pen(_lineColor, _lineThickness))
                    {
                        pen.DashStyle = (DashStyle)_linePattern;
                        pen.LineJoin = _lineJoin;
                        pen.MiterLimit = _lineMiterLimit;

                        // The sample runs across the middle, inset 3 pixels from each side. A
                        // client area of 38 x 14 gives a line from (3, 7) to (35, 7).
                        var start = new Point(panel.ClientRectangle.Left + 3, panel.ClientRectangle.Height / 2);
                        var end = new Point(panel.ClientRectangle.Right - 3, panel.ClientRectangle.Height / 2);

                        e.Graphics.DrawLine(pen, start, end);
                    }
                    break;

                case ToolWindowType.PatternSelector:
                    // Pattern types other than Solid, Gradient and Hatch fall to the default case,
                    // which clears to the control colour.
                    switch (_patternType)
                    {
                        case PatternTypeEnum.Solid:
                            using (var brush = new SolidBrush(_color1))
                            {
                                e.Graphics.FillRectangle(brush, panel.ClientRectangle);
                            }
                            break;

                        case PatternTypeEnum.Gradient:
                            // Gradient styles with no case here paint nothing, leaving the panel
                            // as it was.
                            switch (_gradientStyle)
                            {
                                case GradientStyleEnum.ForwardDiagonal:
                                    {
                                        // From bottom-left (Color1) to top-right (Color2), so the
                                        // colour bands run from top-left to bottom-right.
                                        var startingPoint = new Point(panel.ClientRectangle.Left, panel.ClientRectangle.Bottom);
                                        var endPoint = new Point(panel.ClientRectangle.Right, panel.ClientRectangle.Top);

                                        using (var brush = new LinearGradientBrush(startingPoint, endPoint, _color1, _color2))
                                        {
                                            e.Graphics.FillRectangle(brush, panel.ClientRectangle);
                                        }
                                    }
                                    break;

                                case GradientStyleEnum.BackwardDiagonal:
                                    {
                                        // From top-left (Color1) to bottom-right (Color2).
                                        var startingPoint = new Point(panel.ClientRectangle.Left, panel.ClientRectangle.Top);
                                        var endPoint = new Point(panel.ClientRectangle.Right, panel.ClientRectangle.Bottom);

                                        using (var brush = new LinearGradientBrush(startingPoint, endPoint, _color1, _color2))
                                        {
                                            e.Graphics.FillRectangle(brush, panel.ClientRectangle);
                                        }
                                    }
                                    break;

                                // The client area is split along its top-left to bottom-right
                                // diagonal into two triangles. Each triangle is filled by its own
                                // brush, running from Color1 at the centre to Color2 at that
                                // triangle's far corner, so both halves grow lighter or darker
                                // away from the middle.
                                case GradientStyleEnum.ForwardDiagonalCenter:
                                    {
                                        var startingPoint = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Height / 2);
                                        var endPoint = new Point(panel.ClientRectangle.Left, panel.ClientRectangle.Bottom);

                                        using (var brush = new LinearGradientBrush(startingPoint, endPoint, _color1, _color2))
                                        {
                                            var polygonPoints = new Point[]
                                                                {
                                                                        new Point(panel.ClientRectangle.Left,panel.ClientRectangle.Top),
                                                                        new Point(panel.ClientRectangle.Left,panel.ClientRectangle.Bottom),
                                                                        new Point(panel.ClientRectangle.Right,panel.ClientRectangle.Bottom)
                                                                };

                                            // This first triangle (top-left, bottom-left,
                                            // bottom-right) is the lower-left half, shaded toward
                                            // the bottom-left corner.
                                            e.Graphics.FillPolygon(brush, polygonPoints);
                                        }

                                        // The second brush runs from the centre to the top-right
                                        // corner and fills the upper-right triangle.
                                        startingPoint = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Height / 2);
                                        endPoint = new Point(panel.ClientRectangle.Right, panel.ClientRectangle.Top);

                                        using (var brush = new LinearGradientBrush(startingPoint, endPoint, _color1, _color2))
                                        {
                                            var polygonPoints = new Point[]
                                                                {
                                                                        new Point(panel.ClientRectangle.Left,panel.ClientRectangle.Top),
                                                                        new Point(panel.ClientRectangle.Right,panel.ClientRectangle.Top),
                                                                        new Point(panel.ClientRectangle.Right,panel.ClientRectangle.Bottom)
                                                                    };
                                            e.Graphics.FillPolygon(brush, polygonPoints);
                                        }
                                    }
                                    break;

                                // Mirror of ForwardDiagonalCenter: the split runs along the
                                // bottom-left to top-right diagonal, with the upper-left triangle
                                // shaded toward the top-left corner and the lower-right one toward
                                // the bottom-right corner.
                                case GradientStyleEnum.BackwardDiagonalCenter:
                                    {
                                        var startingPoint = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Height / 2);
                                        var endPoint = new Point(panel.ClientRectangle.Left, panel.ClientRectangle.Top);

                                        using (var brush = new LinearGradientBrush(startingPoint, endPoint, _color1, _color2))
                                        {
                                            var polygonPoints = new Point[]
                                                                {
                                                                        new Point(panel.ClientRectangle.Left,panel.ClientRectangle.Bottom),
                                                                        new Point(panel.ClientRectangle.Left,panel.ClientRectangle.Top),
                                                                        new Point(panel.ClientRectangle.Right,panel.ClientRectangle.Top)
                                                                };

                                            e.Graphics.FillPolygon(brush, polygonPoints);
                                        }

                                        // Second half, centre to bottom-right, filling the
                                        // triangle top-right, bottom-right, bottom-left.
                                        startingPoint = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Height / 2);
                                        endPoint = new Point(panel.ClientRectangle.Right, panel.ClientRectangle.Bottom);

                                        using (var brush = new LinearGradientBrush(startingPoint, endPoint, _color1, _color2))
                                        {
                                            var polygonPoints = new Point[]
                                                                {
                                                                        new Point(panel.ClientRectangle.Right,panel.ClientRectangle.Top),
                                                                        new Point(panel.ClientRectangle.Right,panel.ClientRectangle.Bottom),
                                                                        new Point(panel.ClientRectangle.Left,panel.ClientRectangle.Bottom)
                                                                };

                                            e.Graphics.FillPolygon(brush, polygonPoints);
                                        }
                                    }
                                    break;

                                case GradientStyleEnum.Rectangle:
                                    // The path gradient puts Color1 at the centre of the path and
                                    // blends out to Color2 along the rectangle's edges.
                                    using (var path = new GraphicsPath())
                                    {
                                        path.AddRectangle(panel.ClientRectangle);

                                        using (var brush = new PathGradientBrush(path))
                                        {
                                            brush.CenterColor = _color1;
                                            brush.SurroundColors = new Color[] { _color2 };

                                            e.Graphics.FillPath(brush, path);
                                        }
                                    }
                                    break;

                                case GradientStyleEnum.Horizontal:
                                    {
                                        // Left to right along the middle row: Color1 at the left
                                        // edge, Color2 at the right.
                                        var startingPoint = new Point(panel.ClientRectangle.Left, panel.ClientRectangle.Height / 2);
                                        var endPoint = new Point(panel.ClientRectangle.Right, panel.ClientRectangle.Height / 2);

                                        using (var brush = new LinearGradientBrush(startingPoint, endPoint, _color1, _color2))
                                        {
                                            e.Graphics.FillRectangle(brush, panel.ClientRectangle);
                                        }
                                    }
                                    break;

                                case GradientStyleEnum.HorizontalCenter:
                                    {
                                        // Left and right halves, each with Color1 at the centre
                                        // and Color2 at its outer edge. With a width of 38, each
                                        // half is 19 pixels wide: the left one starts at x 0 and
                                        // the right one at x 19.
                                        var startingPoint = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Height / 2);
                                        var endPoint = new Point(panel.ClientRectangle.Left, panel.ClientRectangle.Height / 2);
                                        // Half width, full height; shared by both halves.
                                        var size = new Size(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Height);

                                        using (var brush = new LinearGradientBrush(startingPoint, endPoint, _color1, _color2))
                                        {
                                            var point = new Point(panel.ClientRectangle.Left, panel.ClientRectangle.Top);
                                            e.Graphics.FillRectangle(brush, new Rectangle(point, size));
                                        }

                                        startingPoint = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Height / 2);
                                        endPoint = new Point(panel.ClientRectangle.Right, panel.ClientRectangle.Height / 2);

                                        // The second brush points from the centre to the right
                                        // edge, mirroring the first.
                                        using (var brush = new LinearGradientBrush(startingPoint, endPoint, _color1, _color2))
                                        {
                                            var point = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Top);
                                            e.Graphics.FillRectangle(brush, new Rectangle(point, size));
                                        }
                                    }
                                    break;

                                case GradientStyleEnum.Radial:
                                    using (var path = new GraphicsPath())
                                    {
                                        // Same centre-to-edge blend as Rectangle, but bounded by
                                        // the ellipse inscribed in the client area. Corners
                                        // outside the ellipse are not painted.
                                        path.AddEllipse(panel.ClientRectangle);

                                        using (var brush = new PathGradientBrush(path))
                                        {
                                            brush.CenterColor = _color1;
                                            brush.SurroundColors = new Color[] { _color2 };

                                            e.Graphics.FillPath(brush, path);
                                        }
                                    }
                                    break;

                                case GradientStyleEnum.Vertical:
                                    {
                                        // Top to bottom down the centre column: Color1 at the top,
                                        // Color2 at the bottom.
                                        var startingPoint1 = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Top);
                                        var endPoint1 = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Bottom);

                                        using (var brush1 = new LinearGradientBrush(startingPoint1, endPoint1, _color1, _color2))
                                        {
                                            e.Graphics.FillRectangle(brush1, panel.ClientRectangle);
                                        }
                                    }
                                    break;

                                case GradientStyleEnum.VerticalCenter:
                                    {
                                        // Top and bottom halves, each with Color1 at the centre
                                        // row and Color2 at its outer edge. ClientRectangle.Right
                                        // equals Width here, so each half is full width and Height
                                        // / 2 tall; with a height of 14, the halves are rows 0 to
                                        // 6 and 7 to 13.
                                        var startingPoint1 = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Height / 2);
                                        var endPoint1 = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Top);
                                        var size = new Size(panel.ClientRectangle.Right, panel.ClientRectangle.Height / 2);

                                        using (var brush1 = new LinearGradientBrush(startingPoint1, endPoint1, _color1, _color2))
                                        {
                                            var point1 = new Point(panel.ClientRectangle.Left, panel.ClientRectangle.Top);
                                            e.Graphics.FillRectangle(brush1, new Rectangle(point1, size));
                                        }

                                        // The second brush points from the centre down to the
                                        // bottom edge and fills the lower half, which starts at
                                        // Height / 2.
                                        startingPoint1 = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Height / 2);
                                        endPoint1 = new Point(panel.ClientRectangle.Width / 2, panel.ClientRectangle.Bottom);

                                        using (var brush1 = new LinearGradientBrush(startingPoint1, endPoint1, _color1, _color2))
                                        {
                                            var point1 = new Point(panel.ClientRectangle.Left, panel.ClientRectangle.Height / 2);
                                            e.Graphics.FillRectangle(brush1, new Rectangle(point1, size));
                                        }
                                    }
                                    break;
                            }
                            break;

                        case PatternTypeEnum.Hatch:
                            // HatchStyleEnum is mapped to System.Drawing's HatchStyle by member
                            // name, ignoring case. If the name matches no HatchStyle member,
                            // painting stops here and the panel is left unpainted.
                            if (!Enum.TryParse(_hatchPattern.ToString(), true, out HatchStyle hatchStyle)) return;

                            // HatchBrush takes the foreground colour first, so Color2 draws the
                            // hatch lines over a Color1 background.
                            using (var brush = new HatchBrush(hatchStyle, _color2, _color1))
                            {
                                e.Graphics.FillRectangle(brush, panel.ClientRectangle);
                            }
                            break;

                        default:
                            e.Graphics.Clear(SystemColors.Control);
                            break;
                    }
                    break;

                case ToolWindowType.SymbolSelector:
                    // Clears the preview to the control colour first. Every case below then moves
                    // the origin to the panel centre and draws around (0, 0), so rotations turn
                    // the shape about its middle.
                    e.Graphics.FillRectangle(SystemBrushes.Control, panel.ClientRectangle);

                    switch (_symbolShape)
                    {
                        case SymbolShapeEnum.Box:
                        case SymbolShapeEnum.Diamond:
                        case SymbolShapeEnum.OpenBox:
                        case SymbolShapeEnum.OpenDiamond:
                            {
                                var centerX = panel.ClientRectangle.Left + panel.ClientRectangle.Width / 2;
                                var centerY = panel.ClientRectangle.Top + panel.ClientRectangle.Height / 2;

                                e.Graphics.TranslateTransform(centerX, centerY);

                                if (_symbolShape == SymbolShapeEnum.Diamond || _symbolShape == SymbolShapeEnum.OpenDiamond)
                                {
                                    // Rotating the square 45 degrees about the centre gives the
                                    // diamond. The same rectangle is then drawn in the rotated
                                    // space.
                                    e.Graphics.RotateTransform(45f);
                                }

                                // Integer halving: size 5 gives -2, so the square spans -2 to 3.
                                // Odd sizes sit one pixel right of and below centre.
                                var squareX = -(_symbolSize / 2);
                                var squareY = -(_symbolSize / 2);

                                var squareRectangle = new RectangleF(squareX, squareY, _symbolSize, _symbolSize);

                                if (_symbolShape == SymbolShapeEnum.Box || _symbolShape == SymbolShapeEnum.Diamond)
                                {
                                    using (var brush = new SolidBrush(_symbolColor))
                                    {
                                        e.Graphics.FillRectangle(brush, squareRectangle);
                                    }
                                }
                                else
                                {
                                    // The open variants draw a 1-pixel outline in the symbol
                                    // colour instead of a fill. They never get the separate
                                    // outline below.
                                    using (var pen = new Pen(_symbolColor, 1f))
                                    {
                                        e.Graphics.DrawRectangle(pen, squareRectangle.X, squareRectangle.Y, squareRectangle.Width, squareRectangle.Height);
                                    }
                                }

                                if ((_symbolShape == SymbolShapeEnum.Box || _symbolShape == SymbolShapeEnum.Diamond) && _symbolOutline)
                                {
                                    // Grows the square by width minus one on every side; the inset
                                    // pen then draws its full width inside that bound. For size 5
                                    // and outline width 3, (-2, -2, 5, 5) becomes (-4, -4, 9, 9),
                                    // with a 3-pixel band along its inside edge.
                                    squareRectangle.Inflate(_symbolOutlineWidth - 1f, _symbolOutlineWidth - 1f);

                                    using (var pen = new Pen(_symbolOutlineColor, _symbolOutlineWidth))
                                    {
                                        pen.Alignment = PenAlignment.Inset;
                                        e.Graphics.DrawRectangle(pen, squareRectangle.X, squareRectangle.Y, squareRectangle.Width, squareRectangle.Height);
                                    }
                                }
                            }
                            break;

                        case SymbolShapeEnum.Dot:
                        case SymbolShapeEnum.OpenDot:
                            {
                                var centerX = panel.ClientRectangle.Left + panel.ClientRectangle.Width / 2;
                                var centerY = panel.ClientRectangle.Top + panel.ClientRectangle.Height / 2;

                                // Dots need no rotation, only the move to the centre; the same
                                // -size/2 placement as the box is used for the circle's bounding
                                // square.
                                e.Graphics.TranslateTransform(centerX, centerY);

                                var circleX = -(_symbolSize / 2);
                                var circleY = -(_symbolSize / 2);

                                var circleRectangle = new RectangleF(circleX, circleY, _symbolSize, _symbolSize);

                                if (_symbolShape == SymbolShapeEnum.Dot)
                                {
                                    using (var brush = new SolidBrush(_symbolColor))
                                    {
                                        // Dot fills the circle; OpenDot, in the else branch, draws
                                        // a 1-pixel circle in the symbol colour.
                                        e.Graphics.FillEllipse(brush, circleRectangle);
                                    }
                                }
                                else
                                {
                                    using (var pen = new Pen(_symbolColor, 1f))
                                    {
                                        e.Graphics.DrawEllipse(pen, circleRectangle);
                                    }
                                }

                                if (_symbolShape == SymbolShapeEnum.Dot && _symbolOutline)
                                {
                                    // Same rule as the box: the bounds grow by width minus one per
                                    // side, and the inset pen keeps the stroke inside them. Width
                                    // 1 leaves the circle's bounds unchanged.
                                    circleRectangle.Inflate(_symbolOutlineWidth - 1f, _symbolOutlineWidth - 1f);

                                    using (var pen = new Pen(_symbolOutlineColor, _symbolOutlineWidth))
                                    {
                                        pen.Alignment = PenAlignment.Inset;
                                        e.Graphics.DrawEllipse(pen, circleRectangle.X, circleRectangle.Y, circleRectangle.Width, circleRectangle.Height);
                                    }
                                }
                            }
                            break;

                        case SymbolShapeEnum.Tri:
                        case SymbolShapeEnum.InvertedTri:
                        case SymbolShapeEnum.OpenTri:
                        case SymbolShapeEnum.OpenInvertedTri:
                            {
                                var centerX = panel.ClientRectangle.Left + panel.ClientRectangle.Width / 2;
                                var centerY = panel.ClientRectangle.Top + panel.ClientRectangle.Height / 2;

                                e.Graphics.TranslateTransform(centerX, centerY);

                                // The inverted triangles are the same triangle rotated 180 degrees
                                // about the centre.
                                if (_symbolShape == SymbolShapeEnum.InvertedTri || _symbolShape == SymbolShapeEnum.OpenInvertedTri)
                                {
                                    e.Graphics.RotateTransform(180f);
                                }

                                var triangleX = -(_symbolSize / 2);
                                var triangleY = -(_symbolSize / 2);

                                var triangleRectangle = new RectangleF(triangleX, triangleY, _symbolSize, _symbolSize);
                                // An upright triangle inside the size box. For size 5 the box is
                                // (-2, -2, 5, 5), giving (-2, 3), (0.5, -2) and (3, 3).
                                var trianglePointArray = new PointF[]
                                                         {
                                                             new PointF(triangleRectangle.Left, triangleRectangle.Bottom), // left, bottom
                                                             new PointF(triangleRectangle.Left + (triangleRectangle.Width / 2), triangleRectangle.Top), // middle, top
                                                             new PointF(triangleRectangle.Right, triangleRectangle.Bottom) // right, bottom
                                                         };

                                if (_symbolShape == SymbolShapeEnum.Tri || _symbolShape == SymbolShapeEnum.InvertedTri)
                                {
                                    using (var brush = new SolidBrush(_symbolColor))
                                    {
                                        e.Graphics.FillPolygon(brush, trianglePointArray);
                                    }
                                }
                                else
                                {
                                    // Open triangles draw a 1-pixel outline in the symbol colour
                                    // and skip the separate outline.
                                    using (var pen = new Pen(_symbolColor, 1f))
                                    {
                                        e.Graphics.DrawPolygon(pen, trianglePointArray);
                                    }
                                }

                                if ((_symbolShape == SymbolShapeEnum.Tri || _symbolShape == SymbolShapeEnum.InvertedTri) && _symbolOutline)
                                {
                                    // The points are rebuilt from the grown box, because inflating
                                    // the rectangle does not move the earlier array. For size 5
                                    // and outline width 2, the box becomes (-3, -3, 7, 7), giving
                                    // (-3, 4), (0.5, -3), (4, 4), and back to (-3, 4).
                                    triangleRectangle.Inflate(_symbolOutlineWidth - 1f, _symbolOutlineWidth - 1f);

                                    using (var pen = new Pen(_symbolOutlineColor, _symbolOutlineWidth))
                                    {
                                        pen.Alignment = PenAlignment.Inset;

                                        trianglePointArray = new PointF[]
                                                             {
                                                                 new PointF(triangleRectangle.Left, triangleRectangle.Bottom), // left, bottom
                                                                 new PointF(triangleRectangle.Left + (triangleRectangle.Width / 2), triangleRectangle.Top), // middle, top
                                                                 new PointF(triangleRectangle.Right, triangleRectangle.Bottom), // right, bottom
                                                                 new PointF(triangleRectangle.Left, triangleRectangle.Bottom) // left, bottom
                                                             };

                                        e.Graphics.DrawPolygon(pen, trianglePointArray);
                                    }
                                }
                            }
                            break;

                        // Four lines through the centre make eight rays. A horizontal line is
                        // drawn first, then the transform is turned a further -45 degrees before
                        // each of the next three, so the lines lie at 0, -45, -90 and -135
                        // degrees.
                        case SymbolShapeEnum.Star:
                            {
                                var centerX = panel.ClientRectangle.Left + panel.ClientRectangle.Width / 2;
                                var centerY = panel.ClientRectangle.Top + panel.ClientRectangle.Height / 2;

                                e.Graphics.TranslateTransform(centerX, centerY);

                                // Integer halving again: size 5 gives a line from -2 to 2, one
                                // pixel shorter than the size.
                                var xLineX = -(_symbolSize / 2);
                                var xLineY = 0f;

                                var point1 = new PointF(xLineX, xLineY);

                                var xLine2X = (_symbolSize / 2);
                                var xLine2Y = 0f;

                                var point2 = new PointF(xLine2X, xLine2Y);

                                using (var pen = new Pen(_symbolColor, 1f))
                                {
                                    e.Graphics.DrawLine(pen, point1, point2);
                                    // Rotations add up on the same Graphics, so each call turns 45
                                    // degrees beyond the last.
                                    e.Graphics.RotateTransform(-45f);

                                    e.Graphics.DrawLine(pen, point1, point2);
                                    e.Graphics.RotateTransform(-45f);

                                    e.Graphics.DrawLine(pen, point1, point2);
                                    e.Graphics.RotateTransform(-45f);

                                    e.Graphics.DrawLine(pen, point1, point2);
                                }
                            }
                            break;

                        case SymbolShapeEnum.VerticalLine:
                        case SymbolShapeEnum.HorizontalLine:
                            {
                                var centerX = panel.ClientRectangle.Left + panel.ClientRectangle.Width / 2;
                                var centerY = panel.ClientRectangle.Top + panel.ClientRectangle.Height / 2;

                                e.Graphics.TranslateTransform(centerX, centerY);

                                var xLineX = -(_symbolSize / 2);
                                var xLineY = 0f;

                                var point1 = new PointF(xLineX, xLineY);

                                var xLine2X = (_symbolSize / 2);
                                var xLine2Y = 0f;

                                var point2 = new PointF(xLine2X, xLine2Y);

                                // The horizontal line becomes vertical by turning the space 90
                                // degrees before it is drawn.
                                if (_symbolShape == SymbolShapeEnum.VerticalLine) e.Graphics.RotateTransform(90f);

                                using (var pen = new Pen(_symbolColor, 1f))
                                {
                                    e.Graphics.DrawLine(pen, point1, point2);
                                }
                            }
                            break;

                        case SymbolShapeEnum.Cross:
                        case SymbolShapeEnum.DiagCross:
                            {
                                var centerX = panel.ClientRectangle.Left + panel.ClientRectangle.Width / 2;
                                var centerY = panel.ClientRectangle.Top + panel.ClientRectangle.Height / 2;

                                e.Graphics.TranslateTransform(centerX, centerY);

                                // The 45-degree turn makes the plus-shaped cross an X. Both lines
                                // below are then drawn in the rotated space.
                                if (_symbolShape == SymbolShapeEnum.DiagCross) e.Graphics.RotateTransform(45f);

                                var xLineX = -(_symbolSize / 2);
                                var xLineY = 0f;

                                var point1 = new PointF(xLineX, xLineY);

                                var xLine2X = (_symbolSize / 2);
                                var xLine2Y = 0f;

                                var point2 = new PointF(xLine2X, xLine2Y);

                                using (var pen = new Pen(_symbolColor, 1f))
                                {
                                    e.Graphics.DrawLine(pen, point1, point2);
                                    // The second arm is the same segment turned 90 degrees,
                                    // crossing the first at the centre.
                                    e.Graphics.RotateTransform(90f);
                                    e.Graphics.DrawLine(pen, point1, point2);
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        #endregion General Editor

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so no Changed event
        /// fires, the preview is not invalidated and the caption is left as it was. ToolWindowType
        /// and Text are not touched. Some values differ from the field initializers: the pattern
        /// type becomes Solid, the position becomes North and the line join becomes Miter.
        /// </summary>
        public void ResetValues()
        {
            this._patternType = PatternTypeEnum.Solid;
            this._color1 = Color.Black;
            this._color2 = Color.White;
            this._gradientStyle = GradientStyleEnum.None;
            this._hatchPattern = HatchStyleEnum.None;

            this._borderType = BorderStyleEnum.Solid;
            this._borderColor = Color.Black;
            this._borderThickness = 1;
            this._borderTopLeftRounding = 0;
            this._borderTopRightRounding = 0;
            this._borderBottomLeftRounding = 0;
            this._borderBottomRightRounding = 0;

            // The field has no initializer, so before any reset or assignment it holds the enum's
            // zero value rather than North.
            this._position = CompassEnum.North;

            this._lineColor = Color.Black;
            this._lineJoin = LineJoin.Miter;
            this._lineMiterLimit = 0f;
            this._linePattern = LinePatternEnum.Solid;
            this._lineThickness = 1;
            // Resetting to None means the symbol preview draws only its background until a shape
            // is set.
            this._symbolShape = SymbolShapeEnum.None;
            this._symbolColor = Color.Black;
            this._symbolSize = 5;
            this._symbolOutline = true;
            this._symbolOutlineColor = Color.Black;
            this._symbolOutlineWidth = 1;
        }

        #endregion Public Methods
    }
}
