namespace CyvaRix {
    using System;
    
    
    public partial class frmConcentration3 {
        
      private System.ComponentModel.IContainer components;

      private System.Windows.Forms.GroupBox grpbxAlternateText;

      private System.Windows.Forms.Label lblLessThanText;

      private System.Windows.Forms.TextBox txtLessThanText;

      private System.Windows.Forms.TextBox txtLessThan;

      private System.Windows.Forms.Label lblLessThan;

      private System.Windows.Forms.TextBox txtNoData;

      private System.Windows.Forms.Label lblNoDataText;

      private System.Windows.Forms.Label lblNoData;

      private System.Windows.Forms.Label lblConcentration;

      private System.Windows.Forms.ComboBox cmbPermitText;

      private System.Windows.Forms.TextBox txtPermit;

      private System.Windows.Forms.GroupBox grpbxPermit;

      private System.Windows.Forms.TextBox txtLocationParameter;

      private System.Windows.Forms.GroupBox grpbxCalculation;

      private System.Windows.Forms.Label lblSampleNODICode;

      private System.Windows.Forms.ComboBox cmbSampleNODI;

      private System.Windows.Forms.Button btnFormula;

      private System.Windows.Forms.ComboBox cmbFormula;

      private System.Windows.Forms.Label label1;

      private System.Windows.Forms.Label lblNonNumericCode;

      private System.Windows.Forms.ComboBox cmbNonNumericCode;

      private System.Windows.Forms.NumericUpDown nupdnDecimal;

