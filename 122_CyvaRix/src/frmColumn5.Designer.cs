using ZendeLia;

namespace CyvaRix
{
	public partial class frmColumn5
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblColumn;

		private ZendeLiaTextBox atbParName;

		private System.Windows.Forms.Label lblParName;

		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;

		private System.Windows.Forms.Label lblHeader1;

		private System.Windows.Forms.Label lblCode;

		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtEHeader;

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

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblColumn = new System.Windows.Forms.Label();
			atbParName = new ZendeLia.ZendeLiaTextBox();
			lblParName = new System.Windows.Forms.Label();
			txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			lblHeader1 = new System.Windows.Forms.Label();
			lblCode = new System.Windows.Forms.Label();
			txtEHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			txtCode = new System.Windows.Forms.TextBox();
			chkbxDisplayColumn = new System.Windows.Forms.CheckBox();
			lblUnits = new System.Windows.Forms.Label();
			txtUnits = new System.Windows.Forms.TextBox();
			lblDecimal = new System.Windows.Forms.Label();
			lblSampleType = new System.Windows.Forms.Label();
			cmbSampleType = new System.Windows.Forms.ComboBox();
			cmbESampleType = new System.Windows.Forms.ComboBox();
			lblFrequency = new System.Windows.Forms.Label();
			cmbEFrequency = new System.Windows.Forms.ComboBox();
			lblMDL = new System.Windows.Forms.Label();
			txtMDL = new System.Windows.Forms.TextBox();
			txtFrequency = new System.Windows.Forms.TextBox();
			nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			btnReset = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)nupdnDecimal).BeginInit();
			SuspendLayout();
			lblColumn.AutoSize = true;
			lblColumn.Location = new System.Drawing.Point(12, 9);
			lblColumn.Name = "lblColumn";
			lblColumn.Size = new System.Drawing.Size(55, 13);
			lblColumn.TabIndex = 0;
			lblColumn.Text = "Parameter";
			atbParName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			atbParName.BackColor = System.Drawing.SystemColors.ButtonFace;
			atbParName.Location = new System.Drawing.Point(25, 86);
			atbParName.Name = "atbParName";
			atbParName.ReadOnly = true;
			atbParName.Size = new System.Drawing.Size(210, 20);
			atbParName.TabIndex = 2;
			atbParName.OnButtonClick += new System.EventHandler(atbParName_OnButtonClick);
			lblParName.AutoSize = true;
			lblParName.Location = new System.Drawing.Point(17, 70);
			lblParName.Name = "lblParName";
			lblParName.Size = new System.Drawing.Size(58, 13);
			lblParName.TabIndex = 2;
			lblParName.Text = "Parameter:";
			txtHeader.AcceptsReturn = true;
			txtHeader.Location = new System.Drawing.Point(178, 135);
			txtHeader.MaxLines = 3;
			txtHeader.Multiline = true;
			txtHeader.Name = "txtHeader";
			txtHeader.Size = new System.Drawing.Size(55, 52);
			txtHeader.TabIndex = 4;
			txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			lblHeader1.AutoSize = true;
			lblHeader1.Location = new System.Drawing.Point(175, 119);
			lblHeader1.Name = "lblHeader1";
			lblHeader1.Size = new System.Drawing.Size(45, 13);
			lblHeader1.TabIndex = 4;
			lblHeader1.Text = "Header:";
			lblCode.AutoSize = true;
			lblCode.Location = new System.Drawing.Point(17, 119);
			lblCode.Name = "lblCode";
			lblCode.Size = new System.Drawing.Size(35, 13);
			lblCode.TabIndex = 3;
			lblCode.Text = "Code:";
			txtEHeader.AcceptsReturn = true;
			txtEHeader.Location = new System.Drawing.Point(178, 135);
			txtEHeader.MaxLines = 2;
			txtEHeader.Multiline = true;
			txtEHeader.Name = "txtEHeader";
			txtEHeader.Size = new System.Drawing.Size(105, 34);
			txtEHeader.TabIndex = 4;
			txtEHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			txtCode.Location = new System.Drawing.Point(25, 135);
			txtCode.Name = "txtCode";
			txtCode.Size = new System.Drawing.Size(85, 20);
			txtCode.TabIndex = 3;
			chkbxDisplayColumn.AutoSize = true;
			chkbxDisplayColumn.Location = new System.Drawing.Point(20, 40);
			chkbxDisplayColumn.Name = "chkbxDisplayColumn";
			chkbxDisplayColumn.Size = new System.Drawing.Size(98, 17);
			chkbxDisplayColumn.TabIndex = 1;
			chkbxDisplayColumn.Text = "Display Column";
			chkbxDisplayColumn.UseVisualStyleBackColor = true;
			lblUnits.AutoSize = true;
			lblUnits.Location = new System.Drawing.Point(17, 168);
			lblUnits.Name = "lblUnits";
			lblUnits.Size = new System.Drawing.Size(34, 13);
			lblUnits.TabIndex = 5;
			lblUnits.Text = "Units:";
			txtUnits.Location = new System.Drawing.Point(25, 184);
			txtUnits.Name = "txtUnits";
			txtUnits.Size = new System.Drawing.Size(85, 20);
			txtUnits.TabIndex = 5;
			lblDecimal.AutoSize = true;
			lblDecimal.Location = new System.Drawing.Point(17, 217);
			lblDecimal.Name = "lblDecimal";
			lblDecimal.Size = new System.Drawing.Size(48, 13);
			lblDecimal.TabIndex = 6;
			lblDecimal.Text = "Decimal:";
			lblSampleType.AutoSize = true;
			lblSampleType.Location = new System.Drawing.Point(17, 266);
			lblSampleType.Name = "lblSampleType";
			lblSampleType.Size = new System.Drawing.Size(69, 13);
			lblSampleType.TabIndex = 7;
			lblSampleType.Text = "SampleType:";
			cmbSampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbSampleType.FormattingEnabled = true;
			cmbSampleType.Location = new System.Drawing.Point(25, 282);
			cmbSampleType.Name = "cmbSampleType";
			cmbSampleType.Size = new System.Drawing.Size(114, 21);
			cmbSampleType.TabIndex = 7;
			cmbESampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbESampleType.FormattingEnabled = true;
			cmbESampleType.Location = new System.Drawing.Point(25, 282);
			cmbESampleType.Name = "cmbESampleType";
			cmbESampleType.Size = new System.Drawing.Size(210, 21);
			cmbESampleType.TabIndex = 7;
			lblFrequency.AutoSize = true;
			lblFrequency.Location = new System.Drawing.Point(17, 316);
			lblFrequency.Name = "lblFrequency";
			lblFrequency.Size = new System.Drawing.Size(60, 13);
			lblFrequency.TabIndex = 8;
			lblFrequency.Text = "Frequency:";
			cmbEFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbEFrequency.FormattingEnabled = true;
			cmbEFrequency.Location = new System.Drawing.Point(25, 332);
			cmbEFrequency.Name = "cmbEFrequency";
			cmbEFrequency.Size = new System.Drawing.Size(210, 21);
			cmbEFrequency.TabIndex = 8;
			lblMDL.AutoSize = true;
			lblMDL.Location = new System.Drawing.Point(17, 366);
			lblMDL.Name = "lblMDL";
			lblMDL.Size = new System.Drawing.Size(33, 13);
			lblMDL.TabIndex = 9;
			lblMDL.Text = "MDL:";
			txtMDL.Location = new System.Drawing.Point(25, 382);
			txtMDL.Name = "txtMDL";
			txtMDL.Size = new System.Drawing.Size(85, 20);
			txtMDL.TabIndex = 9;
			txtFrequency.Location = new System.Drawing.Point(25, 332);
			txtFrequency.Name = "txtFrequency";
			txtFrequency.Size = new System.Drawing.Size(114, 20);
			txtFrequency.TabIndex = 10;
			nupdnDecimal.Location = new System.Drawing.Point(25, 233);
			nupdnDecimal.Maximum = new decimal(new int[4] { 10, 0, 0, 0 });
			nupdnDecimal.Name = "nupdnDecimal";
			nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			nupdnDecimal.TabIndex = 6;
			btnReset.Location = new System.Drawing.Point(305, 37);
			btnReset.Name = "btnReset";
			btnReset.Size = new System.Drawing.Size(55, 23);
			btnReset.TabIndex = 14;
			btnReset.Text = "Reset";
			btnReset.UseVisualStyleBackColor = true;
			btnReset.Click += new System.EventHandler(btnReset_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(372, 535);
			base.ControlBox = false;
			base.Controls.Add(btnReset);
			base.Controls.Add(nupdnDecimal);
			base.Controls.Add(txtFrequency);
			base.Controls.Add(lblMDL);
			base.Controls.Add(txtMDL);
			base.Controls.Add(lblFrequency);
			base.Controls.Add(cmbEFrequency);
			base.Controls.Add(cmbSampleType);
			base.Controls.Add(lblSampleType);
			base.Controls.Add(lblDecimal);
			base.Controls.Add(lblUnits);
			base.Controls.Add(txtUnits);
			base.Controls.Add(chkbxDisplayColumn);
			base.Controls.Add(txtEHeader);
			base.Controls.Add(lblCode);
			base.Controls.Add(txtCode);
			base.Controls.Add(txtHeader);
			base.Controls.Add(lblHeader1);
			base.Controls.Add(lblParName);
			base.Controls.Add(atbParName);
			base.Controls.Add(lblColumn);
			base.Controls.Add(cmbESampleType);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "frmColumn5";
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			Text = "frmColumn5";
			((System.ComponentModel.ISupportInitialize)nupdnDecimal).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
