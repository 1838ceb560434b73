namespace CyvaRix
{
  partial class frmUnits1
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.lblUnits = new System.Windows.Forms.Label();
      this.txtLocationParameter = new System.Windows.Forms.TextBox();
      this.lblDecimal = new System.Windows.Forms.Label();
      this.grpbxUnits1 = new System.Windows.Forms.GroupBox();
      this.cmbPermitRequirement = new System.Windows.Forms.ComboBox();
      this.lblPermitRequirement = new System.Windows.Forms.Label();
      this.cmbSampleMeasurement = new System.Windows.Forms.ComboBox();
      this.lblSampleMeasurement = new System.Windows.Forms.Label();
      this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
      this.grpbxUnits1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
      this.SuspendLayout();
      // 
      // lblUnits
      // 
      this.lblUnits.AutoSize = true;
      this.lblUnits.Location = new System.Drawing.Point(12, 9);
      this.lblUnits.Name = "lblUnits";
      this.lblUnits.Size = new System.Drawing.Size(31, 13);
      this.lblUnits.TabIndex = 0;
      this.lblUnits.Text = "Units";
      // 
      // txtLocationParameter
      // 
      this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
      this.txtLocationParameter.Name = "txtLocationParameter";
      this.txtLocationParameter.ReadOnly = true;
      this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
      this.txtLocationParameter.TabIndex = 0;
      this.txtLocationParameter.TabStop = false;
      // 
      // lblDecimal
      // 
      this.lblDecimal.AutoSize = true;
      this.lblDecimal.Location = new System.Drawing.Point(12, 90);
      this.lblDecimal.Name = "lblDecimal";
      this.lblDecimal.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal.TabIndex = 1;
      this.lblDecimal.Text = "Decimal:";
      // 
      // grpbxUnits1
      // 
      this.grpbxUnits1.Controls.Add(this.cmbPermitRequirement);
      this.grpbxUnits1.Controls.Add(this.lblPermitRequirement);
      this.grpbxUnits1.Controls.Add(this.cmbSampleMeasurement);
      this.grpbxUnits1.Controls.Add(this.lblSampleMeasurement);
      this.grpbxUnits1.Location = new System.Drawing.Point(108, 90);
      this.grpbxUnits1.Name = "grpbxUnits1";
      this.grpbxUnits1.Size = new System.Drawing.Size(163, 120);
      this.grpbxUnits1.TabIndex = 2;
      this.grpbxUnits1.TabStop = false;
      this.grpbxUnits1.Text = "Units";
      // 
      // cmbPermitRequirement
      // 
      this.cmbPermitRequirement.FormattingEnabled = true;
      this.cmbPermitRequirement.Location = new System.Drawing.Point(19, 84);
      this.cmbPermitRequirement.Name = "cmbPermitRequirement";
      this.cmbPermitRequirement.Size = new System.Drawing.Size(122, 21);
      this.cmbPermitRequirement.TabIndex = 4;
      // 
      // lblPermitRequirement
      // 
      this.lblPermitRequirement.AutoSize = true;
      this.lblPermitRequirement.Location = new System.Drawing.Point(16, 68);
      this.lblPermitRequirement.Name = "lblPermitRequirement";
      this.lblPermitRequirement.Size = new System.Drawing.Size(102, 13);
      this.lblPermitRequirement.TabIndex = 4;
      this.lblPermitRequirement.Text = "Permit Requirement:";
      // 
      // cmbSampleMeasurement
      // 
      this.cmbSampleMeasurement.FormattingEnabled = true;
      this.cmbSampleMeasurement.Location = new System.Drawing.Point(19, 39);
      this.cmbSampleMeasurement.Name = "cmbSampleMeasurement";
      this.cmbSampleMeasurement.Size = new System.Drawing.Size(122, 21);
      this.cmbSampleMeasurement.TabIndex = 3;
      // 
      // lblSampleMeasurement
      // 
      this.lblSampleMeasurement.AutoSize = true;
      this.lblSampleMeasurement.Location = new System.Drawing.Point(11, 23);
      this.lblSampleMeasurement.Name = "lblSampleMeasurement";
      this.lblSampleMeasurement.Size = new System.Drawing.Size(112, 13);
      this.lblSampleMeasurement.TabIndex = 3;
      this.lblSampleMeasurement.Text = "Sample Measurement:";
      // 
      // nupdnDecimal
      // 
      this.nupdnDecimal.Location = new System.Drawing.Point(20, 106);
      this.nupdnDecimal.Maximum = new decimal(new int[] {
      10,
      0,
      0,
      0});
      this.nupdnDecimal.Name = "nupdnDecimal";
      this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal.TabIndex = 1;
      // 
      // frmUnits1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.nupdnDecimal);
      this.Controls.Add(this.grpbxUnits1);
      this.Controls.Add(this.lblDecimal);
      this.Controls.Add(this.txtLocationParameter);
      this.Controls.Add(this.lblUnits);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmUnits1";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmUnits1";
      this.grpbxUnits1.ResumeLayout(false);
      this.grpbxUnits1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblUnits;
    private System.Windows.Forms.TextBox txtLocationParameter;
    private System.Windows.Forms.Label lblDecimal;
    private System.Windows.Forms.GroupBox grpbxUnits1;
    private System.Windows.Forms.ComboBox cmbPermitRequirement;
    private System.Windows.Forms.Label lblPermitRequirement;
    private System.Windows.Forms.ComboBox cmbSampleMeasurement;
    private System.Windows.Forms.Label lblSampleMeasurement;
    private System.Windows.Forms.NumericUpDown nupdnDecimal;
  }
}
