/*
 * A tool-window form that edits the line settings (color, dash pattern, thickness, join and miter
 * limit) of the ZendeLiaPatternTextbox given to its constructor. On load it fills the join list,
 * hides the join and miter editors unless asked to show them, and copies the target's current
 * values into its editors. Each editor's change handler writes its value straight back to the
 * target and invalidates the preview panel, whose Paint handler draws a sample line from the
 * editors. System move commands are swallowed, so the window cannot be dragged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using C1.Win.C1Chart;

namespace ZendeLia
{
    public class frmLineSelector : Form
    {
        #region Private Data

        private ZendeLiaPatternTextbox _patternTextBox;
        private bool _showMiterControls;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private ZendeLiaPatternTextbox aptLineColor;
        private Panel panel;
        private ZendeLiaDashStyleComboBox cmbDashStyle;
        private ZendeLiaLineWidthComboBox cmbLineWidth;
        private ComboBox cmbLineJoin;
        private NumericUpDown nupdnMiterLimit;

        #endregion

        #region Construction

        public frmLineSelector(ZendeLiaPatternTextbox PatternTextBox)
            : this(PatternTextBox, false)
        { }

        /// <summary>
        /// Rejects a null target at once, since every handler dereferences it. The Load handler
        /// reads the stored fields only when the form is shown, which is after this constructor has
        /// assigned them.
        /// </summary>
        public frmLineSelector(ZendeLiaPatternTextbox PatternTextBox, bool ShowMiterControls)
        {
            if (PatternTextBox == null)
            {
                throw new ArgumentNullException("PatternTextBox", "Parameter 'PatternTextBox' must be a valid reference to an ZendeLiaPatternTextBox control.");
            }
            this.InitializeComponent();

            _patternTextBox = PatternTextBox;
            _showMiterControls = ShowMiterControls;
        }

        #endregion

        #region Event Handlers

        private void frmLineSelector_Load(object sender, EventArgs e)
        {
            // set up linejoin dropdown items
            this.cmbLineJoin.Items.Clear();
            // Items are added in enum order, so a list index equals its LineJoin value; the casts
            // between index and enum further down depend on this.
            foreach (Enum lineJoin in Enum.GetValues(typeof(LineJoin)))
            {
                this.cmbLineJoin.Items.Add(EnumEx.GetDescription(lineJoin));
            }

            // set the miter controls visibility
            this.cmbLineJoin.Visible = _showMiterControls;
            this.nupdnMiterLimit.Visible = _showMiterControls;

            // adjust the height of the form based on miter controls visibility
            if (!_showMiterControls)
            {
                // Reduces the height to 200 to drop the space left by the hidden join and miter
                // rows; the width is kept.
                this.Size = new Size(this.Size.Width, 200);
            }

            // set selected values
            this.aptLineColor.Color1 = _patternTextBox.LineColor;
            this.cmbDashStyle.SelectedIndex = (int)_patternTextBox.LinePattern;
            // The width list holds 1 to 10, so the index is the thickness minus one; for example,
            // thickness 3 selects index 2.
            this.cmbLineWidth.SelectedIndex = _patternTextBox.LineThickness - 1;
            this.cmbLineJoin.SelectedIndex = (int)_patternTextBox.LineJoin;
            this.nupdnMiterLimit.Value = (decimal)_patternTextBox.LineMiterLimit;
        }

        protected override void WndProc(ref Message message)
        {
            if (message.Msg == 0x0112) // WM_SYSCOMMAND
            {
                // disallow moving
                if ((message.WParam.ToInt32() & 0xFFF0) == 0xF010) // SC_MOVE
                {
                    return;
                }
            }
            base.WndProc(ref message);
        }

        private void panel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // Clears to the control color first, so a wider or differently dashed earlier line
            // does not show through.
            e.Graphics.FillRectangle(SystemBrushes.Control, e.ClipRectangle);

            using (Pen pen = new Pen(this.aptLineColor.Color1, this.cmbLineWidth.LineWidth))
            {
                // LongDash is drawn as Dash; every other pattern is cast directly, which relies on
                // its number matching a DashStyle value.
                pen.DashStyle = cmbDashStyle.LinePattern == LinePatternEnum.LongDash ? DashStyle.Dash : (DashStyle)cmbDashStyle.LinePattern;
                // The line is inset 10 pixels at each end and centered vertically; a client area
                // 120 wide and 40 high gives (10,20) to (110,20).
                Point start = new Point(panel.ClientRectangle.Left + 10, panel.ClientRectangle.Height / 2);
                Point end = new Point(panel.ClientRectangle.Right - 10, panel.ClientRectangle.Height / 2);
                e.Graphics.DrawLine(pen, start, end);
            }
        }

        private void aptLineColor_PropertyChanged(object sender, EventArgs e)
        {
            // Changes apply to the target at once, with no separate confirm step, and Invalidate
            // repaints the preview.
            _patternTextBox.LineColor = this.aptLineColor.Color1;
            this.panel.Invalidate();
        }

        private void cmbDashStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            _patternTextBox.LinePattern = this.cmbDashStyle.LinePattern;
            this.panel.Invalidate();
        }

        private void cmbLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            _patternTextBox.LineThickness = this.cmbLineWidth.LineWidth;
            this.panel.Invalidate();
        }

        private void cmbLineJoin_SelectedIndexChanged(object sender, EventArgs e)
        {
            _patternTextBox.LineJoin = (LineJoin)this.cmbLineJoin.SelectedIndex;
            this.panel.Invalidate();
        }

        private void nupdnMiterLimit_ValueChanged(object sender, EventArgs e)
        {
            // The up-down control yields a decimal, which is narrowed to the float the target
            // stores.
            _patternTextBox.LineMiterLimit = (float)this.nupdnMiterLimit.Value;
            this.panel.Invalidate();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.aptLineColor = new ZendeLiaPatternTextbox();
            this.panel = new Panel();
            this.cmbDashStyle = new ZendeLiaDashStyleComboBox();
            this.cmbLineWidth = new ZendeLiaLineWidthComboBox();
            this.cmbLineJoin = new ComboBox();
            this.nupdnMiterLimit = new NumericUpDown();
            this.tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.nupdnMiterLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.Controls.Add(this.aptLineColor, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.cmbDashStyle, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.cmbLineWidth, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.cmbLineJoin, 1, 9);
            this.tableLayoutPanel.Controls.Add(this.nupdnMiterLimit, 1, 11);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 14;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.Size = new Size(159, 252);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // aptLineColor
            // 
            this.aptLineColor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.aptLineColor.BorderBottomLeftRounding = 0;
            this.aptLineColor.BorderBottomRightRounding = 0;
            this.aptLineColor.BorderColor = Color.Black;
            this.aptLineColor.BorderStyle = BorderStyle.FixedSingle;
            this.aptLineColor.BorderThickness = 1;
            this.aptLineColor.BorderTopLeftRounding = 0;
            this.aptLineColor.BorderTopRightRounding = 0;
            this.aptLineColor.BorderType = BorderStyleEnum.Empty;
            this.aptLineColor.Color1 = Color.Black;
            this.aptLineColor.Color2 = Color.White;
            this.aptLineColor.Dock = DockStyle.Fill;
            this.aptLineColor.GradientStyle = GradientStyleEnum.None;
            this.aptLineColor.HatchPattern = HatchStyleEnum.None;
            this.aptLineColor.LineColor = Color.Black;
            this.aptLineColor.LineJoin = LineJoin.Miter;
            this.aptLineColor.LineMiterLimit = 0F;
            this.aptLineColor.LinePattern = LinePatternEnum.None;
            this.aptLineColor.LineThickness = 1;
            this.aptLineColor.Location = new Point(13, 64);
            this.aptLineColor.MinimumSize = new Size(110, 20);
            this.aptLineColor.Name = "aptLineColor";
            this.aptLineColor.PatternType = PatternTypeEnum.Solid;
            this.aptLineColor.Position = CompassEnum.North;
            this.aptLineColor.Size = new Size(133, 23);
            this.aptLineColor.SymbolColor = Color.Black;
            this.aptLineColor.SymbolOutline = true;
            this.aptLineColor.SymbolOutlineColor = Color.Black;
            this.aptLineColor.SymbolOutlineWidth = 1;
            this.aptLineColor.SymbolShape = SymbolShapeEnum.None;
            this.aptLineColor.SymbolSize = 5;
            this.aptLineColor.TabIndex = 0;
            this.aptLineColor.Text = "Color";
            this.aptLineColor.ToolWindowType = ToolWindowType.ColorSelector;
            this.aptLineColor.Color1Changed += new EventHandler(this.aptLineColor_PropertyChanged);
            // 
            // panel
            // 
            this.panel.BorderStyle = BorderStyle.FixedSingle;
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(13, 13);
            this.panel.Name = "panel";
            this.panel.Size = new Size(133, 40);
            this.panel.TabIndex = 1;
            this.panel.Paint += new PaintEventHandler(this.panel_Paint);
            // 
            // cmbDashStyle
            // 
            this.cmbDashStyle.Color = Color.Black;
            this.cmbDashStyle.Dock = DockStyle.Fill;
            this.cmbDashStyle.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbDashStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDashStyle.FormattingEnabled = true;
            this.cmbDashStyle.Items.AddRange(new object[] {
                "Solid",
                "Dash",
                "Dot",
                "DashDot",
                "DashDotDot",
                "None"});
            this.cmbDashStyle.Location = new Point(13, 98);
            this.cmbDashStyle.Name = "cmbDashStyle";
            this.cmbDashStyle.Size = new Size(133, 21);
            this.cmbDashStyle.TabIndex = 2;
            this.cmbDashStyle.SelectedIndexChanged += new EventHandler(this.cmbDashStyle_SelectedIndexChanged);
            // 
            // cmbLineWidth
            // 
            this.cmbLineWidth.Color = Color.Black;
            this.cmbLineWidth.Dock = DockStyle.Fill;
            this.cmbLineWidth.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLineWidth.FormattingEnabled = true;
            this.cmbLineWidth.Items.AddRange(new object[] {
                1,
                2,
                3,
                4,
                5,
                6,
                7,
                8,
                9,
                10});
            this.cmbLineWidth.Location = new Point(13, 130);
            this.cmbLineWidth.Name = "cmbLineWidth";
            this.cmbLineWidth.Size = new Size(133, 21);
            this.cmbLineWidth.TabIndex = 3;
            this.cmbLineWidth.SelectedIndexChanged += new EventHandler(this.cmbLineWidth_SelectedIndexChanged);
            // 
            // cmbLineJoin
            // 
            this.cmbLineJoin.Dock = DockStyle.Fill;
            this.cmbLineJoin.FormattingEnabled = true;
            this.cmbLineJoin.Location = new Point(13, 162);
            this.cmbLineJoin.Name = "cmbLineJoin";
            this.cmbLineJoin.Size = new Size(133, 21);
            this.cmbLineJoin.TabIndex = 4;
            this.cmbLineJoin.SelectedIndexChanged += new EventHandler(this.cmbLineJoin_SelectedIndexChanged);
            // 
            // nupdnMiterLimit
            // 
            this.nupdnMiterLimit.DecimalPlaces = 1;
            this.nupdnMiterLimit.Dock = DockStyle.Left;
            this.nupdnMiterLimit.Location = new Point(13, 194);
            this.nupdnMiterLimit.Name = "nupdnMiterLimit";
            this.nupdnMiterLimit.Size = new Size(60, 20);
            this.nupdnMiterLimit.TabIndex = 5;
            this.nupdnMiterLimit.TextAlign = HorizontalAlignment.Right;
            this.nupdnMiterLimit.ValueChanged += new EventHandler(this.nupdnMiterLimit_ValueChanged);
            // 
            // frmLineSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(159, 252);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmLineSelector";
            this.Text = "Line";
            this.Load += new EventHandler(this.frmLineSelector_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.nupdnMiterLimit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
