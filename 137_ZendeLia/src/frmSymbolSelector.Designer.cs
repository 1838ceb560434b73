namespace ZendeLia
{
    partial class frmSymbolSelector
    {
        /// <summary>
        /// Required designer variable.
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
            this.panel = new System.Windows.Forms.Panel();
            this.aptSymbolColor = new ZendeLia.ZendeLiaPatternTextbox();
            this.lblSymbolSize = new System.Windows.Forms.Label();
            this.nupdnSymbolSize = new System.Windows.Forms.NumericUpDown();
            this.chkOutline = new System.Windows.Forms.CheckBox();
            this.aptOutlineColor = new ZendeLia.ZendeLiaPatternTextbox();
            this.lblOutlineWidth = new System.Windows.Forms.Label();
            this.nupdnOutlineWidth = new System.Windows.Forms.NumericUpDown();
            this.cmbSymbol = new ZendeLia.ZendeLiaSymbolComboBox();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnSymbolSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnOutlineWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.aptSymbolColor, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblSymbolSize, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.nupdnSymbolSize, 2, 4);
            this.tableLayoutPanel.Controls.Add(this.chkOutline, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.aptOutlineColor, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.lblOutlineWidth, 1, 8);
            this.tableLayoutPanel.Controls.Add(this.nupdnOutlineWidth, 2, 8);
            this.tableLayoutPanel.Controls.Add(this.cmbSymbol, 1, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 11;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(144, 243);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel.SetColumnSpan(this.panel, 2);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(13, 13);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(118, 50);
            this.panel.TabIndex = 0;
            this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // aptSymbolColor
            // 
            this.aptSymbolColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.aptSymbolColor.BorderBottomLeftRounding = 0;
            this.aptSymbolColor.BorderBottomRightRounding = 0;
            this.aptSymbolColor.BorderColor = System.Drawing.Color.Black;
            this.aptSymbolColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aptSymbolColor.BorderThickness = 1;
            this.aptSymbolColor.BorderTopLeftRounding = 0;
            this.aptSymbolColor.BorderTopRightRounding = 0;
            this.aptSymbolColor.BorderType = C1.Win.C1Chart.BorderStyleEnum.Solid;
            this.aptSymbolColor.Color1 = System.Drawing.Color.Black;
            this.aptSymbolColor.Color2 = System.Drawing.Color.White;
            this.tableLayoutPanel.SetColumnSpan(this.aptSymbolColor, 2);
            this.aptSymbolColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aptSymbolColor.GradientStyle = C1.Win.C1Chart.GradientStyleEnum.None;
            this.aptSymbolColor.HatchPattern = C1.Win.C1Chart.HatchStyleEnum.None;
            this.aptSymbolColor.LineColor = System.Drawing.Color.Black;
            this.aptSymbolColor.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            this.aptSymbolColor.LineMiterLimit = 0F;
            this.aptSymbolColor.LinePattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            this.aptSymbolColor.LineThickness = 1;
            this.aptSymbolColor.Location = new System.Drawing.Point(13, 69);
            this.aptSymbolColor.MinimumSize = new System.Drawing.Size(110, 20);
            this.aptSymbolColor.Name = "aptSymbolColor";
            this.aptSymbolColor.PatternType = ZendeLia.PatternTypeEnum.Solid;
            this.aptSymbolColor.Position = C1.Win.C1Chart.CompassEnum.North;
            this.aptSymbolColor.Size = new System.Drawing.Size(118, 23);
            this.aptSymbolColor.SymbolColor = System.Drawing.Color.Black;
            this.aptSymbolColor.SymbolOutline = true;
            this.aptSymbolColor.SymbolOutlineColor = System.Drawing.Color.Black;
            this.aptSymbolColor.SymbolOutlineWidth = 1;
            this.aptSymbolColor.SymbolShape = C1.Win.C1Chart.SymbolShapeEnum.None;
            this.aptSymbolColor.SymbolSize = 5;
            this.aptSymbolColor.TabIndex = 1;
            this.aptSymbolColor.Text = "Color";
            this.aptSymbolColor.ToolWindowType = ZendeLia.ToolWindowType.ColorSelector;
            this.aptSymbolColor.Color1Changed += new System.EventHandler(this.aptSymbolColor_Color1Changed);
            // 
            // lblSymbolSize
            // 
            this.lblSymbolSize.AutoSize = true;
            this.lblSymbolSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbolSize.Location = new System.Drawing.Point(13, 122);
            this.lblSymbolSize.Name = "lblSymbolSize";
            this.lblSymbolSize.Size = new System.Drawing.Size(56, 26);
            this.lblSymbolSize.TabIndex = 3;
            this.lblSymbolSize.Text = "Size:";
            this.lblSymbolSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nupdnSymbolSize
            // 
            this.nupdnSymbolSize.Dock = System.Windows.Forms.DockStyle.Left;
            this.nupdnSymbolSize.Location = new System.Drawing.Point(75, 125);
            this.nupdnSymbolSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdnSymbolSize.Name = "nupdnSymbolSize";
            this.nupdnSymbolSize.Size = new System.Drawing.Size(50, 20);
            this.nupdnSymbolSize.TabIndex = 4;
            this.nupdnSymbolSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupdnSymbolSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdnSymbolSize.ValueChanged += new System.EventHandler(this.nupdnSymbolSize_ValueChanged);
            // 
            // chkOutline
            // 
            this.chkOutline.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.chkOutline, 2);
            this.chkOutline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOutline.Location = new System.Drawing.Point(13, 158);
            this.chkOutline.Name = "chkOutline";
            this.chkOutline.Size = new System.Drawing.Size(118, 17);
            this.chkOutline.TabIndex = 5;
            this.chkOutline.Text = "Outline";
            this.chkOutline.UseVisualStyleBackColor = true;
            this.chkOutline.Click += new System.EventHandler(this.chkOutline_Click);
            // 
            // aptOutlineColor
            // 
            this.aptOutlineColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.aptOutlineColor.BorderBottomLeftRounding = 0;
            this.aptOutlineColor.BorderBottomRightRounding = 0;
            this.aptOutlineColor.BorderColor = System.Drawing.Color.Black;
            this.aptOutlineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aptOutlineColor.BorderThickness = 1;
            this.aptOutlineColor.BorderTopLeftRounding = 0;
            this.aptOutlineColor.BorderTopRightRounding = 0;
            this.aptOutlineColor.BorderType = C1.Win.C1Chart.BorderStyleEnum.Solid;
            this.aptOutlineColor.Color1 = System.Drawing.Color.Black;
            this.aptOutlineColor.Color2 = System.Drawing.Color.White;
            this.tableLayoutPanel.SetColumnSpan(this.aptOutlineColor, 2);
            this.aptOutlineColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aptOutlineColor.GradientStyle = C1.Win.C1Chart.GradientStyleEnum.None;
            this.aptOutlineColor.HatchPattern = C1.Win.C1Chart.HatchStyleEnum.None;
            this.aptOutlineColor.LineColor = System.Drawing.Color.Black;
            this.aptOutlineColor.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            this.aptOutlineColor.LineMiterLimit = 0F;
            this.aptOutlineColor.LinePattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            this.aptOutlineColor.LineThickness = 1;
            this.aptOutlineColor.Location = new System.Drawing.Point(13, 181);
            this.aptOutlineColor.MinimumSize = new System.Drawing.Size(110, 20);
            this.aptOutlineColor.Name = "aptOutlineColor";
            this.aptOutlineColor.PatternType = ZendeLia.PatternTypeEnum.Solid;
            this.aptOutlineColor.Position = C1.Win.C1Chart.CompassEnum.North;
            this.aptOutlineColor.Size = new System.Drawing.Size(118, 23);
            this.aptOutlineColor.SymbolColor = System.Drawing.Color.Black;
            this.aptOutlineColor.SymbolOutline = true;
            this.aptOutlineColor.SymbolOutlineColor = System.Drawing.Color.Black;
            this.aptOutlineColor.SymbolOutlineWidth = 1;
            this.aptOutlineColor.SymbolShape = C1.Win.C1Chart.SymbolShapeEnum.None;
            this.aptOutlineColor.SymbolSize = 5;
            this.aptOutlineColor.TabIndex = 6;
            this.aptOutlineColor.Text = "Color";
            this.aptOutlineColor.ToolWindowType = ZendeLia.ToolWindowType.ColorSelector;
            this.aptOutlineColor.Color1Changed += new System.EventHandler(this.aptOutlineColor_Color1Changed);
            // 
            // lblOutlineWidth
            // 
            this.lblOutlineWidth.AutoSize = true;
            this.lblOutlineWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutlineWidth.Location = new System.Drawing.Point(13, 207);
            this.lblOutlineWidth.Name = "lblOutlineWidth";
            this.lblOutlineWidth.Size = new System.Drawing.Size(56, 26);
            this.lblOutlineWidth.TabIndex = 7;
            this.lblOutlineWidth.Text = "Width:";
            this.lblOutlineWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nupdnOutlineWidth
            // 
            this.nupdnOutlineWidth.Dock = System.Windows.Forms.DockStyle.Left;
            this.nupdnOutlineWidth.Location = new System.Drawing.Point(75, 210);
            this.nupdnOutlineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdnOutlineWidth.Name = "nupdnOutlineWidth";
            this.nupdnOutlineWidth.Size = new System.Drawing.Size(50, 20);
            this.nupdnOutlineWidth.TabIndex = 8;
            this.nupdnOutlineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nupdnOutlineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdnOutlineWidth.ValueChanged += new System.EventHandler(this.nupdnOutlineWidth_ValueChanged);
            // 
            // cmbSymbol
            // 
            this.tableLayoutPanel.SetColumnSpan(this.cmbSymbol, 2);
            this.cmbSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Items.AddRange(new object[] {
            C1.Win.C1Chart.SymbolShapeEnum.None,
            C1.Win.C1Chart.SymbolShapeEnum.Box,
            C1.Win.C1Chart.SymbolShapeEnum.Dot,
            C1.Win.C1Chart.SymbolShapeEnum.Tri,
            C1.Win.C1Chart.SymbolShapeEnum.Diamond,
            C1.Win.C1Chart.SymbolShapeEnum.InvertedTri,
            C1.Win.C1Chart.SymbolShapeEnum.Star,
            C1.Win.C1Chart.SymbolShapeEnum.VerticalLine,
            C1.Win.C1Chart.SymbolShapeEnum.HorizontalLine,
            C1.Win.C1Chart.SymbolShapeEnum.Cross,
            C1.Win.C1Chart.SymbolShapeEnum.DiagCross,
            C1.Win.C1Chart.SymbolShapeEnum.OpenCircle,
            C1.Win.C1Chart.SymbolShapeEnum.Square,
            C1.Win.C1Chart.SymbolShapeEnum.OpenTri,
            C1.Win.C1Chart.SymbolShapeEnum.OpenDiamond,
            C1.Win.C1Chart.SymbolShapeEnum.OpenInvTri});
            this.cmbSymbol.Location = new System.Drawing.Point(13, 98);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(118, 21);
            this.cmbSymbol.TabIndex = 9;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            // 
            // frmSymbolSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(144, 243);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSymbolSelector";
            this.Text = "Symbol";
            this.Load += new System.EventHandler(this.frmSymbolSelector_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnSymbolSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnOutlineWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ZendeLiaPatternTextbox aptSymbolColor;
        private System.Windows.Forms.Label lblSymbolSize;
        private System.Windows.Forms.NumericUpDown nupdnSymbolSize;
        private System.Windows.Forms.CheckBox chkOutline;
        private ZendeLiaPatternTextbox aptOutlineColor;
        private System.Windows.Forms.Label lblOutlineWidth;
        private System.Windows.Forms.NumericUpDown nupdnOutlineWidth;
        private ZendeLiaSymbolComboBox cmbSymbol;
    }
}
