namespace ZendeLia
{
    partial class frmPatternSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.RadioButton rdoSimple;
        private System.Windows.Forms.RadioButton rdoGradient;
        private System.Windows.Forms.RadioButton rdoPattern;
        private System.Windows.Forms.Button btnSwap;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ZendeLiaPatternTextbox aptColor1;
        private ZendeLiaPatternTextbox aptColor2;
        private C1.Win.C1Tile.C1TileControl tileControl;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            C1.Win.C1Tile.PanelElement panelElement1 = new C1.Win.C1Tile.PanelElement();
            C1.Win.C1Tile.ImageElement imageElement1 = new C1.Win.C1Tile.ImageElement();
            C1.Win.C1Tile.TextElement textElement1 = new C1.Win.C1Tile.TextElement();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rdoSimple = new System.Windows.Forms.RadioButton();
            this.rdoGradient = new System.Windows.Forms.RadioButton();
            this.rdoPattern = new System.Windows.Forms.RadioButton();
            this.btnSwap = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tileControl = new C1.Win.C1Tile.C1TileControl();
            this.aptColor1 = new ZendeLia.ZendeLiaPatternTextbox();
            this.aptColor2 = new ZendeLia.ZendeLiaPatternTextbox();
            this.tableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.rdoSimple, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.rdoGradient, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.rdoPattern, 2, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(374, 28);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // rdoSimple
            // 
            this.rdoSimple.AutoSize = true;
            this.rdoSimple.Dock = System.Windows.Forms.DockStyle.Right;
            this.rdoSimple.Location = new System.Drawing.Point(75, 3);
            this.rdoSimple.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.rdoSimple.Name = "rdoSimple";
            this.rdoSimple.Size = new System.Drawing.Size(56, 22);
            this.rdoSimple.TabIndex = 0;
            this.rdoSimple.TabStop = true;
            this.rdoSimple.Text = "Simple";
            this.rdoSimple.UseVisualStyleBackColor = true;
            this.rdoSimple.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoGradient
            // 
            this.rdoGradient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoGradient.AutoSize = true;
            this.rdoGradient.Location = new System.Drawing.Point(154, 3);
            this.rdoGradient.Name = "rdoGradient";
            this.rdoGradient.Size = new System.Drawing.Size(65, 22);
            this.rdoGradient.TabIndex = 1;
            this.rdoGradient.TabStop = true;
            this.rdoGradient.Text = "Gradient";
            this.rdoGradient.UseVisualStyleBackColor = true;
            this.rdoGradient.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoPattern
            // 
            this.rdoPattern.AutoSize = true;
            this.rdoPattern.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoPattern.Location = new System.Drawing.Point(242, 3);
            this.rdoPattern.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.rdoPattern.Name = "rdoPattern";
            this.rdoPattern.Size = new System.Drawing.Size(59, 22);
            this.rdoPattern.TabIndex = 2;
            this.rdoPattern.TabStop = true;
            this.rdoPattern.Text = "Pattern";
            this.rdoPattern.UseVisualStyleBackColor = true;
            this.rdoPattern.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // btnSwap
            // 
            this.btnSwap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSwap.Location = new System.Drawing.Point(162, 3);
            this.btnSwap.Name = "btnSwap";
            this.btnSwap.Size = new System.Drawing.Size(50, 20);
            this.btnSwap.TabIndex = 5;
            this.btnSwap.Text = "Swap";
            this.btnSwap.UseVisualStyleBackColor = true;
            this.btnSwap.Click += new System.EventHandler(this.btnSwap_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnSwap, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.aptColor1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.aptColor2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tileControl, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 28);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(374, 203);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tileControl
            // 
            this.tileControl.CellHeight = 64;
            this.tileControl.CellWidth = 64;
            this.tableLayoutPanel1.SetColumnSpan(this.tileControl, 3);
            panelElement1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            panelElement1.Children.Add(imageElement1);
            panelElement1.Children.Add(textElement1);
            panelElement1.Margin = new System.Windows.Forms.Padding(10, 6, 10, 6);
            this.tileControl.DefaultTemplate.Elements.Add(panelElement1);
            this.tileControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl.GroupPadding = new System.Windows.Forms.Padding(0);
            this.tileControl.GroupTextSize = 12F;
            this.tileControl.GroupTextX = 0;
            this.tileControl.GroupTextY = 0;
            this.tileControl.HotBorderColor = System.Drawing.Color.Transparent;
            this.tileControl.Location = new System.Drawing.Point(3, 29);
            this.tileControl.MaximumRowsOrColumns = 2;
            this.tileControl.Name = "tileControl";
            this.tileControl.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl.Size = new System.Drawing.Size(368, 171);
            this.tileControl.SurfacePadding = new System.Windows.Forms.Padding(3);
            this.tileControl.TabIndex = 8;
            this.tileControl.TextSize = 12F;
            this.tileControl.TextX = 0;
            this.tileControl.TextY = 0;
            this.tileControl.TileBackColor = System.Drawing.Color.White;
            this.tileControl.TileBorderColor = System.Drawing.Color.Black;
            this.tileControl.TileClicked += new System.EventHandler<C1.Win.C1Tile.TileEventArgs>(this.tileControl_TileClicked);
            // 
            // aptColor1
            // 
            this.aptColor1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.aptColor1.BorderBottomLeftRounding = 0;
            this.aptColor1.BorderBottomRightRounding = 0;
            this.aptColor1.BorderColor = System.Drawing.Color.Black;
            this.aptColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aptColor1.BorderThickness = 1;
            this.aptColor1.BorderTopLeftRounding = 0;
            this.aptColor1.BorderTopRightRounding = 0;
            this.aptColor1.BorderType = C1.Win.C1Chart.BorderStyleEnum.Custom;
            this.aptColor1.Color1 = System.Drawing.Color.Empty;
            this.aptColor1.Color2 = System.Drawing.Color.Empty;
            this.aptColor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aptColor1.GradientStyle = C1.Win.C1Chart.GradientStyleEnum.None;
            this.aptColor1.HatchPattern = C1.Win.C1Chart.HatchStyleEnum.None;
            this.aptColor1.LineColor = System.Drawing.Color.Black;
            this.aptColor1.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            this.aptColor1.LineMiterLimit = 0F;
            this.aptColor1.LinePattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            this.aptColor1.LineThickness = 1;
            this.aptColor1.Location = new System.Drawing.Point(3, 3);
            this.aptColor1.MinimumSize = new System.Drawing.Size(110, 20);
            this.aptColor1.Name = "aptColor1";
            this.aptColor1.PatternType = ZendeLia.PatternTypeEnum.Solid;
            this.aptColor1.Position = C1.Win.C1Chart.CompassEnum.Center;
            this.aptColor1.Size = new System.Drawing.Size(153, 20);
            this.aptColor1.TabIndex = 6;
            this.aptColor1.Text = "Text";
            this.aptColor1.ToolWindowType = ZendeLia.ToolWindowType.ColorSelector;
            this.aptColor1.Color1Changed += new System.EventHandler(this.aptColor1_Color1Changed);
            // 
            // aptColor2
            // 
            this.aptColor2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.aptColor2.BorderBottomLeftRounding = 0;
            this.aptColor2.BorderBottomRightRounding = 0;
            this.aptColor2.BorderColor = System.Drawing.Color.Black;
            this.aptColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aptColor2.BorderThickness = 1;
            this.aptColor2.BorderTopLeftRounding = 0;
            this.aptColor2.BorderTopRightRounding = 0;
            this.aptColor2.BorderType = C1.Win.C1Chart.BorderStyleEnum.Custom;
            this.aptColor2.Color1 = System.Drawing.Color.Empty;
            this.aptColor2.Color2 = System.Drawing.Color.Empty;
            this.aptColor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aptColor2.GradientStyle = C1.Win.C1Chart.GradientStyleEnum.None;
            this.aptColor2.HatchPattern = C1.Win.C1Chart.HatchStyleEnum.None;
            this.aptColor2.LineColor = System.Drawing.Color.Black;
            this.aptColor2.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            this.aptColor2.LineMiterLimit = 0F;
            this.aptColor2.LinePattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            this.aptColor2.LineThickness = 1;
            this.aptColor2.Location = new System.Drawing.Point(218, 3);
            this.aptColor2.MinimumSize = new System.Drawing.Size(110, 20);
            this.aptColor2.Name = "aptColor2";
            this.aptColor2.PatternType = ZendeLia.PatternTypeEnum.Solid;
            this.aptColor2.Position = C1.Win.C1Chart.CompassEnum.Center;
            this.aptColor2.Size = new System.Drawing.Size(153, 20);
            this.aptColor2.TabIndex = 7;
            this.aptColor2.Text = "Text";
            this.aptColor2.ToolWindowType = ZendeLia.ToolWindowType.ColorSelector;
            this.aptColor2.Color1Changed += new System.EventHandler(this.aptColor2_Color1Changed);
            // 
            // frmPatternSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 231);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(390, 270);
            this.MinimumSize = new System.Drawing.Size(390, 270);
            this.Name = "frmPatternSelector";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Pattern";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPatternSelector_FormClosing);
            this.Load += new System.EventHandler(this.frmPatternSelector_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