      private void InitializeComponent() {
          this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
          this.lblNonNumericCode = new System.Windows.Forms.Label();
          this.cmbNonNumericCode = new System.Windows.Forms.ComboBox();
          this.lblLessThanText = new System.Windows.Forms.Label();
          this.txtLessThanText = new System.Windows.Forms.TextBox();
          this.txtLessThan = new System.Windows.Forms.TextBox();
          this.lblLessThan = new System.Windows.Forms.Label();
          this.txtNoData = new System.Windows.Forms.TextBox();
          this.lblNoDataText = new System.Windows.Forms.Label();
          this.lblNoData = new System.Windows.Forms.Label();
          this.lblConcentration = new System.Windows.Forms.Label();
          this.cmbPermitText = new System.Windows.Forms.ComboBox();
          this.txtPermit = new System.Windows.Forms.TextBox();
          this.grpbxPermit = new System.Windows.Forms.GroupBox();
          this.txtLocationParameter = new System.Windows.Forms.TextBox();
          this.grpbxCalculation = new System.Windows.Forms.GroupBox();
          this.btnFormula = new System.Windows.Forms.Button();
          this.cmbFormula = new System.Windows.Forms.ComboBox();
          this.lblSampleNODICode = new System.Windows.Forms.Label();
          this.cmbSampleNODI = new System.Windows.Forms.ComboBox();
          this.label1 = new System.Windows.Forms.Label();
          this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
          this.grpbxAlternateText.SuspendLayout();
          this.grpbxPermit.SuspendLayout();
          this.grpbxCalculation.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
          this.SuspendLayout();
          // 
          // grpbxAlternateText
          // 
          this.grpbxAlternateText.Controls.Add(this.lblNonNumericCode);
          this.grpbxAlternateText.Controls.Add(this.cmbNonNumericCode);
          this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
          this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
          this.grpbxAlternateText.Controls.Add(this.txtLessThan);
          this.grpbxAlternateText.Controls.Add(this.lblLessThan);
          this.grpbxAlternateText.Controls.Add(this.txtNoData);
          this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
          this.grpbxAlternateText.Controls.Add(this.lblNoData);
          this.grpbxAlternateText.Location = new System.Drawing.Point(15, 286);
          this.grpbxAlternateText.Name = "grpbxAlternateText";
          this.grpbxAlternateText.Size = new System.Drawing.Size(180, 162);
          this.grpbxAlternateText.TabIndex = 5;
          this.grpbxAlternateText.TabStop = false;
          this.grpbxAlternateText.Text = "Alternate Text";
          // 
          // lblNonNumericCode
          // 
          this.lblNonNumericCode.AutoSize = true;
          this.lblNonNumericCode.Location = new System.Drawing.Point(11, 115);
          this.lblNonNumericCode.Name = "lblNonNumericCode";
          this.lblNonNumericCode.Size = new System.Drawing.Size(98, 13);
          this.lblNonNumericCode.TabIndex = 18;
          this.lblNonNumericCode.Text = "Non-numeric Code:";
          // 
          // cmbNonNumericCode
          // 
          this.cmbNonNumericCode.FormattingEnabled = true;
          this.cmbNonNumericCode.Location = new System.Drawing.Point(19, 131);
          this.cmbNonNumericCode.Name = "cmbNonNumericCode";
          this.cmbNonNumericCode.Size = new System.Drawing.Size(134, 21);
          this.cmbNonNumericCode.TabIndex = 17;
          // 
          // lblLessThanText
          // 
          this.lblLessThanText.AutoSize = true;
          this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
          this.lblLessThanText.Name = "lblLessThanText";
          this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
          this.lblLessThanText.TabIndex = 7;
          this.lblLessThanText.Text = "Text:";
          // 
          // txtLessThanText
          // 
          this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
          this.txtLessThanText.Name = "txtLessThanText";
          this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
          this.txtLessThanText.TabIndex = 7;
          // 
          // txtLessThan
          // 
          this.txtLessThan.Location = new System.Drawing.Point(78, 61);
          this.txtLessThan.Name = "txtLessThan";
          this.txtLessThan.Size = new System.Drawing.Size(96, 20);
          this.txtLessThan.TabIndex = 6;
          // 
          // lblLessThan
          // 
          this.lblLessThan.AutoSize = true;
          this.lblLessThan.Location = new System.Drawing.Point(11, 64);
          this.lblLessThan.Name = "lblLessThan";
          this.lblLessThan.Size = new System.Drawing.Size(61, 13);
          this.lblLessThan.TabIndex = 6;
          this.lblLessThan.Text = "If less than:";
          // 
          // txtNoData
          // 
          this.txtNoData.Location = new System.Drawing.Point(53, 35);
          this.txtNoData.Name = "txtNoData";
          this.txtNoData.Size = new System.Drawing.Size(121, 20);
          this.txtNoData.TabIndex = 5;
          // 
          // lblNoDataText
          // 
          this.lblNoDataText.AutoSize = true;
          this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
          this.lblNoDataText.Name = "lblNoDataText";
          this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
          this.lblNoDataText.TabIndex = 5;
          this.lblNoDataText.Text = "Text:";
          // 
          // lblNoData
          // 
          this.lblNoData.AutoSize = true;
          this.lblNoData.Location = new System.Drawing.Point(11, 19);
          this.lblNoData.Name = "lblNoData";
          this.lblNoData.Size = new System.Drawing.Size(111, 13);
          this.lblNoData.TabIndex = 0;
          this.lblNoData.Text = "If unused or no data...";
          // 
          // lblConcentration
          // 
          this.lblConcentration.AutoSize = true;
          this.lblConcentration.Location = new System.Drawing.Point(12, 9);
          this.lblConcentration.Name = "lblConcentration";
          this.lblConcentration.Size = new System.Drawing.Size(73, 13);
          this.lblConcentration.TabIndex = 0;
          this.lblConcentration.Text = "Concentration";
          // 
          // cmbPermitText
          // 
          this.cmbPermitText.FormattingEnabled = true;
          this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
          this.cmbPermitText.Name = "cmbPermitText";
          this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
          this.cmbPermitText.TabIndex = 4;
          // 
          // txtPermit
          // 
          this.txtPermit.Location = new System.Drawing.Point(11, 19);
          this.txtPermit.Name = "txtPermit";
          this.txtPermit.Size = new System.Drawing.Size(120, 20);
          this.txtPermit.TabIndex = 3;
          // 
          // grpbxPermit
          // 
          this.grpbxPermit.Controls.Add(this.cmbPermitText);
          this.grpbxPermit.Controls.Add(this.txtPermit);
          this.grpbxPermit.Location = new System.Drawing.Point(15, 190);
          this.grpbxPermit.Name = "grpbxPermit";
          this.grpbxPermit.Size = new System.Drawing.Size(180, 80);
          this.grpbxPermit.TabIndex = 4;
          this.grpbxPermit.TabStop = false;
          this.grpbxPermit.Text = "Permit";
          // 
          // txtLocationParameter
          // 
          this.txtLocationParameter.Location = new System.Drawing.Point(15, 45);
          this.txtLocationParameter.Name = "txtLocationParameter";
          this.txtLocationParameter.ReadOnly = true;
          this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
          this.txtLocationParameter.TabIndex = 0;
          this.txtLocationParameter.TabStop = false;
          // 
          // grpbxCalculation
          // 
          this.grpbxCalculation.Controls.Add(this.btnFormula);
          this.grpbxCalculation.Controls.Add(this.cmbFormula);
          this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
          this.grpbxCalculation.Name = "grpbxCalculation";
          this.grpbxCalculation.Size = new System.Drawing.Size(345, 50);
          this.grpbxCalculation.TabIndex = 1;
          this.grpbxCalculation.TabStop = false;
          this.grpbxCalculation.Text = "Calculation";
          // 
          // btnFormula
          // 
          this.btnFormula.Location = new System.Drawing.Point(314, 17);
          this.btnFormula.Name = "btnFormula";
          this.btnFormula.Size = new System.Drawing.Size(25, 23);
          this.btnFormula.TabIndex = 2;
          this.btnFormula.Text = "...";
          this.btnFormula.UseVisualStyleBackColor = true;
          this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
          // 
          // cmbFormula
          // 
          this.cmbFormula.FormattingEnabled = true;
          this.cmbFormula.Location = new System.Drawing.Point(6, 19);
          this.cmbFormula.Name = "cmbFormula";
          this.cmbFormula.Size = new System.Drawing.Size(302, 21);
          this.cmbFormula.TabIndex = 1;
          // 
          // lblSampleNODICode
          // 
          this.lblSampleNODICode.AutoSize = true;
          this.lblSampleNODICode.Location = new System.Drawing.Point(12, 461);
          this.lblSampleNODICode.Name = "lblSampleNODICode";
          this.lblSampleNODICode.Size = new System.Drawing.Size(177, 13);
          this.lblSampleNODICode.TabIndex = 8;
          this.lblSampleNODICode.Text = "Sample No Discharge Code (NODI):";
          // 
          // cmbSampleNODI
          // 
          this.cmbSampleNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbSampleNODI.FormattingEnabled = true;
          this.cmbSampleNODI.Location = new System.Drawing.Point(20, 477);
          this.cmbSampleNODI.Name = "cmbSampleNODI";
          this.cmbSampleNODI.Size = new System.Drawing.Size(280, 21);
          this.cmbSampleNODI.TabIndex = 8;
          // 
          // label1
          // 
          this.label1.AutoSize = true;
          this.label1.Location = new System.Drawing.Point(12, 138);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(48, 13);
          this.label1.TabIndex = 3;
          this.label1.Text = "Decimal:";
          // 
          // nupdnDecimal
          // 
          this.nupdnDecimal.Location = new System.Drawing.Point(21, 154);
          this.nupdnDecimal.Maximum = new decimal(new int[] {
                                                                10,
                                                                0,
                                                                0,
                                                                0});
          this.nupdnDecimal.Name = "nupdnDecimal";
          this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
          this.nupdnDecimal.TabIndex = 3;
          // 
          // frmConcentration3
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(372, 535);
          this.ControlBox = false;
          this.Controls.Add(this.nupdnDecimal);
          this.Controls.Add(this.grpbxAlternateText);
          this.Controls.Add(this.lblConcentration);
          this.Controls.Add(this.grpbxPermit);
          this.Controls.Add(this.txtLocationParameter);
          this.Controls.Add(this.grpbxCalculation);
          this.Controls.Add(this.lblSampleNODICode);
          this.Controls.Add(this.label1);
          this.Controls.Add(this.cmbSampleNODI);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
          this.Name = "frmConcentration3";
          this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
          this.Text = "frmConcentration3";
          this.grpbxAlternateText.ResumeLayout(false);
          this.grpbxAlternateText.PerformLayout();
          this.grpbxPermit.ResumeLayout(false);
          this.grpbxPermit.PerformLayout();
          this.grpbxCalculation.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

      }
    }
}
