namespace CyvaRix
{
    using ZendeLia;

	partial class frmColumn6
	{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbParName;
        private System.Windows.Forms.Label lblParName;
        private ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Label lblCode;
        private ZendeLiaTextBoxMultiLineLimit txtEHeader;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.CheckBox chkbxDisplayColumn;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblSampleType;
        private System.Windows.Forms.ComboBox cmbSampleType;
        private System.Windows.Forms.ComboBox cmbESampleType;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.ComboBox cmbEFrequency;
        private System.Windows.Forms.Label lblMDL;
        private System.Windows.Forms.TextBox txtMDL;
        private System.Windows.Forms.TextBox txtFrequency;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;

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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbParName = new ZendeLiaTextBox();
            this.lblParName = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtEHeader = new ZendeLiaTextBoxMultiLineLimit();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.chkbxDisplayColumn = new System.Windows.Forms.CheckBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblSampleType = new System.Windows.Forms.Label();
            this.cmbSampleType = new System.Windows.Forms.ComboBox();
            this.cmbESampleType = new System.Windows.Forms.ComboBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.cmbEFrequency = new System.Windows.Forms.ComboBox();
            this.lblMDL = new System.Windows.Forms.Label();
            this.txtMDL = new System.Windows.Forms.TextBox();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point( 12, 9 );
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbParName
            // 
            this.atbParName.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbParName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbParName.Location = new System.Drawing.Point(25, 86);
            this.atbParName.Name = "atbParName";
            this.atbParName.ReadOnly = true;
            this.atbParName.Size = new System.Drawing.Size(210, 20);
            this.atbParName.TabIndex = 2;
            this.atbParName.OnButtonClick += new System.EventHandler(this.atbParName_OnButtonClick);
            // 
            // lblParName
            // 
            this.lblParName.AutoSize = true;
            this.lblParName.Location = new System.Drawing.Point( 17, 70 );
            this.lblParName.Name = "lblParName";
            this.lblParName.Size = new System.Drawing.Size(58, 13);
            this.lblParName.TabIndex = 2;
            this.lblParName.Text = "Parameter:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(178, 135);
            this.txtHeader.MaxLines = 3;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(55, 52);
            this.txtHeader.TabIndex = 4;
            this.txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Location = new System.Drawing.Point(175, 119);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(45, 13);
            this.lblHeader1.TabIndex = 4;
            this.lblHeader1.Text = "Header:";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(17, 119);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 13);
            this.lblCode.TabIndex = 3;
            this.lblCode.Text = "Code:";
            // 
            // txtEHeader
            // 
            this.txtEHeader.AcceptsReturn = true;
            this.txtEHeader.Location = new System.Drawing.Point(178, 135);
            this.txtEHeader.MaxLines = 2;
            this.txtEHeader.Multiline = true;
            this.txtEHeader.Name = "txtEHeader";
            this.txtEHeader.Size = new System.Drawing.Size(105, 34);
            this.txtEHeader.TabIndex = 4;
            this.txtEHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(25, 135);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(85, 20);
            this.txtCode.TabIndex = 3;
            // 
            // chkbxDisplayColumn
            // 
            this.chkbxDisplayColumn.AutoSize = true;
            this.chkbxDisplayColumn.Location = new System.Drawing.Point(20, 40);
            this.chkbxDisplayColumn.Name = "chkbxDisplayColumn";
            this.chkbxDisplayColumn.Size = new System.Drawing.Size(98, 17);
            this.chkbxDisplayColumn.TabIndex = 1;
            this.chkbxDisplayColumn.Text = "Display Column";
            this.chkbxDisplayColumn.UseVisualStyleBackColor = true;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(17, 168);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 5;
            this.lblUnits.Text = "Units:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(25, 184);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(85, 20);
            this.txtUnits.TabIndex = 5;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(17, 217);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 6;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblSampleType
            // 
            this.lblSampleType.AutoSize = true;
            this.lblSampleType.Location = new System.Drawing.Point(17, 266);
            this.lblSampleType.Name = "lblSampleType";
            this.lblSampleType.Size = new System.Drawing.Size(69, 13);
            this.lblSampleType.TabIndex = 7;
            this.lblSampleType.Text = "SampleType:";
            // 
            // cmbSampleType
            // 
            this.cmbSampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleType.FormattingEnabled = true;
            this.cmbSampleType.Location = new System.Drawing.Point(25, 282);
            this.cmbSampleType.Name = "cmbSampleType";
            this.cmbSampleType.Size = new System.Drawing.Size(114, 21);
            this.cmbSampleType.TabIndex = 7;
            // 
            // cmbESampleType
            // 
            this.cmbESampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbESampleType.FormattingEnabled = true;
            this.cmbESampleType.Location = new System.Drawing.Point(25, 282);
            this.cmbESampleType.Name = "cmbESampleType";
            this.cmbESampleType.Size = new System.Drawing.Size(210, 21);
            this.cmbESampleType.TabIndex = 7;
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(17, 316);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 8;
            this.lblFrequency.Text = "Frequency:";
            // 
            // cmbEFrequency
            // 
            this.cmbEFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEFrequency.FormattingEnabled = true;
            this.cmbEFrequency.Location = new System.Drawing.Point(25, 332);
            this.cmbEFrequency.Name = "cmbEFrequency";
            this.cmbEFrequency.Size = new System.Drawing.Size(210, 21);
            this.cmbEFrequency.TabIndex = 8;
            // 
            // lblMDL
            // 
            this.lblMDL.AutoSize = true;
            this.lblMDL.Location = new System.Drawing.Point(17, 366);
            this.lblMDL.Name = "lblMDL";
            this.lblMDL.Size = new System.Drawing.Size(33, 13);
            this.lblMDL.TabIndex = 9;
            this.lblMDL.Text = "MDL:";
            // 
            // txtMDL
            // 
            this.txtMDL.Location = new System.Drawing.Point(25, 382);
            this.txtMDL.Name = "txtMDL";
            this.txtMDL.Size = new System.Drawing.Size(85, 20);
            this.txtMDL.TabIndex = 9;
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(25, 332);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(114, 20);
            this.txtFrequency.TabIndex = 10;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(25, 233);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 14;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmColumn6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtFrequency);
            this.Controls.Add(this.lblMDL);
            this.Controls.Add(this.txtMDL);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.cmbEFrequency);
            this.Controls.Add(this.cmbSampleType);
            this.Controls.Add(this.lblSampleType);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.chkbxDisplayColumn);
            this.Controls.Add(this.txtEHeader);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.lblParName);
            this.Controls.Add(this.atbParName);
            this.Controls.Add(this.lblColumn);
            this.Controls.Add(this.cmbESampleType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumn6";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumn6";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion
	}
}
