namespace CyvaRix
{
	partial class frmParameters
	{
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbParName;
        private System.Windows.Forms.Label lblParName;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Label lblContamName;
        private System.Windows.Forms.ComboBox cmbContamName;
        private System.Windows.Forms.Label lblContamID;
        private System.Windows.Forms.TextBox txtContamID;
        private System.Windows.Forms.TextBox txtTransID;
        private System.Windows.Forms.Label lblTransID;
        private System.Windows.Forms.TextBox txtMCL;
        private System.Windows.Forms.Label lblMCL;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.RadioButton rdoEntryPoint;
        private System.Windows.Forms.RadioButton rdoDistribution;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxIsDistrib;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
		
		private void InitializeComponent()
		{
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbParName = new ZendeLia.ZendeLiaTextBox();
            this.lblParName = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblContamName = new System.Windows.Forms.Label();
            this.cmbContamName = new System.Windows.Forms.ComboBox();
            this.lblContamID = new System.Windows.Forms.Label();
            this.txtContamID = new System.Windows.Forms.TextBox();
            this.txtTransID = new System.Windows.Forms.TextBox();
            this.lblTransID = new System.Windows.Forms.Label();
            this.txtMCL = new System.Windows.Forms.TextBox();
            this.lblMCL = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.rdoEntryPoint = new System.Windows.Forms.RadioButton();
            this.rdoDistribution = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxIsDistrib = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBoxIsDistrib.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(171, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Sampling Parameter / Contaminant";
            // 
            // atbParName
            // 
            this.atbParName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbParName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbParName.Location = new System.Drawing.Point(20, 91);
            this.atbParName.Name = "atbParName";
            this.atbParName.ReadOnly = true;
            this.atbParName.Size = new System.Drawing.Size(266, 20);
            this.atbParName.TabIndex = 1;
            this.atbParName.OnButtonClick += new System.EventHandler(this.atbParName_OnButtonClick);
            // 
            // lblParName
            // 
            this.lblParName.AutoSize = true;
            this.lblParName.Location = new System.Drawing.Point(12, 75);
            this.lblParName.Name = "lblParName";
            this.lblParName.Size = new System.Drawing.Size(58, 13);
            this.lblParName.TabIndex = 1;
            this.lblParName.Text = "Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(136, 136);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // 
            // lblContamName
            // 
            this.lblContamName.AutoSize = true;
            this.lblContamName.Location = new System.Drawing.Point(6, 21);
            this.lblContamName.Name = "lblContamName";
            this.lblContamName.Size = new System.Drawing.Size(38, 13);
            this.lblContamName.TabIndex = 7;
            this.lblContamName.Text = "Name:";
            // 
            // cmbContamName
            // 
            this.cmbContamName.FormattingEnabled = true;
            this.cmbContamName.Location = new System.Drawing.Point(14, 37);
            this.cmbContamName.Name = "cmbContamName";
            this.cmbContamName.Size = new System.Drawing.Size(266, 21);
            this.cmbContamName.TabIndex = 8;
            // 
            // lblContamID
            // 
            this.lblContamID.AutoSize = true;
            this.lblContamID.Location = new System.Drawing.Point(11, 71);
            this.lblContamID.Name = "lblContamID";
            this.lblContamID.Size = new System.Drawing.Size(83, 13);
            this.lblContamID.TabIndex = 9;
            this.lblContamID.Text = "Contaminant ID:";
            // 
            // txtContamID
            // 
            this.txtContamID.Location = new System.Drawing.Point(14, 87);
            this.txtContamID.Name = "txtContamID";
            this.txtContamID.Size = new System.Drawing.Size(100, 20);
            this.txtContamID.TabIndex = 10;
            // 
            // txtTransID
            // 
            this.txtTransID.Location = new System.Drawing.Point(136, 87);
            this.txtTransID.Name = "txtTransID";
            this.txtTransID.Size = new System.Drawing.Size(100, 20);
            this.txtTransID.TabIndex = 12;
            // 
            // lblTransID
            // 
            this.lblTransID.AutoSize = true;
            this.lblTransID.Location = new System.Drawing.Point(133, 71);
            this.lblTransID.Name = "lblTransID";
            this.lblTransID.Size = new System.Drawing.Size(51, 13);
            this.lblTransID.TabIndex = 11;
            this.lblTransID.Text = "Trans ID:";
            // 
            // txtMCL
            // 
            this.txtMCL.Location = new System.Drawing.Point(14, 136);
            this.txtMCL.Name = "txtMCL";
            this.txtMCL.Size = new System.Drawing.Size(80, 20);
            this.txtMCL.TabIndex = 14;
            // 
            // lblMCL
            // 
            this.lblMCL.AutoSize = true;
            this.lblMCL.Location = new System.Drawing.Point(11, 120);
            this.lblMCL.Name = "lblMCL";
            this.lblMCL.Size = new System.Drawing.Size(32, 13);
            this.lblMCL.TabIndex = 13;
            this.lblMCL.Text = "MCL:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(133, 120);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 16;
            this.lblDecimal.Text = "Decimal:";
            // 
            // rdoEntryPoint
            // 
            this.rdoEntryPoint.AutoSize = true;
            this.rdoEntryPoint.Location = new System.Drawing.Point(6, 24);
            this.rdoEntryPoint.Name = "rdoEntryPoint";
            this.rdoEntryPoint.Size = new System.Drawing.Size(76, 17);
            this.rdoEntryPoint.TabIndex = 17;
            this.rdoEntryPoint.TabStop = true;
            this.rdoEntryPoint.Text = "Entry Point";
            this.rdoEntryPoint.UseVisualStyleBackColor = true;
            // 
            // rdoDistribution
            // 
            this.rdoDistribution.AutoSize = true;
            this.rdoDistribution.Location = new System.Drawing.Point(6, 47);
            this.rdoDistribution.Name = "rdoDistribution";
            this.rdoDistribution.Size = new System.Drawing.Size(117, 17);
            this.rdoDistribution.TabIndex = 18;
            this.rdoDistribution.TabStop = true;
            this.rdoDistribution.Text = "Regular Distribution";
            this.rdoDistribution.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblContamName);
            this.groupBox1.Controls.Add(this.cmbContamName);
            this.groupBox1.Controls.Add(this.nupdnDecimal);
            this.groupBox1.Controls.Add(this.lblContamID);
            this.groupBox1.Controls.Add(this.txtContamID);
            this.groupBox1.Controls.Add(this.lblDecimal);
            this.groupBox1.Controls.Add(this.lblTransID);
            this.groupBox1.Controls.Add(this.txtMCL);
            this.groupBox1.Controls.Add(this.txtTransID);
            this.groupBox1.Controls.Add(this.lblMCL);
            this.groupBox1.Location = new System.Drawing.Point(15, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 169);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contaminant";
            // 
            // groupBoxIsDistrib
            // 
            this.groupBoxIsDistrib.Controls.Add(this.rdoEntryPoint);
            this.groupBoxIsDistrib.Controls.Add(this.rdoDistribution);
            this.groupBoxIsDistrib.Location = new System.Drawing.Point(15, 313);
            this.groupBoxIsDistrib.Name = "groupBoxIsDistrib";
            this.groupBoxIsDistrib.Size = new System.Drawing.Size(137, 81);
            this.groupBoxIsDistrib.TabIndex = 20;
            this.groupBoxIsDistrib.TabStop = false;
            this.groupBoxIsDistrib.Text = "Entry / Distribution";
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxIsDistrib);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblParName);
            this.Controls.Add(this.atbParName);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmParameters";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmParameters";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxIsDistrib.ResumeLayout(false);
            this.groupBoxIsDistrib.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
