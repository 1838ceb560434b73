namespace CyvaRix
{
  partial class frmDistributionResidual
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
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblFlowToDistribution = new System.Windows.Forms.Label();
      this.atbFlowToDistribution = new ZendeLia.ZendeLiaTextBox();
      this.atbDistDisinfectionResidual = new ZendeLia.ZendeLiaTextBox();
      this.lblDistDisinfectionResidual = new System.Windows.Forms.Label();
      this.btnReset = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Location = new System.Drawing.Point(12, 9);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(145, 13);
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "Distribution System Residuals";
      // 
      // lblFlowToDistribution
      // 
      this.lblFlowToDistribution.AutoSize = true;
      this.lblFlowToDistribution.Location = new System.Drawing.Point(12, 42);
      this.lblFlowToDistribution.Name = "lblFlowToDistribution";
      this.lblFlowToDistribution.Size = new System.Drawing.Size(99, 13);
      this.lblFlowToDistribution.TabIndex = 1;
      this.lblFlowToDistribution.Text = "Flow to Distribution:";
      // 
      // atbFlowToDistribution
      // 
      this.atbFlowToDistribution.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbFlowToDistribution.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbFlowToDistribution.Location = new System.Drawing.Point(20, 58);
      this.atbFlowToDistribution.Name = "atbFlowToDistribution";
      this.atbFlowToDistribution.ReadOnly = true;
      this.atbFlowToDistribution.Size = new System.Drawing.Size(308, 20);
      this.atbFlowToDistribution.TabIndex = 2;
      // 
      // atbDistDisinfectionResidual
      // 
      this.atbDistDisinfectionResidual.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbDistDisinfectionResidual.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbDistDisinfectionResidual.Location = new System.Drawing.Point(20, 102);
      this.atbDistDisinfectionResidual.Name = "atbDistDisinfectionResidual";
      this.atbDistDisinfectionResidual.ReadOnly = true;
      this.atbDistDisinfectionResidual.Size = new System.Drawing.Size(308, 20);
      this.atbDistDisinfectionResidual.TabIndex = 4;
      // 
      // lblDistDisinfectionResidual
      // 
      this.lblDistDisinfectionResidual.AutoSize = true;
      this.lblDistDisinfectionResidual.Location = new System.Drawing.Point(12, 86);
      this.lblDistDisinfectionResidual.Name = "lblDistDisinfectionResidual";
      this.lblDistDisinfectionResidual.Size = new System.Drawing.Size(207, 13);
      this.lblDistDisinfectionResidual.TabIndex = 3;
      this.lblDistDisinfectionResidual.Text = "Distribution Disinfection Residual Samples:";
      // 
      // btnReset
      // 
      this.btnReset.Location = new System.Drawing.Point(300, 9);
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new System.Drawing.Size(60, 22);
      this.btnReset.TabIndex = 5;
      this.btnReset.Text = "Reset";
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // frmDistributionResidual
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.atbDistDisinfectionResidual);
      this.Controls.Add(this.lblDistDisinfectionResidual);
      this.Controls.Add(this.atbFlowToDistribution);
      this.Controls.Add(this.lblFlowToDistribution);
      this.Controls.Add(this.lblTitle);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmDistributionResidual";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmLimits";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblFlowToDistribution;
    private ZendeLia.ZendeLiaTextBox atbFlowToDistribution;
    private ZendeLia.ZendeLiaTextBox atbDistDisinfectionResidual;
    private System.Windows.Forms.Label lblDistDisinfectionResidual;
    private System.Windows.Forms.Button btnReset;
  }
}
