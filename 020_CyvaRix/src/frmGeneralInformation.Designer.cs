namespace CyvaRix
{
  partial class frmGeneralInformation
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
      this.lblGeneralInformation = new System.Windows.Forms.Label();
      this.lblWSSN = new System.Windows.Forms.Label();
      this.txtWSSN = new System.Windows.Forms.TextBox();
      this.txtWellNumber = new System.Windows.Forms.TextBox();
      this.lblWellNumber = new System.Windows.Forms.Label();
      this.txtRemarks = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.lblRemarks = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lblGeneralInformation
      // 
      this.lblGeneralInformation.AutoSize = true;
      this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
      this.lblGeneralInformation.Name = "lblGeneralInformation";
      this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
      this.lblGeneralInformation.TabIndex = 0;
      this.lblGeneralInformation.Text = "General Information";
      // 
      // lblWSSN
      // 
      this.lblWSSN.AutoSize = true;
      this.lblWSSN.Location = new System.Drawing.Point(15, 40);
      this.lblWSSN.Name = "lblWSSN";
      this.lblWSSN.Size = new System.Drawing.Size(43, 13);
      this.lblWSSN.TabIndex = 1;
      this.lblWSSN.Text = "WSSN:";
      // 
      // txtWSSN
      // 
      this.txtWSSN.Location = new System.Drawing.Point(23, 56);
      this.txtWSSN.Name = "txtWSSN";
      this.txtWSSN.Size = new System.Drawing.Size(110, 20);
      this.txtWSSN.TabIndex = 1;
      // 
      // txtWellNumber
      // 
      this.txtWellNumber.Location = new System.Drawing.Point(23, 105);
      this.txtWellNumber.Name = "txtWellNumber";
      this.txtWellNumber.Size = new System.Drawing.Size(325, 20);
      this.txtWellNumber.TabIndex = 2;
      // 
      // lblWellNumber
      // 
      this.lblWellNumber.AutoSize = true;
      this.lblWellNumber.Location = new System.Drawing.Point(15, 89);
      this.lblWellNumber.Name = "lblWellNumber";
      this.lblWellNumber.Size = new System.Drawing.Size(136, 13);
      this.lblWellNumber.TabIndex = 2;
      this.lblWellNumber.Text = "Well Number and Location:";
      // 
      // txtRemarks
      // 
      this.txtRemarks.AcceptsReturn = true;
      this.txtRemarks.Location = new System.Drawing.Point(23, 154);
      this.txtRemarks.MaxLines = 4;
      this.txtRemarks.Multiline = true;
      this.txtRemarks.Name = "txtRemarks";
      this.txtRemarks.Size = new System.Drawing.Size(325, 65);
      this.txtRemarks.TabIndex = 3;
      // 
      // lblRemarks
      // 
      this.lblRemarks.AutoSize = true;
      this.lblRemarks.Location = new System.Drawing.Point(15, 138);
      this.lblRemarks.Name = "lblRemarks";
      this.lblRemarks.Size = new System.Drawing.Size(52, 13);
      this.lblRemarks.TabIndex = 4;
      this.lblRemarks.Text = "Remarks:";
      // 
      // frmGeneralInformation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.lblRemarks);
      this.Controls.Add(this.txtRemarks);
      this.Controls.Add(this.txtWellNumber);
      this.Controls.Add(this.lblWellNumber);
      this.Controls.Add(this.txtWSSN);
      this.Controls.Add(this.lblWSSN);
      this.Controls.Add(this.lblGeneralInformation);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmGeneralInformation";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmGeneralInformation";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblGeneralInformation;
    private System.Windows.Forms.Label lblWSSN;
    private System.Windows.Forms.TextBox txtWSSN;
    private System.Windows.Forms.TextBox txtWellNumber;
    private System.Windows.Forms.Label lblWellNumber;
    private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtRemarks;
    private System.Windows.Forms.Label lblRemarks;
  }
}
