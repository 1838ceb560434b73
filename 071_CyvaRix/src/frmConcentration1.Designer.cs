namespace CyvaRix
{
	partial class frmConcentration1
   {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
         this.lblConcentration = new System.Windows.Forms.Label();
         this.txtLocationParameter = new System.Windows.Forms.TextBox();
         this.grpbxCalculation = new System.Windows.Forms.GroupBox();
         this.btnFormula = new System.Windows.Forms.Button();
         this.cmbFormula = new System.Windows.Forms.ComboBox();
         this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
         this.txtNoData = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
         this.lblLessThanText = new System.Windows.Forms.Label();
         this.txtLessThanText = new System.Windows.Forms.TextBox();
         this.txtLessThan = new System.Windows.Forms.TextBox();
         this.lblLessThan = new System.Windows.Forms.Label();
         this.lblNoDataText = new System.Windows.Forms.Label();
         this.lblNoData = new System.Windows.Forms.Label();
         this.grpbxPermit = new System.Windows.Forms.GroupBox();
         this.txtPermit = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
         this.cmbPermitText = new System.Windows.Forms.ComboBox();
         this.lblSampleNODICode = new System.Windows.Forms.Label();
         this.cmbSampleNODI = new System.Windows.Forms.ComboBox();
         this.grpbxCalculation.SuspendLayout();
         this.grpbxAlternateText.SuspendLayout();
         this.grpbxPermit.SuspendLayout();
         this.SuspendLayout();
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
         // grpbxAlternateText
         // 
         this.grpbxAlternateText.Controls.Add(this.txtNoData);
         this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
         this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
         this.grpbxAlternateText.Controls.Add(this.txtLessThan);
         this.grpbxAlternateText.Controls.Add(this.lblLessThan);
         this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
         this.grpbxAlternateText.Controls.Add(this.lblNoData);
         this.grpbxAlternateText.Location = new System.Drawing.Point(15, 232);
         this.grpbxAlternateText.Name = "grpbxAlternateText";
         this.grpbxAlternateText.Size = new System.Drawing.Size(180, 130);
         this.grpbxAlternateText.TabIndex = 10;
         this.grpbxAlternateText.TabStop = false;
         this.grpbxAlternateText.Text = "Alternate Text";
         // 
         // txtNoData
         // 
         this.txtNoData.Location = new System.Drawing.Point(53, 35);
         this.txtNoData.MaxLines = 2;
         this.txtNoData.Multiline = true;
         this.txtNoData.Name = "txtNoData";
         this.txtNoData.Size = new System.Drawing.Size(121, 32);
         this.txtNoData.TabIndex = 2;
         // 
         // lblLessThanText
         // 
         this.lblLessThanText.AutoSize = true;
         this.lblLessThanText.Location = new System.Drawing.Point(11, 102);
         this.lblLessThanText.Name = "lblLessThanText";
         this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
         this.lblLessThanText.TabIndex = 5;
         this.lblLessThanText.Text = "Text:";
         // 
         // txtLessThanText
         // 
         this.txtLessThanText.Location = new System.Drawing.Point(53, 99);
         this.txtLessThanText.Name = "txtLessThanText";
         this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
         this.txtLessThanText.TabIndex = 6;
         // 
         // txtLessThan
         // 
         this.txtLessThan.Location = new System.Drawing.Point(78, 73);
         this.txtLessThan.Name = "txtLessThan";
         this.txtLessThan.Size = new System.Drawing.Size(96, 20);
         this.txtLessThan.TabIndex = 4;
         // 
         // lblLessThan
         // 
         this.lblLessThan.AutoSize = true;
         this.lblLessThan.Location = new System.Drawing.Point(11, 76);
         this.lblLessThan.Name = "lblLessThan";
         this.lblLessThan.Size = new System.Drawing.Size(61, 13);
         this.lblLessThan.TabIndex = 3;
         this.lblLessThan.Text = "If less than:";
         // 
         // lblNoDataText
         // 
         this.lblNoDataText.AutoSize = true;
         this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
         this.lblNoDataText.Name = "lblNoDataText";
         this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
         this.lblNoDataText.TabIndex = 1;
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
         // grpbxPermit
         // 
         this.grpbxPermit.Controls.Add(this.txtPermit);
         this.grpbxPermit.Controls.Add(this.cmbPermitText);
         this.grpbxPermit.Location = new System.Drawing.Point(15, 136);
         this.grpbxPermit.Name = "grpbxPermit";
         this.grpbxPermit.Size = new System.Drawing.Size(180, 90);
         this.grpbxPermit.TabIndex = 9;
         this.grpbxPermit.TabStop = false;
         this.grpbxPermit.Text = "Permit";
         // 
         // txtPermit
         // 
         this.txtPermit.Location = new System.Drawing.Point(11, 19);
         this.txtPermit.MaxLines = 2;
         this.txtPermit.Multiline = true;
         this.txtPermit.Name = "txtPermit";
         this.txtPermit.Size = new System.Drawing.Size(120, 32);
         this.txtPermit.TabIndex = 0;
         // 
         // cmbPermitText
         // 
         this.cmbPermitText.FormattingEnabled = true;
         this.cmbPermitText.Location = new System.Drawing.Point(11, 57);
         this.cmbPermitText.Name = "cmbPermitText";
         this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
         this.cmbPermitText.TabIndex = 1;
         // 
         // lblSampleNODICode
         // 
         this.lblSampleNODICode.AutoSize = true;
         this.lblSampleNODICode.Location = new System.Drawing.Point(12, 376);
         this.lblSampleNODICode.Name = "lblSampleNODICode";
         this.lblSampleNODICode.Size = new System.Drawing.Size(177, 13);
         this.lblSampleNODICode.TabIndex = 11;
         this.lblSampleNODICode.Text = "Sample No Discharge Code (NODI):";
         // 
         // cmbSampleNODI
         // 
         this.cmbSampleNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbSampleNODI.FormattingEnabled = true;
         this.cmbSampleNODI.Location = new System.Drawing.Point(20, 392);
         this.cmbSampleNODI.Name = "cmbSampleNODI";
         this.cmbSampleNODI.Size = new System.Drawing.Size(280, 21);
         this.cmbSampleNODI.TabIndex = 12;
         // 
         // frmConcentration1
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(372, 535);
         this.ControlBox = false;
         this.Controls.Add(this.grpbxAlternateText);
         this.Controls.Add(this.grpbxPermit);
         this.Controls.Add(this.lblSampleNODICode);
         this.Controls.Add(this.cmbSampleNODI);
         this.Controls.Add(this.grpbxCalculation);
         this.Controls.Add(this.txtLocationParameter);
         this.Controls.Add(this.lblConcentration);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.Name = "frmConcentration1";
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.Text = "frmConcentration1";
         this.grpbxCalculation.ResumeLayout(false);
         this.grpbxAlternateText.ResumeLayout(false);
         this.grpbxAlternateText.PerformLayout();
         this.grpbxPermit.ResumeLayout(false);
         this.grpbxPermit.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
		}

      private System.Windows.Forms.Label lblConcentration;
      private System.Windows.Forms.TextBox txtLocationParameter;
      private System.Windows.Forms.GroupBox grpbxCalculation;
      private System.Windows.Forms.Button btnFormula;
      private System.Windows.Forms.ComboBox cmbFormula;
      private System.Windows.Forms.GroupBox grpbxAlternateText;
      private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtNoData;
      private System.Windows.Forms.Label lblLessThanText;
      private System.Windows.Forms.TextBox txtLessThanText;
      private System.Windows.Forms.TextBox txtLessThan;
      private System.Windows.Forms.Label lblLessThan;
      private System.Windows.Forms.Label lblNoDataText;
      private System.Windows.Forms.Label lblNoData;
      private System.Windows.Forms.GroupBox grpbxPermit;
      private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtPermit;
      private System.Windows.Forms.ComboBox cmbPermitText;
      private System.Windows.Forms.Label lblSampleNODICode;
      private System.Windows.Forms.ComboBox cmbSampleNODI;
	}
}
