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
      this.btnReset = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Location = new System.Drawing.Point(12, 9);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(99, 13);
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "General Information";
      // 
      // lblPWSID
      // 
      this.lblPWSID.AutoSize = true;
      this.lblPWSID.Location = new System.Drawing.Point(15, 40);
      this.lblPWSID.Name = "lblPWSID";
      this.lblPWSID.Size = new System.Drawing.Size(49, 13);
      this.lblPWSID.TabIndex = 1;
      this.lblPWSID.Text = "PWS ID:";
      // 
      // txtPWSID
      // 
      this.txtPWSID.Location = new System.Drawing.Point(23, 56);
      this.txtPWSID.Name = "txtPWSID";
      this.txtPWSID.Size = new System.Drawing.Size(100, 20);
      this.txtPWSID.TabIndex = 2;
      // 
      // txtPWSName
      // 
      this.txtPWSName.Location = new System.Drawing.Point(23, 98);
      this.txtPWSName.Name = "txtPWSName";
      this.txtPWSName.Size = new System.Drawing.Size(200, 20);
      this.txtPWSName.TabIndex = 4;
      // 
      // lblPWSName
      // 
      this.lblPWSName.AutoSize = true;
      this.lblPWSName.Location = new System.Drawing.Point(15, 82);
      this.lblPWSName.Name = "lblPWSName";
      this.lblPWSName.Size = new System.Drawing.Size(66, 13);
      this.lblPWSName.TabIndex = 3;
      this.lblPWSName.Text = "PWS Name:";
      // 
      // txtSourceID
      // 
      this.txtSourceID.Location = new System.Drawing.Point(23, 140);
      this.txtSourceID.Name = "txtSourceID";
      this.txtSourceID.Size = new System.Drawing.Size(100, 20);
      this.txtSourceID.TabIndex = 6;
      // 
      // lblSourceID
      // 
      this.lblSourceID.AutoSize = true;
      this.lblSourceID.Location = new System.Drawing.Point(15, 124);
      this.lblSourceID.Name = "lblSourceID";
      this.lblSourceID.Size = new System.Drawing.Size(58, 13);
      this.lblSourceID.TabIndex = 5;
      this.lblSourceID.Text = "Source ID:";
      // 
      // txtSourceName
      // 
      this.txtSourceName.Location = new System.Drawing.Point(23, 182);
      this.txtSourceName.Name = "txtSourceName";
      this.txtSourceName.Size = new System.Drawing.Size(200, 20);
      this.txtSourceName.TabIndex = 8;
      // 
      // lblSourceName
      // 
      this.lblSourceName.AutoSize = true;
      this.lblSourceName.Location = new System.Drawing.Point(15, 166);
      this.lblSourceName.Name = "lblSourceName";
      this.lblSourceName.Size = new System.Drawing.Size(75, 13);
      this.lblSourceName.TabIndex = 7;
      this.lblSourceName.Text = "Source Name:";
      // 
      // txtPlantID
      // 
      this.txtPlantID.Location = new System.Drawing.Point(23, 224);
      this.txtPlantID.Name = "txtPlantID";
      this.txtPlantID.Size = new System.Drawing.Size(100, 20);
      this.txtPlantID.TabIndex = 10;
      // 
      // lblPlantID
      // 
      this.lblPlantID.AutoSize = true;
      this.lblPlantID.Location = new System.Drawing.Point(15, 208);
      this.lblPlantID.Name = "lblPlantID";
      this.lblPlantID.Size = new System.Drawing.Size(48, 13);
      this.lblPlantID.TabIndex = 9;
      this.lblPlantID.Text = "Plant ID:";
      // 
      // txtCounty
      // 
      this.txtCounty.Location = new System.Drawing.Point(23, 266);
      this.txtCounty.Name = "txtCounty";
      this.txtCounty.Size = new System.Drawing.Size(100, 20);
      this.txtCounty.TabIndex = 12;
      // 
      // lblCounty
      // 
      this.lblCounty.AutoSize = true;
      this.lblCounty.Location = new System.Drawing.Point(15, 250);
      this.lblCounty.Name = "lblCounty";
      this.lblCounty.Size = new System.Drawing.Size(43, 13);
      this.lblCounty.TabIndex = 11;
      this.lblCounty.Text = "County:";
      // 
      // txtSubmittedBy
      // 
      this.txtSubmittedBy.Location = new System.Drawing.Point(23, 320);
      this.txtSubmittedBy.Name = "txtSubmittedBy";
      this.txtSubmittedBy.Size = new System.Drawing.Size(200, 20);
      this.txtSubmittedBy.TabIndex = 14;
      // 
      // lblSubmittedBy
      // 
      this.lblSubmittedBy.AutoSize = true;
      this.lblSubmittedBy.Location = new System.Drawing.Point(15, 304);
      this.lblSubmittedBy.Name = "lblSubmittedBy";
      this.lblSubmittedBy.Size = new System.Drawing.Size(107, 13);
      this.lblSubmittedBy.TabIndex = 13;
      this.lblSubmittedBy.Text = "Report Submitted By:";
      // 
      // txtCertificationNumber
      // 
      this.txtCertificationNumber.Location = new System.Drawing.Point(23, 362);
      this.txtCertificationNumber.Name = "txtCertificationNumber";
      this.txtCertificationNumber.Size = new System.Drawing.Size(200, 20);
      this.txtCertificationNumber.TabIndex = 16;
      // 
      // lblCertificationNumber
      // 
      this.lblCertificationNumber.AutoSize = true;
      this.lblCertificationNumber.Location = new System.Drawing.Point(15, 346);
      this.lblCertificationNumber.Name = "lblCertificationNumber";
      this.lblCertificationNumber.Size = new System.Drawing.Size(112, 13);
      this.lblCertificationNumber.TabIndex = 15;
      this.lblCertificationNumber.Text = "BTO/WTPO Cert. No:";
      // 
      // txtTelephoneNumber
      // 
      this.txtTelephoneNumber.Location = new System.Drawing.Point(23, 404);
      this.txtTelephoneNumber.Name = "txtTelephoneNumber";
      this.txtTelephoneNumber.Size = new System.Drawing.Size(200, 20);
      this.txtTelephoneNumber.TabIndex = 18;
      // 
      // lblTelephoneNumber
      // 
      this.lblTelephoneNumber.AutoSize = true;
      this.lblTelephoneNumber.Location = new System.Drawing.Point(15, 388);
      this.lblTelephoneNumber.Name = "lblTelephoneNumber";
      this.lblTelephoneNumber.Size = new System.Drawing.Size(101, 13);
      this.lblTelephoneNumber.TabIndex = 17;
      this.lblTelephoneNumber.Text = "Telephone Number:";
      // 
      // btnReset
      // 
      this.btnReset.Location = new System.Drawing.Point(300, 9);
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new System.Drawing.Size(60, 22);
      this.btnReset.TabIndex = 19;
      this.btnReset.Text = "Reset";
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // frmGeneralInformation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.btnReset);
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
    private System.Windows.Forms.Button btnReset;
  }
}
