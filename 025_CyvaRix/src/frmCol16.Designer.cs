namespace CyvaRix
{
    partial class frmCol16
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lblColumn = new System.Windows.Forms.Label();
            atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            lblLocationParameter = new System.Windows.Forms.Label();
            btnReset = new System.Windows.Forms.Button();
            txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            lblHeader = new System.Windows.Forms.Label();
            txtParamCode = new System.Windows.Forms.TextBox();
            lblParamCode = new System.Windows.Forms.Label();
            lblColumnDescription = new System.Windows.Forms.Label();
            txtUnits = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            groupBox1 = new System.Windows.Forms.GroupBox();
            chkbxMinimum = new System.Windows.Forms.CheckBox();
            chkbxMaximum = new System.Windows.Forms.CheckBox();
            chkbxAverage = new System.Windows.Forms.CheckBox();
            lblUnits = new System.Windows.Forms.Label();
            lblDecimal = new System.Windows.Forms.Label();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).BeginInit();
            SuspendLayout();
            // 
            // lblColumn
            // 
            lblColumn.AutoSize = true;
            lblColumn.Location = new System.Drawing.Point(12, 9);
            lblColumn.Name = "lblColumn";
            lblColumn.Size = new System.Drawing.Size(55, 13);
            lblColumn.TabIndex = 0;
            lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            atbLocationParameter.Name = "atbLocationParameter";
            atbLocationParameter.ReadOnly = true;
            atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            atbLocationParameter.TabIndex = 1;
            atbLocationParameter.OnButtonClick += new System.EventHandler(atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            lblLocationParameter.AutoSize = true;
            lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            lblLocationParameter.Name = "lblLocationParameter";
            lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            lblLocationParameter.TabIndex = 1;
            lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(305, 37);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(55, 23);
            btnReset.TabIndex = 99;
            btnReset.TabStop = false;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(btnReset_Click);
            // 
            // txtHeader
            // 
            txtHeader.AcceptsReturn = true;
            txtHeader.Enabled = false;
            txtHeader.Location = new System.Drawing.Point(20, 140);
            txtHeader.MaxLength = 100;
            txtHeader.MaxLines = 3;
            txtHeader.Multiline = true;
            txtHeader.Name = "txtHeader";
            txtHeader.Size = new System.Drawing.Size(223, 45);
            txtHeader.TabIndex = 2;
            txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.Location = new System.Drawing.Point(12, 124);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new System.Drawing.Size(45, 13);
            lblHeader.TabIndex = 2;
            lblHeader.Text = "Header:";
            // 
            // txtParamCode
            // 
            txtParamCode.Enabled = false;
            txtParamCode.Location = new System.Drawing.Point(86, 200);
            txtParamCode.MaxLength = 10;
            txtParamCode.Name = "txtParamCode";
            txtParamCode.Size = new System.Drawing.Size(100, 20);
            txtParamCode.TabIndex = 3;
            // 
            // lblParamCode
            // 
            lblParamCode.AutoSize = true;
            lblParamCode.Location = new System.Drawing.Point(12, 203);
            lblParamCode.Name = "lblParamCode";
            lblParamCode.Size = new System.Drawing.Size(68, 13);
            lblParamCode.TabIndex = 3;
            lblParamCode.Text = "Param Code:";
            // 
            // lblColumnDescription
            // 
            lblColumnDescription.AutoSize = true;
            lblColumnDescription.Location = new System.Drawing.Point(28, 22);
            lblColumnDescription.Name = "lblColumnDescription";
            lblColumnDescription.Size = new System.Drawing.Size(60, 13);
            lblColumnDescription.TabIndex = 0;
            lblColumnDescription.Text = "Description";
            // 
            // txtUnits
            // 
            txtUnits.AcceptsReturn = true;
            txtUnits.Enabled = false;
            txtUnits.Location = new System.Drawing.Point(86, 231);
            txtUnits.MaxLength = 100;
            txtUnits.MaxLines = 2;
            txtUnits.Multiline = true;
            txtUnits.Name = "txtUnits";
            txtUnits.Size = new System.Drawing.Size(100, 34);
            txtUnits.TabIndex = 4;
            txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(chkbxMinimum);
            groupBox1.Controls.Add(chkbxMaximum);
            groupBox1.Controls.Add(chkbxAverage);
            groupBox1.Location = new System.Drawing.Point(86, 322);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(85, 85);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Summary";
            // 
            // chkbxMinimum
            // 
            chkbxMinimum.AutoSize = true;
            chkbxMinimum.Location = new System.Drawing.Point(7, 56);
            chkbxMinimum.Name = "chkbxMinimum";
            chkbxMinimum.Size = new System.Drawing.Size(67, 17);
            chkbxMinimum.TabIndex = 2;
            chkbxMinimum.Text = "Minimum";
            chkbxMinimum.UseVisualStyleBackColor = true;
            // 
            // chkbxMaximum
            // 
            chkbxMaximum.AutoSize = true;
            chkbxMaximum.Location = new System.Drawing.Point(7, 38);
            chkbxMaximum.Name = "chkbxMaximum";
            chkbxMaximum.Size = new System.Drawing.Size(70, 17);
            chkbxMaximum.TabIndex = 1;
            chkbxMaximum.Text = "Maximum";
            chkbxMaximum.UseVisualStyleBackColor = true;
            // 
            // chkbxAverage
            // 
            chkbxAverage.AutoSize = true;
            chkbxAverage.Location = new System.Drawing.Point(7, 20);
            chkbxAverage.Name = "chkbxAverage";
            chkbxAverage.Size = new System.Drawing.Size(66, 17);
            chkbxAverage.TabIndex = 0;
            chkbxAverage.Text = "Average";
            chkbxAverage.UseVisualStyleBackColor = true;
            // 
            // lblUnits
            // 
            lblUnits.AutoSize = true;
            lblUnits.Location = new System.Drawing.Point(12, 234);
            lblUnits.Name = "lblUnits";
            lblUnits.Size = new System.Drawing.Size(34, 13);
            lblUnits.TabIndex = 4;
            lblUnits.Text = "Units:";
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(12, 279);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 5;
            lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(86, 277);
            nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 5;
            // 
            // frmCol16
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(nupdnDecimal);
            Controls.Add(txtUnits);
            Controls.Add(groupBox1);
            Controls.Add(lblUnits);
            Controls.Add(lblDecimal);
            Controls.Add(lblColumnDescription);
            Controls.Add(txtParamCode);
            Controls.Add(lblParamCode);
            Controls.Add(txtHeader);
            Controls.Add(lblHeader);
            Controls.Add(btnReset);
            Controls.Add(lblLocationParameter);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblColumn);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmCol16";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmColumnGeneral1";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox txtParamCode;
        private System.Windows.Forms.Label lblParamCode;
        private System.Windows.Forms.Label lblColumnDescription;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtUnits;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkbxMinimum;
        private System.Windows.Forms.CheckBox chkbxMaximum;
        private System.Windows.Forms.CheckBox chkbxAverage;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
    }
}
