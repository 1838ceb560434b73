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
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblPWSID = new System.Windows.Forms.Label();
      this.txtPWSID = new System.Windows.Forms.TextBox();
      this.txtPWSName = new System.Windows.Forms.TextBox();
      this.lblPWSName = new System.Windows.Forms.Label();
      this.txtSourceID = new System.Windows.Forms.TextBox();
      this.lblSourceID = new System.Windows.Forms.Label();
      this.txtSourceName = new System.Windows.Forms.TextBox();
      this.lblSourceName = new System.Windows.Forms.Label();
      this.txtPlantID = new System.Windows.Forms.TextBox();
      this.lblPlantID = new System.Windows.Forms.Label();
      this.txtCounty = new System.Windows.Forms.TextBox();
      this.lblCounty = new System.Windows.Forms.Label();
      this.txtSubmittedBy = new System.Windows.Forms.TextBox();
      this.lblSubmittedBy = new System.Windows.Forms.Label();
      this.txtCertificationNumber = new System.Windows.Forms.TextBox();
      this.lblCertificationNumber = new System.Windows.Forms.Label();
      this.txtTelephoneNumber = new System.Windows.Forms.TextBox();
      this.lblTelephoneNumber = new System.Windows.Forms.Label();
      this.txtPopulationServed = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtMinGrabReq = new System.Windows.Forms.TextBox();
      this.lblMinGrabReq = new System.Windows.Forms.Label();
      this.txtMeasuredContinuously = new System.Windows.Forms.TextBox();
      this.lblMeasuredContinuously = new System.Windows.Forms.Label();
      this.txtLogRequired = new System.Windows.Forms.TextBox();
      this.lblLogRequired = new System.Windows.Forms.Label();
      this.txtRemovalCredit = new System.Windows.Forms.TextBox();
      this.lblRemovalCredit = new System.Windows.Forms.Label();
      this.txtLogReduction = new System.Windows.Forms.TextBox();
      this.lblLogReduction = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Location = new System.Drawing.Point(12, 9);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(99, 13);
      this.lblTitle.TabIndex = 5;
      this.lblTitle.Text = "General Information";
      // 
      // lblPWSID
      // 
      this.lblPWSID.AutoSize = true;
      this.lblPWSID.Location = new System.Drawing.Point(15, 40);
      this.lblPWSID.Name = "lblPWSID";
      this.lblPWSID.Size = new System.Drawing.Size(49, 13);
      this.lblPWSID.TabIndex = 6;
      this.lblPWSID.Text = "PWS ID:";
      // 
      // txtPWSID
      // 
      this.txtPWSID.Location = new System.Drawing.Point(23, 56);
      this.txtPWSID.Name = "txtPWSID";
      this.txtPWSID.Size = new System.Drawing.Size(100, 20);
      this.txtPWSID.TabIndex = 7;
      // 
      // txtPWSName
      // 
      this.txtPWSName.Location = new System.Drawing.Point(160, 56);
      this.txtPWSName.Name = "txtPWSName";
      this.txtPWSName.Size = new System.Drawing.Size(200, 20);
      this.txtPWSName.TabIndex = 9;
      // 
      // lblPWSName
      // 
      this.lblPWSName.AutoSize = true;
      this.lblPWSName.Location = new System.Drawing.Point(152, 40);
      this.lblPWSName.Name = "lblPWSName";
      this.lblPWSName.Size = new System.Drawing.Size(66, 13);
      this.lblPWSName.TabIndex = 8;
      this.lblPWSName.Text = "PWS Name:";
      // 
      // txtSourceID
      // 
      this.txtSourceID.Location = new System.Drawing.Point(23, 140);
      this.txtSourceID.Name = "txtSourceID";
      this.txtSourceID.Size = new System.Drawing.Size(100, 20);
      this.txtSourceID.TabIndex = 11;
      // 
      // lblSourceID
      // 
      this.lblSourceID.AutoSize = true;
      this.lblSourceID.Location = new System.Drawing.Point(15, 124);
      this.lblSourceID.Name = "lblSourceID";
      this.lblSourceID.Size = new System.Drawing.Size(58, 13);
      this.lblSourceID.TabIndex = 10;
      this.lblSourceID.Text = "Source ID:";
      // 
      // txtSourceName
      // 
      this.txtSourceName.Location = new System.Drawing.Point(160, 140);
      this.txtSourceName.Name = "txtSourceName";
      this.txtSourceName.Size = new System.Drawing.Size(200, 20);
      this.txtSourceName.TabIndex = 13;
      // 
      // lblSourceName
      // 
      this.lblSourceName.AutoSize = true;
      this.lblSourceName.Location = new System.Drawing.Point(152, 124);
      this.lblSourceName.Name = "lblSourceName";
      this.lblSourceName.Size = new System.Drawing.Size(75, 13);
      this.lblSourceName.TabIndex = 12;
      this.lblSourceName.Text = "Source Name:";
      // 
      // txtPlantID
      // 
      this.txtPlantID.Location = new System.Drawing.Point(23, 182);
      this.txtPlantID.Name = "txtPlantID";
      this.txtPlantID.Size = new System.Drawing.Size(100, 20);
      this.txtPlantID.TabIndex = 15;
      // 
      // lblPlantID
      // 
      this.lblPlantID.AutoSize = true;
      this.lblPlantID.Location = new System.Drawing.Point(15, 166);
      this.lblPlantID.Name = "lblPlantID";
      this.lblPlantID.Size = new System.Drawing.Size(48, 13);
      this.lblPlantID.TabIndex = 14;
      this.lblPlantID.Text = "Plant ID:";
      // 
      // txtCounty
      // 
      this.txtCounty.Location = new System.Drawing.Point(23, 98);
      this.txtCounty.Name = "txtCounty";
      this.txtCounty.Size = new System.Drawing.Size(100, 20);
      this.txtCounty.TabIndex = 17;
      // 
      // lblCounty
      // 
      this.lblCounty.AutoSize = true;
      this.lblCounty.Location = new System.Drawing.Point(15, 82);
      this.lblCounty.Name = "lblCounty";
      this.lblCounty.Size = new System.Drawing.Size(43, 13);
      this.lblCounty.TabIndex = 16;
      this.lblCounty.Text = "County:";
      // 
      // txtSubmittedBy
      // 
      this.txtSubmittedBy.Location = new System.Drawing.Point(160, 98);
      this.txtSubmittedBy.Name = "txtSubmittedBy";
      this.txtSubmittedBy.Size = new System.Drawing.Size(200, 20);
      this.txtSubmittedBy.TabIndex = 19;
      // 
      // lblSubmittedBy
      // 
      this.lblSubmittedBy.AutoSize = true;
      this.lblSubmittedBy.Location = new System.Drawing.Point(152, 82);
      this.lblSubmittedBy.Name = "lblSubmittedBy";
      this.lblSubmittedBy.Size = new System.Drawing.Size(107, 13);
      this.lblSubmittedBy.TabIndex = 18;
      this.lblSubmittedBy.Text = "Report Submitted By:";
      // 
      // txtCertificationNumber
      // 
      this.txtCertificationNumber.Location = new System.Drawing.Point(160, 182);
      this.txtCertificationNumber.Name = "txtCertificationNumber";
      this.txtCertificationNumber.Size = new System.Drawing.Size(200, 20);
      this.txtCertificationNumber.TabIndex = 21;
      // 
      // lblCertificationNumber
      // 
      this.lblCertificationNumber.AutoSize = true;
      this.lblCertificationNumber.Location = new System.Drawing.Point(152, 166);
      this.lblCertificationNumber.Name = "lblCertificationNumber";
      this.lblCertificationNumber.Size = new System.Drawing.Size(85, 13);
      this.lblCertificationNumber.TabIndex = 20;
      this.lblCertificationNumber.Text = "WTPO Cert. No:";
      // 
      // txtTelephoneNumber
      // 
      this.txtTelephoneNumber.Location = new System.Drawing.Point(23, 224);
      this.txtTelephoneNumber.Name = "txtTelephoneNumber";
      this.txtTelephoneNumber.Size = new System.Drawing.Size(200, 20);
      this.txtTelephoneNumber.TabIndex = 23;
      // 
      // lblTelephoneNumber
      // 
      this.lblTelephoneNumber.AutoSize = true;
      this.lblTelephoneNumber.Location = new System.Drawing.Point(15, 208);
      this.lblTelephoneNumber.Name = "lblTelephoneNumber";
      this.lblTelephoneNumber.Size = new System.Drawing.Size(101, 13);
      this.lblTelephoneNumber.TabIndex = 22;
      this.lblTelephoneNumber.Text = "Telephone Number:";
      // 
      // txtPopulationServed
      // 
      this.txtPopulationServed.Location = new System.Drawing.Point(23, 266);
      this.txtPopulationServed.Name = "txtPopulationServed";
      this.txtPopulationServed.Size = new System.Drawing.Size(200, 20);
      this.txtPopulationServed.TabIndex = 25;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(15, 250);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(97, 13);
      this.label1.TabIndex = 24;
      this.label1.Text = "Population Served:";
      // 
      // txtMinGrabReq
      // 
      this.txtMinGrabReq.Location = new System.Drawing.Point(23, 308);
      this.txtMinGrabReq.Name = "txtMinGrabReq";
      this.txtMinGrabReq.Size = new System.Drawing.Size(200, 20);
      this.txtMinGrabReq.TabIndex = 27;
      // 
      // lblMinGrabReq
      // 
      this.lblMinGrabReq.AutoSize = true;
      this.lblMinGrabReq.Location = new System.Drawing.Point(15, 292);
      this.lblMinGrabReq.Name = "lblMinGrabReq";
      this.lblMinGrabReq.Size = new System.Drawing.Size(140, 13);
      this.lblMinGrabReq.TabIndex = 26;
      this.lblMinGrabReq.Text = "Min. Grab Sample Required:";
      // 
      // txtMeasuredContinuously
      // 
      this.txtMeasuredContinuously.Location = new System.Drawing.Point(23, 350);
      this.txtMeasuredContinuously.Name = "txtMeasuredContinuously";
      this.txtMeasuredContinuously.Size = new System.Drawing.Size(100, 20);
      this.txtMeasuredContinuously.TabIndex = 29;
      // 
      // lblMeasuredContinuously
      // 
      this.lblMeasuredContinuously.AutoSize = true;
      this.lblMeasuredContinuously.Location = new System.Drawing.Point(15, 334);
      this.lblMeasuredContinuously.Name = "lblMeasuredContinuously";
      this.lblMeasuredContinuously.Size = new System.Drawing.Size(235, 13);
      this.lblMeasuredContinuously.TabIndex = 28;
      this.lblMeasuredContinuously.Text = "Residuals Normally Measured Continously (Y/N):";
      // 
      // txtLogRequired
      // 
      this.txtLogRequired.Location = new System.Drawing.Point(23, 392);
      this.txtLogRequired.Name = "txtLogRequired";
      this.txtLogRequired.Size = new System.Drawing.Size(100, 20);
      this.txtLogRequired.TabIndex = 31;
      // 
      // lblLogRequired
      // 
      this.lblLogRequired.AutoSize = true;
      this.lblLogRequired.Location = new System.Drawing.Point(15, 376);
      this.lblLogRequired.Name = "lblLogRequired";
      this.lblLogRequired.Size = new System.Drawing.Size(161, 13);
      this.lblLogRequired.TabIndex = 30;
      this.lblLogRequired.Text = "Overall Log Treatment Required:";
      // 
      // txtRemovalCredit
      // 
      this.txtRemovalCredit.Location = new System.Drawing.Point(23, 434);
      this.txtRemovalCredit.Name = "txtRemovalCredit";
      this.txtRemovalCredit.Size = new System.Drawing.Size(100, 20);
      this.txtRemovalCredit.TabIndex = 33;
      // 
      // lblRemovalCredit
      // 
      this.lblRemovalCredit.AutoSize = true;
      this.lblRemovalCredit.Location = new System.Drawing.Point(15, 418);
      this.lblRemovalCredit.Name = "lblRemovalCredit";
      this.lblRemovalCredit.Size = new System.Drawing.Size(145, 13);
      this.lblRemovalCredit.TabIndex = 32;
      this.lblRemovalCredit.Text = "Filtration Log Removal Credit:";
      // 
      // txtLogReduction
      // 
      this.txtLogReduction.Location = new System.Drawing.Point(23, 476);
      this.txtLogReduction.Name = "txtLogReduction";
      this.txtLogReduction.Size = new System.Drawing.Size(100, 20);
      this.txtLogReduction.TabIndex = 35;
      // 
      // lblLogReduction
      // 
      this.lblLogReduction.AutoSize = true;
      this.lblLogReduction.Location = new System.Drawing.Point(15, 460);
      this.lblLogReduction.Name = "lblLogReduction";
      this.lblLogReduction.Size = new System.Drawing.Size(184, 13);
      this.lblLogReduction.TabIndex = 34;
      this.lblLogReduction.Text = "Required Disinfection Log Reduction:";
      // 
      // frmGeneralInformation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.txtLogReduction);
      this.Controls.Add(this.lblLogReduction);
      this.Controls.Add(this.txtRemovalCredit);
      this.Controls.Add(this.lblRemovalCredit);
      this.Controls.Add(this.txtLogRequired);
      this.Controls.Add(this.lblLogRequired);
      this.Controls.Add(this.txtMeasuredContinuously);
      this.Controls.Add(this.lblMeasuredContinuously);
      this.Controls.Add(this.txtMinGrabReq);
      this.Controls.Add(this.lblMinGrabReq);
      this.Controls.Add(this.txtPopulationServed);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.txtTelephoneNumber);
      this.Controls.Add(this.lblTelephoneNumber);
      this.Controls.Add(this.txtCertificationNumber);
      this.Controls.Add(this.lblCertificationNumber);
      this.Controls.Add(this.txtSubmittedBy);
      this.Controls.Add(this.lblSubmittedBy);
      this.Controls.Add(this.txtCounty);
      this.Controls.Add(this.lblCounty);
      this.Controls.Add(this.txtPlantID);
      this.Controls.Add(this.lblPlantID);
      this.Controls.Add(this.txtSourceName);
      this.Controls.Add(this.lblSourceName);
      this.Controls.Add(this.txtSourceID);
      this.Controls.Add(this.lblSourceID);
      this.Controls.Add(this.txtPWSName);
      this.Controls.Add(this.lblPWSName);
      this.Controls.Add(this.txtPWSID);
      this.Controls.Add(this.lblPWSID);
      this.Controls.Add(this.lblTitle);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmGeneralInformation";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmGeneralProperties";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblPWSID;
    private System.Windows.Forms.TextBox txtPWSID;
    private System.Windows.Forms.TextBox txtPWSName;
    private System.Windows.Forms.Label lblPWSName;
    private System.Windows.Forms.TextBox txtSourceID;
    private System.Windows.Forms.Label lblSourceID;
    private System.Windows.Forms.TextBox txtSourceName;
    private System.Windows.Forms.Label lblSourceName;
    private System.Windows.Forms.TextBox txtPlantID;
    private System.Windows.Forms.Label lblPlantID;
    private System.Windows.Forms.TextBox txtCounty;
    private System.Windows.Forms.Label lblCounty;
    private System.Windows.Forms.TextBox txtSubmittedBy;
    private System.Windows.Forms.Label lblSubmittedBy;
    private System.Windows.Forms.TextBox txtCertificationNumber;
    private System.Windows.Forms.Label lblCertificationNumber;
    private System.Windows.Forms.TextBox txtTelephoneNumber;
    private System.Windows.Forms.Label lblTelephoneNumber;
    private System.Windows.Forms.TextBox txtPopulationServed;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtMinGrabReq;
    private System.Windows.Forms.Label lblMinGrabReq;
    private System.Windows.Forms.TextBox txtMeasuredContinuously;
    private System.Windows.Forms.Label lblMeasuredContinuously;
    private System.Windows.Forms.TextBox txtLogRequired;
    private System.Windows.Forms.Label lblLogRequired;
    private System.Windows.Forms.TextBox txtRemovalCredit;
    private System.Windows.Forms.Label lblRemovalCredit;
    private System.Windows.Forms.TextBox txtLogReduction;
    private System.Windows.Forms.Label lblLogReduction;
  }
}
