namespace CyvaRix
{
    partial class frmColumnGeneral1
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
            this.lblColumnGeneral = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnBlank = new System.Windows.Forms.Button();
            this.lblSamplePoint = new System.Windows.Forms.Label();
            this.txtSamplePoint = new System.Windows.Forms.TextBox();
            this.lblParameter = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.lblSampleDesc = new System.Windows.Forms.Label();
            this.txtSampleDesc = new System.Windows.Forms.TextBox();
            this.lblParDesc = new System.Windows.Forms.Label();
            this.txtParDesc = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblSampleType = new System.Windows.Forms.Label();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.cmbFrequency = new System.Windows.Forms.ComboBox();
            this.lblFootnotes = new System.Windows.Forms.Label();
            this.txtFootnotes = new System.Windows.Forms.TextBox();
            this.chkbxShowTotal = new System.Windows.Forms.CheckBox();
            this.txtSampleType = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.cmbSampleType = new System.Windows.Forms.ComboBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumnGeneral
            // 
            this.lblColumnGeneral.AutoSize = true;
            this.lblColumnGeneral.Location = new System.Drawing.Point(12, 9);
            this.lblColumnGeneral.Name = "lblColumnGeneral";
            this.lblColumnGeneral.Size = new System.Drawing.Size(91, 13);
            this.lblColumnGeneral.TabIndex = 0;
            this.lblColumnGeneral.Text = "Column 1 General";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 76);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 60);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnBlank
            // 
            this.btnBlank.Location = new System.Drawing.Point(305, 9);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(55, 23);
            this.btnBlank.TabIndex = 13;
            this.btnBlank.TabStop = false;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // lblSamplePoint
            // 
            this.lblSamplePoint.AutoSize = true;
            this.lblSamplePoint.Location = new System.Drawing.Point(12, 114);
            this.lblSamplePoint.Name = "lblSamplePoint";
            this.lblSamplePoint.Size = new System.Drawing.Size(72, 13);
            this.lblSamplePoint.TabIndex = 2;
            this.lblSamplePoint.Text = "Sample Point:";
            // 
            // txtSamplePoint
            // 
            this.txtSamplePoint.Location = new System.Drawing.Point(20, 130);
            this.txtSamplePoint.Name = "txtSamplePoint";
            this.txtSamplePoint.Size = new System.Drawing.Size(160, 20);
            this.txtSamplePoint.TabIndex = 2;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(192, 114);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(58, 13);
            this.lblParameter.TabIndex = 4;
            this.lblParameter.Text = "Parameter:";
            // 
            // txtParameter
            // 
            this.txtParameter.Location = new System.Drawing.Point(200, 130);
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.Size = new System.Drawing.Size(160, 20);
            this.txtParameter.TabIndex = 4;
            // 
            // lblSampleDesc
            // 
            this.lblSampleDesc.AutoSize = true;
            this.lblSampleDesc.Location = new System.Drawing.Point(12, 158);
            this.lblSampleDesc.Name = "lblSampleDesc";
            this.lblSampleDesc.Size = new System.Drawing.Size(63, 13);
            this.lblSampleDesc.TabIndex = 3;
            this.lblSampleDesc.Text = "Description:";
            // 
            // txtSampleDesc
            // 
            this.txtSampleDesc.Location = new System.Drawing.Point(20, 174);
            this.txtSampleDesc.Name = "txtSampleDesc";
            this.txtSampleDesc.Size = new System.Drawing.Size(160, 20);
            this.txtSampleDesc.TabIndex = 3;
            // 
            // lblParDesc
            // 
            this.lblParDesc.AutoSize = true;
            this.lblParDesc.Location = new System.Drawing.Point(192, 158);
            this.lblParDesc.Name = "lblParDesc";
            this.lblParDesc.Size = new System.Drawing.Size(63, 13);
            this.lblParDesc.TabIndex = 5;
            this.lblParDesc.Text = "Description:";
            // 
            // txtParDesc
            // 
            this.txtParDesc.Location = new System.Drawing.Point(200, 174);
            this.txtParDesc.Name = "txtParDesc";
            this.txtParDesc.Size = new System.Drawing.Size(160, 20);
            this.txtParDesc.TabIndex = 5;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 212);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 6;
            this.lblUnits.Text = "Units:";
            // 
            // cmbUnits
            // 
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Location = new System.Drawing.Point(20, 228);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(160, 21);
            this.cmbUnits.TabIndex = 6;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(192, 212);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 7;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblSampleType
            // 
            this.lblSampleType.AutoSize = true;
            this.lblSampleType.Location = new System.Drawing.Point(12, 257);
            this.lblSampleType.Name = "lblSampleType";
            this.lblSampleType.Size = new System.Drawing.Size(72, 13);
            this.lblSampleType.TabIndex = 8;
            this.lblSampleType.Text = "Sample Type:";
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(12, 321);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 10;
            this.lblFrequency.Text = "Frequency:";
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.FormattingEnabled = true;
            this.cmbFrequency.Location = new System.Drawing.Point(20, 337);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Size = new System.Drawing.Size(160, 21);
            this.cmbFrequency.TabIndex = 10;
            // 
            // lblFootnotes
            // 
            this.lblFootnotes.AutoSize = true;
            this.lblFootnotes.Location = new System.Drawing.Point(12, 366);
            this.lblFootnotes.Name = "lblFootnotes";
            this.lblFootnotes.Size = new System.Drawing.Size(57, 13);
            this.lblFootnotes.TabIndex = 11;
            this.lblFootnotes.Text = "Footnotes:";
            // 
            // txtFootnotes
            // 
            this.txtFootnotes.Location = new System.Drawing.Point(20, 382);
            this.txtFootnotes.Name = "txtFootnotes";
            this.txtFootnotes.Size = new System.Drawing.Size(160, 20);
            this.txtFootnotes.TabIndex = 11;
            // 
            // chkbxShowTotal
            // 
            this.chkbxShowTotal.AutoSize = true;
            this.chkbxShowTotal.Location = new System.Drawing.Point(15, 413);
            this.chkbxShowTotal.Name = "chkbxShowTotal";
            this.chkbxShowTotal.Size = new System.Drawing.Size(80, 17);
            this.chkbxShowTotal.TabIndex = 12;
            this.chkbxShowTotal.Text = "Show Total";
            this.chkbxShowTotal.UseVisualStyleBackColor = true;
            // 
            // txtSampleType
            // 
            this.txtSampleType.Location = new System.Drawing.Point(20, 273);
            this.txtSampleType.MaxLines = 2;
            this.txtSampleType.Multiline = true;
            this.txtSampleType.Name = "txtSampleType";
            this.txtSampleType.Size = new System.Drawing.Size(160, 40);
            this.txtSampleType.TabIndex = 8;
            // 
            // cmbSampleType
            // 
            this.cmbSampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleType.DropDownWidth = 200;
            this.cmbSampleType.FormattingEnabled = true;
            this.cmbSampleType.Location = new System.Drawing.Point(181, 273);
            this.cmbSampleType.Name = "cmbSampleType";
            this.cmbSampleType.Size = new System.Drawing.Size(17, 21);
            this.cmbSampleType.TabIndex = 9;
            this.cmbSampleType.SelectedIndexChanged += new System.EventHandler(this.cmbSampleType_SelectedIndexChanged);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(200, 229);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 7;
            // 
            // frmColumnGeneral1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.cmbSampleType);
            this.Controls.Add(this.txtSampleType);
            this.Controls.Add(this.chkbxShowTotal);
            this.Controls.Add(this.txtFootnotes);
            this.Controls.Add(this.lblFootnotes);
            this.Controls.Add(this.cmbFrequency);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.lblSampleType);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.cmbUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtParDesc);
            this.Controls.Add(this.lblParDesc);
            this.Controls.Add(this.txtSampleDesc);
            this.Controls.Add(this.lblSampleDesc);
            this.Controls.Add(this.txtParameter);
            this.Controls.Add(this.lblParameter);
            this.Controls.Add(this.txtSamplePoint);
            this.Controls.Add(this.lblSamplePoint);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumnGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblColumnGeneral;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnBlank;
        private System.Windows.Forms.Label lblSamplePoint;
        private System.Windows.Forms.TextBox txtSamplePoint;
        private System.Windows.Forms.Label lblParameter;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.Label lblSampleDesc;
        private System.Windows.Forms.TextBox txtSampleDesc;
        private System.Windows.Forms.Label lblParDesc;
        private System.Windows.Forms.TextBox txtParDesc;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.ComboBox cmbUnits;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblSampleType;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.ComboBox cmbFrequency;
        private System.Windows.Forms.Label lblFootnotes;
        private System.Windows.Forms.TextBox txtFootnotes;
        private System.Windows.Forms.CheckBox chkbxShowTotal;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtSampleType;
        private System.Windows.Forms.ComboBox cmbSampleType;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
    }
}
