namespace CyvaRix {
    partial class frmConcentration2 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent() {
            grpbxAlternateText = new System.Windows.Forms.GroupBox();
            lblNonNumericCode = new System.Windows.Forms.Label();
            cmbNonNumericCode = new System.Windows.Forms.ComboBox();
            lblLessThanText = new System.Windows.Forms.Label();
            txtLessThanText = new System.Windows.Forms.TextBox();
            txtLessThan = new System.Windows.Forms.TextBox();
            lblLessThan = new System.Windows.Forms.Label();
            txtNoData = new System.Windows.Forms.TextBox();
            lblNoDataText = new System.Windows.Forms.Label();
            lblNoData = new System.Windows.Forms.Label();
            lblConcentration = new System.Windows.Forms.Label();
            txtPermit = new System.Windows.Forms.TextBox();
            lblSampleNODICode = new System.Windows.Forms.Label();
            cmbPermitText = new System.Windows.Forms.ComboBox();
            grpbxPermit = new System.Windows.Forms.GroupBox();
            txtLocationParameter = new System.Windows.Forms.TextBox();
            grpbxCalculation = new System.Windows.Forms.GroupBox();
            btnFormula = new System.Windows.Forms.Button();
            cmbFormula = new System.Windows.Forms.ComboBox();
            cmbSampleNODI = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            grpbxAlternateText.SuspendLayout();
            grpbxPermit.SuspendLayout();
            grpbxCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).BeginInit();
            SuspendLayout();
            // 
            // grpbxAlternateText
            // 
            grpbxAlternateText.Controls.Add(lblNonNumericCode);
            grpbxAlternateText.Controls.Add(cmbNonNumericCode);
            grpbxAlternateText.Controls.Add(lblLessThanText);
            grpbxAlternateText.Controls.Add(txtLessThanText);
            grpbxAlternateText.Controls.Add(txtLessThan);
            grpbxAlternateText.Controls.Add(lblLessThan);
            grpbxAlternateText.Controls.Add(txtNoData);
            grpbxAlternateText.Controls.Add(lblNoDataText);
            grpbxAlternateText.Controls.Add(lblNoData);
            grpbxAlternateText.Location = new System.Drawing.Point(15, 286);
            grpbxAlternateText.Name = "grpbxAlternateText";
            grpbxAlternateText.Size = new System.Drawing.Size(180, 162);
            grpbxAlternateText.TabIndex = 5;
            grpbxAlternateText.TabStop = false;
            grpbxAlternateText.Text = "Alternate Text";
            // 
            // lblNonNumericCode
            // 
            lblNonNumericCode.AutoSize = true;
            lblNonNumericCode.Location = new System.Drawing.Point(11, 115);
            lblNonNumericCode.Name = "lblNonNumericCode";
            lblNonNumericCode.Size = new System.Drawing.Size(98, 13);
            lblNonNumericCode.TabIndex = 18;
            lblNonNumericCode.Text = "Non-numeric Code:";
            // 
            // cmbNonNumericCode
            // 
            cmbNonNumericCode.FormattingEnabled = true;
            cmbNonNumericCode.Location = new System.Drawing.Point(19, 131);
            cmbNonNumericCode.Name = "cmbNonNumericCode";
            cmbNonNumericCode.Size = new System.Drawing.Size(134, 21);
            cmbNonNumericCode.TabIndex = 17;
            // 
            // lblLessThanText
            // 
            lblLessThanText.AutoSize = true;
            lblLessThanText.Location = new System.Drawing.Point(11, 90);
            lblLessThanText.Name = "lblLessThanText";
            lblLessThanText.Size = new System.Drawing.Size(31, 13);
            lblLessThanText.TabIndex = 7;
            lblLessThanText.Text = "Text:";
            // 
            // txtLessThanText
            // 
            txtLessThanText.Location = new System.Drawing.Point(53, 87);
            txtLessThanText.Name = "txtLessThanText";
            txtLessThanText.Size = new System.Drawing.Size(121, 20);
            txtLessThanText.TabIndex = 7;
            // 
            // txtLessThan
            // 
            txtLessThan.Location = new System.Drawing.Point(78, 61);
            txtLessThan.Name = "txtLessThan";
            txtLessThan.Size = new System.Drawing.Size(96, 20);
            txtLessThan.TabIndex = 6;
            // 
            // lblLessThan
            // 
            lblLessThan.AutoSize = true;
            lblLessThan.Location = new System.Drawing.Point(11, 64);
            lblLessThan.Name = "lblLessThan";
            lblLessThan.Size = new System.Drawing.Size(61, 13);
            lblLessThan.TabIndex = 6;
            lblLessThan.Text = "If less than:";
            // 
            // txtNoData
            // 
            txtNoData.Location = new System.Drawing.Point(53, 35);
            txtNoData.Name = "txtNoData";
            txtNoData.Size = new System.Drawing.Size(121, 20);
            txtNoData.TabIndex = 5;
            // 
            // lblNoDataText
            // 
            lblNoDataText.AutoSize = true;
            lblNoDataText.Location = new System.Drawing.Point(16, 38);
            lblNoDataText.Name = "lblNoDataText";
            lblNoDataText.Size = new System.Drawing.Size(31, 13);
            lblNoDataText.TabIndex = 5;
            lblNoDataText.Text = "Text:";
            // 
            // lblNoData
            // 
            lblNoData.AutoSize = true;
            lblNoData.Location = new System.Drawing.Point(11, 19);
            lblNoData.Name = "lblNoData";
            lblNoData.Size = new System.Drawing.Size(111, 13);
            lblNoData.TabIndex = 0;
            lblNoData.Text = "If unused or no data...";
            // 
            // lblConcentration
            // 
            lblConcentration.AutoSize = true;
            lblConcentration.Location = new System.Drawing.Point(12, 9);
            lblConcentration.Name = "lblConcentration";
            lblConcentration.Size = new System.Drawing.Size(73, 13);
            lblConcentration.TabIndex = 0;
            lblConcentration.Text = "Concentration";
            // 
            // txtPermit
            // 
            txtPermit.Location = new System.Drawing.Point(11, 19);
            txtPermit.Name = "txtPermit";
            txtPermit.Size = new System.Drawing.Size(120, 20);
            txtPermit.TabIndex = 3;
            // 
            // lblSampleNODICode
            // 
            lblSampleNODICode.AutoSize = true;
            lblSampleNODICode.Location = new System.Drawing.Point(12, 461);
            lblSampleNODICode.Name = "lblSampleNODICode";
            lblSampleNODICode.Size = new System.Drawing.Size(177, 13);
            lblSampleNODICode.TabIndex = 8;
            lblSampleNODICode.Text = "Sample No Discharge Code (NODI):";
            // 
            // cmbPermitText
            // 
            cmbPermitText.FormattingEnabled = true;
            cmbPermitText.Location = new System.Drawing.Point(11, 45);
            cmbPermitText.Name = "cmbPermitText";
            cmbPermitText.Size = new System.Drawing.Size(163, 21);
            cmbPermitText.TabIndex = 4;
            // 
            // grpbxPermit
            // 
            grpbxPermit.Controls.Add(cmbPermitText);
            grpbxPermit.Controls.Add(txtPermit);
            grpbxPermit.Location = new System.Drawing.Point(15, 190);
            grpbxPermit.Name = "grpbxPermit";
            grpbxPermit.Size = new System.Drawing.Size(180, 80);
            grpbxPermit.TabIndex = 4;
            grpbxPermit.TabStop = false;
            grpbxPermit.Text = "Permit";
            // 
            // txtLocationParameter
            // 
            txtLocationParameter.Location = new System.Drawing.Point(15, 45);
            txtLocationParameter.Name = "txtLocationParameter";
            txtLocationParameter.ReadOnly = true;
            txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            txtLocationParameter.TabIndex = 0;
            txtLocationParameter.TabStop = false;
            // 
            // grpbxCalculation
            // 
            grpbxCalculation.Controls.Add(btnFormula);
            grpbxCalculation.Controls.Add(cmbFormula);
            grpbxCalculation.Location = new System.Drawing.Point(15, 75);
            grpbxCalculation.Name = "grpbxCalculation";
            grpbxCalculation.Size = new System.Drawing.Size(345, 50);
            grpbxCalculation.TabIndex = 1;
            grpbxCalculation.TabStop = false;
            grpbxCalculation.Text = "Calculation";
            // 
            // btnFormula
            // 
            btnFormula.Location = new System.Drawing.Point(314, 17);
            btnFormula.Name = "btnFormula";
            btnFormula.Size = new System.Drawing.Size(25, 23);
            btnFormula.TabIndex = 2;
            btnFormula.Text = "...";
            btnFormula.UseVisualStyleBackColor = true;
            btnFormula.Click += btnFormula_Click;
            // 
            // cmbFormula
            // 
            cmbFormula.FormattingEnabled = true;
            cmbFormula.Location = new System.Drawing.Point(6, 19);
            cmbFormula.Name = "cmbFormula";
            cmbFormula.Size = new System.Drawing.Size(302, 21);
            cmbFormula.TabIndex = 1;
            // 
            // cmbSampleNODI
            // 
            cmbSampleNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSampleNODI.FormattingEnabled = true;
            cmbSampleNODI.Location = new System.Drawing.Point(20, 477);
            cmbSampleNODI.Name = "cmbSampleNODI";
            cmbSampleNODI.Size = new System.Drawing.Size(280, 21);
            cmbSampleNODI.TabIndex = 8;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 138);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(48, 13);
            label1.TabIndex = 3;
            label1.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(21, 154);
            nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 3;
            // 
            // frmConcentration2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(nupdnDecimal);
            Controls.Add(label1);
            Controls.Add(grpbxAlternateText);
            Controls.Add(lblConcentration);
            Controls.Add(lblSampleNODICode);
            Controls.Add(grpbxPermit);
            Controls.Add(txtLocationParameter);
            Controls.Add(grpbxCalculation);
            Controls.Add(cmbSampleNODI);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmConcentration2";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmConcentration2";
            grpbxAlternateText.ResumeLayout(false);
            grpbxAlternateText.PerformLayout();
            grpbxPermit.ResumeLayout(false);
            grpbxPermit.PerformLayout();
            grpbxCalculation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nupdnDecimal).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.GroupBox grpbxAlternateText;
        private System.Windows.Forms.Label lblLessThanText;
        private System.Windows.Forms.TextBox txtLessThanText;
        private System.Windows.Forms.TextBox txtLessThan;
        private System.Windows.Forms.Label lblLessThan;
        private System.Windows.Forms.TextBox txtNoData;
        private System.Windows.Forms.Label lblNoDataText;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.Label lblConcentration;
        private System.Windows.Forms.TextBox txtPermit;
        private System.Windows.Forms.Label lblSampleNODICode;
        private System.Windows.Forms.ComboBox cmbPermitText;
        private System.Windows.Forms.GroupBox grpbxPermit;
        private System.Windows.Forms.TextBox txtLocationParameter;
        private System.Windows.Forms.GroupBox grpbxCalculation;
        private System.Windows.Forms.ComboBox cmbSampleNODI;
        private System.Windows.Forms.Button btnFormula;
        private System.Windows.Forms.ComboBox cmbFormula;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNonNumericCode;
        private System.Windows.Forms.ComboBox cmbNonNumericCode;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
    }
}
