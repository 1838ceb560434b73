namespace ZendeLia
{
    partial class frmBioNutrient
    {
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblParameter;
        private System.Windows.Forms.Label lblMarketValue;
        private ZendeLiaTextBox atbParameter;
        private System.Windows.Forms.Label label1;
        private ZendeLiaTextBox atbFacility;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.NumericUpDown nupdnValue;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.movablePanel1 = new MovablePanel();
            this.movableTableLayout1 = new MovableTableLayout();
            this.lblParameter = new System.Windows.Forms.Label();
            this.lblMarketValue = new System.Windows.Forms.Label();
            this.atbParameter = new ZendeLiaTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.atbFacility = new ZendeLiaTextBox();
            this.nupdnValue = new System.Windows.Forms.NumericUpDown();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Ready.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(325, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(325, 98);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 5;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblParameter, 1, 2);
            this.movableTableLayout1.Controls.Add(this.lblMarketValue, 1, 3);
            this.movableTableLayout1.Controls.Add(this.atbParameter, 2, 2);
            this.movableTableLayout1.Controls.Add(this.label1, 1, 1);
            this.movableTableLayout1.Controls.Add(this.atbFacility, 2, 1);
            this.movableTableLayout1.Controls.Add(this.nupdnValue, 2, 3);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 6;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(325, 98);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParameter.Location = new System.Drawing.Point(13, 36);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(73, 26);
            this.lblParameter.TabIndex = 2;
            this.lblParameter.Text = "Parameter:";
            this.lblParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMarketValue
            // 
            this.lblMarketValue.AutoSize = true;
            this.lblMarketValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarketValue.Location = new System.Drawing.Point(13, 62);
            this.lblMarketValue.Name = "lblMarketValue";
            this.lblMarketValue.Size = new System.Drawing.Size(73, 26);
            this.lblMarketValue.TabIndex = 4;
            this.lblMarketValue.Text = "Market Value:";
            this.lblMarketValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbParameter
            // 
            this.atbParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbParameter.Location = new System.Drawing.Point(92, 39);
            this.atbParameter.Margin = new System.Windows.Forms.Padding(3, 3, 23, 3);
            this.atbParameter.Name = "atbParameter";
            this.atbParameter.Size = new System.Drawing.Size(200, 20);
            this.atbParameter.TabIndex = 3;
            this.atbParameter.OnButtonClick += new System.EventHandler(this.atbParameter_OnButtonClick);
            this.atbParameter.Validated += new System.EventHandler(this.atbParameter_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Facility:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbFacility
            // 
            this.atbFacility.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFacility.Location = new System.Drawing.Point(92, 13);
            this.atbFacility.Margin = new System.Windows.Forms.Padding(3, 3, 23, 3);
            this.atbFacility.Name = "atbFacility";
            this.atbFacility.Size = new System.Drawing.Size(200, 20);
            this.atbFacility.TabIndex = 1;
            this.atbFacility.OnButtonClick += new System.EventHandler(this.atbFacility_OnButtonClick);
            this.atbFacility.Validated += new System.EventHandler(this.atbFacility_Validated);
            // 
            // nupdnValue
            // 
            this.nupdnValue.DecimalPlaces = 2;
            this.nupdnValue.Location = new System.Drawing.Point(92, 65);
            this.nupdnValue.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nupdnValue.Name = "nupdnValue";
            this.nupdnValue.Size = new System.Drawing.Size(80, 20);
            this.nupdnValue.TabIndex = 5;
            this.nupdnValue.ThousandsSeparator = true;
            this.nupdnValue.ValueChanged += new System.EventHandler(this.nupdnValue_ValueChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmBioNutrient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 128);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(341, 166);
            this.Name = "frmBioNutrient";
            this.Text = "Nutrient";
            this.Load += new System.EventHandler(this.frmBioNutrient_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
