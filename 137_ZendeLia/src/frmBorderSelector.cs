/*
 * A fixed tool window that edits the border of the ZendeLiaPatternTextbox passed to its
 * constructor: style, color, thickness and per-corner rounding. On Load the target's current
 * values are copied into the controls. After that, each control's change handler writes its value
 * straight back to the target, so edits apply as they are made rather than on a confirm step. Most
 * handlers also invalidate panelInner, whose Paint handler loads the current control values into a
 * private C1Chart's border and draws that chart as a live preview. WndProc blocks the system move
 * command so the window stays where it was opened.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Chart;

#endregion


namespace ZendeLia
{
    public class frmBorderSelector : Form
    {

        #region "Fields"

        private ZendeLiaPatternTextbox _patternTextBox;
        /// <summary>
        /// Never added to the form's controls; it serves only as a renderer whose border settings
        /// are rewritten and drawn on each preview paint.
        /// </summary>
        private C1Chart _chart = new C1Chart();
        /// <summary>
        /// Maps each cmbStyle item index to its BorderStyleEnum value, with 0 mapped to None; the
        /// keys stay aligned because every item is added to the combo box and the map in the same
        /// order.
        /// </summary>
        private Dictionary<int, BorderStyleEnum> _borderStyles = new Dictionary<int, BorderStyleEnum>();

        #endregion


        #region "Constructor"

        public frmBorderSelector(ZendeLiaPatternTextbox PatternTextBox)
        {
            if (PatternTextBox == null)
            {
                throw new ArgumentNullException("PatternTextBox", "Parameter 'PatternTextBox' must be a valid reference to an ZendeLiaPatternTextBox control.");
            }

            // This call is required by the designer.
            InitializeComponent();

            _patternTextBox = PatternTextBox;
        }

        #endregion


        #region "Events"

        /// <summary>
        /// Selection and value assignments made here raise ValueChanged and Color1Changed, so the
        /// target receives its own values back; NumericUpDown throws if a target value falls
        /// outside a control's Minimum..Maximum, for example a thickness outside 1..10.
        /// </summary>
        private void frmBorderSelector_Load(object sender, EventArgs e)
        {
            this.cmbStyle.Items.Clear();
            this.cmbStyle.Items.Add("None");
            _borderStyles.Add(0, BorderStyleEnum.None);
            // None is already item 0 and Window is skipped, so each remaining enum value gets
            // exactly one entry.
            foreach (System.Enum ENU in System.Enum.GetValues(typeof(BorderStyleEnum)))
            {
                if (ENU.Equals(BorderStyleEnum.Window) | ENU.Equals(BorderStyleEnum.None))
                {
                    continue;
                }
                int newIndex = this.cmbStyle.Items.Add(EnumEx.GetDescription((Enum)ENU));
                _borderStyles.Add(newIndex, (BorderStyleEnum)ENU);
                // If the target's BorderType is None or Window, no match is found here and the
                // combo box keeps no selection (SelectedIndex -1).
                if (ENU.Equals(_patternTextBox.BorderType))
                {
                    this.cmbStyle.SelectedIndex = newIndex;
                }
            }
            aptColor.Color1 = _patternTextBox.BorderColor;
            nupdnThickness.Value = _patternTextBox.BorderThickness;

            chkRounding.Checked = (_patternTextBox.BorderTopLeftRounding > 0 ||
                                   _patternTextBox.BorderTopRightRounding > 0 ||
                                   _patternTextBox.BorderBottomLeftRounding > 0 ||
                                   _patternTextBox.BorderBottomRightRounding > 0);
            chkRounding_Click(chkRounding, new EventArgs());
            chkAllCorners.Checked = (_patternTextBox.BorderTopLeftRounding == _patternTextBox.BorderTopRightRounding &&
                                     _patternTextBox.BorderTopLeftRounding == _patternTextBox.BorderBottomLeftRounding &&
                                     _patternTextBox.BorderTopLeftRounding == _patternTextBox.BorderBottomRightRounding);
            // Setting these values raises ValueChanged, which writes each corner back to the
            // field. The checkbox is restored first, so the top-left handler copies its value to
            // the other three only when all corners are equal.
            nupdnTopLeft.Value = _patternTextBox.BorderTopLeftRounding;
            nupdnTopRight.Value = _patternTextBox.BorderTopRightRounding;
            nupdnBottomLeft.Value = _patternTextBox.BorderBottomLeftRounding;
            nupdnBottomRight.Value = _patternTextBox.BorderBottomRightRounding;
            // Reapplies the enabled states using the restored checkbox; if it is checked, all
            // corners are already equal, so the copy from top-left changes nothing.
            chkAllCorners_Click(chkAllCorners, new EventArgs());
        }

        //prevent the form from being moved
        protected override void WndProc(ref Message message)
        {
            // WM_SYSCOMMAND; its low four WParam bits are used by the system, so the mask leaves
            // SC_MOVE (0xF010) to be swallowed while other system commands pass through.
            if (message.Msg == 0x0112)
            {
                if ((message.WParam.ToInt32() & 0xFFF0) == 0xF010)
                {
                    return;
                }
            }
            base.WndProc(ref message);
        }

        private void panelInner_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Draws nothing for item 0 (None) or no selection (-1); the Count check keeps the
            // lookup from running before Load has filled the map.
            if (_borderStyles.Count > 0 && this.cmbStyle.SelectedIndex > 0)
            {
                this._chart.Style.Border.BorderStyle = _borderStyles[this.cmbStyle.SelectedIndex];
                this._chart.Style.Border.Color = aptColor.Color1;
                this._chart.Style.Border.Thickness = (int)nupdnThickness.Value;
                if (chkRounding.Checked)
                {
                    // With the box checked, the top-left value is used for all four corners even
                    // if the other spinners hold different numbers.
                    if (chkAllCorners.Checked)
                    {
                        this._chart.Style.Border.Rounding.LeftTop = (int)nupdnTopLeft.Value;
                        this._chart.Style.Border.Rounding.RightTop = (int)nupdnTopLeft.Value;
                        this._chart.Style.Border.Rounding.LeftBottom = (int)nupdnTopLeft.Value;
                        this._chart.Style.Border.Rounding.RightBottom = (int)nupdnTopLeft.Value;
                    }
                    else
                    {
                        this._chart.Style.Border.Rounding.LeftTop = (int)nupdnTopLeft.Value;
                        this._chart.Style.Border.Rounding.RightTop = (int)nupdnTopRight.Value;
                        this._chart.Style.Border.Rounding.LeftBottom = (int)nupdnBottomLeft.Value;
                        this._chart.Style.Border.Rounding.RightBottom = (int)nupdnBottomRight.Value;
                    }
                }
                else
                {
                    // The chart keeps its settings between paints, so rounding must be reset
                    // explicitly or the previous corners would persist.
                    this._chart.Style.Border.Rounding.LeftTop = 0;
                    this._chart.Style.Border.Rounding.RightTop = 0;
                    this._chart.Style.Border.Rounding.LeftBottom = 0;
                    this._chart.Style.Border.Rounding.RightBottom = 0;
                }
                this._chart.Draw(e.Graphics, panelInner.ClientRectangle);
            }
        }

        /// <summary>
        /// Raised only by user selection, not by the SelectedIndex assignment in Load, so loading
        /// does not overwrite the target's style.
        /// </summary>
        private void cmbStyle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cmbStyle.SelectedIndex >= 0)
            {
                _patternTextBox.BorderType = _borderStyles[this.cmbStyle.SelectedIndex];
            }
            else
            {
                _patternTextBox.BorderType = BorderStyleEnum.None;
            }
            panelInner.Invalidate();
        }

        /// <summary>
        /// The preview reads aptColor.Color1 directly when painting, so it shows the new color on
        /// its next repaint.
        /// </summary>
        private void aptColor_Color1Changed(object sender, EventArgs e)
        {
            _patternTextBox.BorderColor = aptColor.Color1;
        }

        private void nupdnThickness_ValueChanged(object sender, EventArgs e)
        {
            _patternTextBox.BorderThickness = (int)nupdnThickness.Value;
            panelInner.Invalidate();
        }

        /// <summary>
        /// Also called from Load. Top-left stays editable whenever rounding is on because it drives
        /// all corners in shared mode.
        /// </summary>
        private void chkRounding_Click(object sender, EventArgs e)
        {
            this.nupdnTopLeft.Enabled = chkRounding.Checked;
            this.nupdnTopRight.Enabled = chkRounding.Checked && !chkAllCorners.Checked;
            this.nupdnBottomLeft.Enabled = chkRounding.Checked && !chkAllCorners.Checked;
            this.nupdnBottomRight.Enabled = chkRounding.Checked && !chkAllCorners.Checked;

            // Zeroing the spinners raises their ValueChanged handlers, and the target corners are
            // then also set to 0 directly, so turning rounding off always leaves every target
            // corner at 0.
            if (!chkRounding.Checked)
            {
                this.nupdnTopLeft.Value = 0;
                this.nupdnTopRight.Value = 0;
                this.nupdnBottomLeft.Value = 0;
                this.nupdnBottomRight.Value = 0;
                _patternTextBox.BorderTopLeftRounding = 0;
                _patternTextBox.BorderTopRightRounding = 0;
                _patternTextBox.BorderBottomLeftRounding = 0;
                _patternTextBox.BorderBottomRightRounding = 0;
            }
            chkAllCorners.Enabled = chkRounding.Checked;
            panelInner.Invalidate();
        }

        /// <summary>
        /// In shared mode this mirrors the value: top-left set to 5 gives all four spinners and all
        /// four target corners 5. The mirrored spinners' own handlers fire too and write the same
        /// values.
        /// </summary>
        private void nupdnTopLeft_ValueChanged(object sender, EventArgs e)
        {
            _patternTextBox.BorderTopLeftRounding = (int)nupdnTopLeft.Value;
            if (chkAllCorners.Checked)
            {
                this.nupdnTopRight.Value = this.nupdnTopLeft.Value;
                this.nupdnBottomLeft.Value = this.nupdnTopLeft.Value;
                this.nupdnBottomRight.Value = this.nupdnTopLeft.Value;
                _patternTextBox.BorderTopRightRounding = (int)nupdnTopLeft.Value;
                _patternTextBox.BorderBottomLeftRounding = (int)nupdnTopLeft.Value;
                _patternTextBox.BorderBottomRightRounding = (int)nupdnTopLeft.Value;
            }
            panelInner.Invalidate();
        }

        /// <summary>
        /// Raised by user edits only when shared mode is off, but also by Load and by the mirroring
        /// from top-left.
        /// </summary>
        private void nupdnTopRight_ValueChanged(object sender, EventArgs e)
        {
            _patternTextBox.BorderTopRightRounding = (int)nupdnTopRight.Value;
            panelInner.Invalidate();
        }

        private void nupdnBottomLeft_ValueChanged(object sender, EventArgs e)
        {
            _patternTextBox.BorderBottomLeftRounding = (int)nupdnBottomLeft.Value;
            panelInner.Invalidate();
        }

        private void nupdnBottomRight_ValueChanged(object sender, EventArgs e)
        {
            _patternTextBox.BorderBottomRightRounding = (int)nupdnBottomRight.Value;
            panelInner.Invalidate();
        }

        /// <summary>
        /// Checking copies top-left to the others, so corners 3,7,7,7 become 3,3,3,3; unchecking
        /// keeps the current values and makes them editable one by one.
        /// </summary>
        private void chkAllCorners_Click(object sender, EventArgs e)
        {
            this.nupdnTopRight.Enabled = !chkAllCorners.Checked;
            this.nupdnBottomLeft.Enabled = !chkAllCorners.Checked;
            this.nupdnBottomRight.Enabled = !chkAllCorners.Checked;
            if (chkAllCorners.Checked)
            {
                this.nupdnTopRight.Value = this.nupdnTopLeft.Value;
                this.nupdnBottomLeft.Value = this.nupdnTopLeft.Value;
                this.nupdnBottomRight.Value = this.nupdnTopLeft.Value;
                _patternTextBox.BorderTopRightRounding = (int)nupdnTopLeft.Value;
                _patternTextBox.BorderBottomLeftRounding = (int)nupdnTopLeft.Value;
                _patternTextBox.BorderBottomRightRounding = (int)nupdnTopLeft.Value;
            }
            panelInner.Invalidate();
        }

        #endregion


        #region "Windows Controls"

        /// <summary>
        /// Disposed in Dispose only when non-null and when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelOuter = new System.Windows.Forms.Panel();
            this.panelInner = new System.Windows.Forms.Panel();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.aptColor = new ZendeLia.ZendeLiaPatternTextbox();
            this.lblThickness = new System.Windows.Forms.Label();
            this.chkRounding = new System.Windows.Forms.CheckBox();
            this.nupdnThickness = new System.Windows.Forms.NumericUpDown();
            this.nupdnTopLeft = new System.Windows.Forms.NumericUpDown();
            this.nupdnTopRight = new System.Windows.Forms.NumericUpDown();
            this.nupdnBottomLeft = new System.Windows.Forms.NumericUpDown();
            this.nupdnBottomRight = new System.Windows.Forms.NumericUpDown();
            this.chkAllCorners = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel.SuspendLayout();
            this.panelOuter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnTopLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnTopRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnBottomLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnBottomRight)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel.Controls.Add(this.panelOuter, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.cmbStyle, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.aptColor, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.lblThickness, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.chkRounding, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.nupdnThickness, 2, 5);
            this.tableLayoutPanel.Controls.Add(this.nupdnTopLeft, 2, 7);
            this.tableLayoutPanel.Controls.Add(this.nupdnTopRight, 3, 7);
            this.tableLayoutPanel.Controls.Add(this.nupdnBottomLeft, 2, 9);
            this.tableLayoutPanel.Controls.Add(this.nupdnBottomRight, 3, 9);
            this.tableLayoutPanel.Controls.Add(this.chkAllCorners, 1, 11);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 14;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(239, 299);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelOuter
            // 
            this.panelOuter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel.SetColumnSpan(this.panelOuter, 3);
            this.panelOuter.Controls.Add(this.panelInner);
            this.panelOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOuter.Location = new System.Drawing.Point(13, 13);
            this.panelOuter.Name = "panelOuter";
            this.panelOuter.Padding = new System.Windows.Forms.Padding(10);
            this.panelOuter.Size = new System.Drawing.Size(212, 100);
            this.panelOuter.TabIndex = 0;
            // 
            // panelInner
            // 
            this.panelInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInner.Location = new System.Drawing.Point(10, 10);
            this.panelInner.Name = "panelInner";
            this.panelInner.Size = new System.Drawing.Size(190, 78);
            this.panelInner.TabIndex = 0;
            this.panelInner.Paint += new System.Windows.Forms.PaintEventHandler(this.panelInner_Paint);
            // 
            // cmbStyle
            // 
            this.cmbStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.Location = new System.Drawing.Point(13, 129);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(100, 21);
            this.cmbStyle.TabIndex = 1;
            this.cmbStyle.SelectionChangeCommitted += new System.EventHandler(this.cmbStyle_SelectionChangeCommitted);
            // 
            // aptColor
            // 
            this.aptColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.aptColor.BorderBottomLeftRounding = 0;
            this.aptColor.BorderBottomRightRounding = 0;
            this.aptColor.BorderColor = System.Drawing.Color.Black;
            this.aptColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aptColor.BorderThickness = 1;
            this.aptColor.BorderTopLeftRounding = 0;
            this.aptColor.BorderTopRightRounding = 0;
            this.aptColor.BorderType = C1.Win.C1Chart.BorderStyleEnum.None;
            this.aptColor.Color1 = System.Drawing.Color.Black;
            this.aptColor.Color2 = System.Drawing.Color.White;
            this.tableLayoutPanel.SetColumnSpan(this.aptColor, 2);
            this.aptColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aptColor.GradientStyle = C1.Win.C1Chart.GradientStyleEnum.None;
            this.aptColor.HatchPattern = ((C1.Win.C1Chart.HatchStyleEnum)(-1));
            this.aptColor.LineColor = System.Drawing.Color.Black;
            this.aptColor.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            this.aptColor.LineMiterLimit = 0F;
            this.aptColor.LinePattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            this.aptColor.LineThickness = 1;
            this.aptColor.Location = new System.Drawing.Point(119, 129);
            this.aptColor.MinimumSize = new System.Drawing.Size(110, 20);
            this.aptColor.Name = "aptColor";
            this.aptColor.PatternType = ZendeLia.PatternTypeEnum.Solid;
            this.aptColor.Position = C1.Win.C1Chart.CompassEnum.North;
            this.aptColor.Size = new System.Drawing.Size(110, 23);
            this.aptColor.SymbolColor = System.Drawing.Color.Black;
            this.aptColor.SymbolOutline = true;
            this.aptColor.SymbolOutlineColor = System.Drawing.Color.Black;
            this.aptColor.SymbolOutlineWidth = 1;
            this.aptColor.SymbolShape = C1.Win.C1Chart.SymbolShapeEnum.None;
            this.aptColor.SymbolSize = 5;
            this.aptColor.TabIndex = 2;
            this.aptColor.Text = "Color";
            this.aptColor.ToolWindowType = ZendeLia.ToolWindowType.ColorSelector;
            this.aptColor.Color1Changed += new System.EventHandler(this.aptColor_Color1Changed);
            // 
            // lblThickness
            // 
            this.lblThickness.AutoSize = true;
            this.lblThickness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblThickness.Location = new System.Drawing.Point(13, 165);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new System.Drawing.Size(100, 26);
            this.lblThickness.TabIndex = 3;
            this.lblThickness.Text = "Thickness:";
            this.lblThickness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkRounding
            // 
            this.chkRounding.AutoSize = true;
            this.chkRounding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRounding.Location = new System.Drawing.Point(13, 204);
            this.chkRounding.Name = "chkRounding";
            this.chkRounding.Size = new System.Drawing.Size(100, 20);
            this.chkRounding.TabIndex = 4;
            this.chkRounding.Text = "Rounding";
            this.chkRounding.UseVisualStyleBackColor = true;
            this.chkRounding.Click += new System.EventHandler(this.chkRounding_Click);
            // 
            // nupdnThickness
            // 
            this.nupdnThickness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nupdnThickness.Location = new System.Drawing.Point(119, 168);
            this.nupdnThickness.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnThickness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdnThickness.Name = "nupdnThickness";
            this.nupdnThickness.Size = new System.Drawing.Size(50, 20);
            this.nupdnThickness.TabIndex = 5;
            this.nupdnThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupdnThickness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdnThickness.ValueChanged += new System.EventHandler(this.nupdnThickness_ValueChanged);
            // 
            // nupdnTopLeft
            // 
            this.nupdnTopLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nupdnTopLeft.Enabled = false;
            this.nupdnTopLeft.Location = new System.Drawing.Point(119, 204);
            this.nupdnTopLeft.Name = "nupdnTopLeft";
            this.nupdnTopLeft.Size = new System.Drawing.Size(50, 20);
            this.nupdnTopLeft.TabIndex = 6;
            this.nupdnTopLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupdnTopLeft.ValueChanged += new System.EventHandler(this.nupdnTopLeft_ValueChanged);
            // 
            // nupdnTopRight
            // 
            this.nupdnTopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nupdnTopRight.Enabled = false;
            this.nupdnTopRight.Location = new System.Drawing.Point(175, 204);
            this.nupdnTopRight.Name = "nupdnTopRight";
            this.nupdnTopRight.Size = new System.Drawing.Size(50, 20);
            this.nupdnTopRight.TabIndex = 7;
            this.nupdnTopRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupdnTopRight.ValueChanged += new System.EventHandler(this.nupdnTopRight_ValueChanged);
            // 
            // nupdnBottomLeft
            // 
            this.nupdnBottomLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nupdnBottomLeft.Enabled = false;
            this.nupdnBottomLeft.Location = new System.Drawing.Point(119, 240);
            this.nupdnBottomLeft.Name = "nupdnBottomLeft";
            this.nupdnBottomLeft.Size = new System.Drawing.Size(50, 20);
            this.nupdnBottomLeft.TabIndex = 8;
            this.nupdnBottomLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupdnBottomLeft.ValueChanged += new System.EventHandler(this.nupdnBottomLeft_ValueChanged);
            // 
            // nupdnBottomRight
            // 
            this.nupdnBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nupdnBottomRight.Enabled = false;
            this.nupdnBottomRight.Location = new System.Drawing.Point(175, 240);
            this.nupdnBottomRight.Name = "nupdnBottomRight";
            this.nupdnBottomRight.Size = new System.Drawing.Size(50, 20);
            this.nupdnBottomRight.TabIndex = 9;
            this.nupdnBottomRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupdnBottomRight.ValueChanged += new System.EventHandler(this.nupdnBottomRight_ValueChanged);
            // 
            // chkAllCorners
            // 
            this.chkAllCorners.AutoSize = true;
            this.chkAllCorners.Checked = true;
            this.chkAllCorners.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel.SetColumnSpan(this.chkAllCorners, 3);
            this.chkAllCorners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAllCorners.Enabled = false;
            this.chkAllCorners.Location = new System.Drawing.Point(13, 271);
            this.chkAllCorners.Name = "chkAllCorners";
            this.chkAllCorners.Size = new System.Drawing.Size(212, 17);
            this.chkAllCorners.TabIndex = 10;
            this.chkAllCorners.Text = "Same rounding for all corners";
            this.chkAllCorners.UseVisualStyleBackColor = true;
            this.chkAllCorners.Click += new System.EventHandler(this.chkAllCorners_Click);
            // 
            // frmBorderSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(239, 299);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBorderSelector";
            this.Text = "Border";
            this.Load += new System.EventHandler(this.frmBorderSelector_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelOuter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nupdnThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnTopLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnTopRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnBottomLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnBottomRight)).EndInit();
            this.ResumeLayout(false);

        }
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelOuter;
        private Panel panelInner;
        private ComboBox cmbStyle;
        /// <summary>
        /// Used as the color picker (ToolWindowType ColorSelector is set in InitializeComponent);
        /// its Color1 is the border color sent to the target.
        /// </summary>
        private ZendeLiaPatternTextbox aptColor;
        private Label lblThickness;
        private CheckBox chkRounding;
        private NumericUpDown nupdnThickness;
        private NumericUpDown nupdnTopLeft;
        private NumericUpDown nupdnTopRight;
        private NumericUpDown nupdnBottomLeft;
        private NumericUpDown nupdnBottomRight;
        private CheckBox chkAllCorners;
        #endregion
        
        #endregion

    }
}
