namespace CyvaRix
{
    partial class frmGeneralInformation
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.lblPWSName = new System.Windows.Forms.Label();
            this.txtSubmittedBy = new System.Windows.Forms.TextBox();
            this.lblSubmittedBy = new System.Windows.Forms.Label();
            this.txtSubmitterTitle = new System.Windows.Forms.TextBox();
            this.lblSubmitterTitle = new System.Windows.Forms.Label();
            this.txtOfficePhone = new System.Windows.Forms.TextBox();
            this.lblOfficePhone = new System.Windows.Forms.Label();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.lblContactName = new System.Windows.Forms.Label();
            this.txtCellPhone = new System.Windows.Forms.TextBox();
            this.lblCellPhone = new System.Windows.Forms.Label();
            this.txtEmailAddress = new System.Windows.Forms.TextBox();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.grpIncludedPages = new System.Windows.Forms.GroupBox();
            this.chkSWTRMonthly = new System.Windows.Forms.CheckBox();
            this.chkSWTRDistribution = new System.Windows.Forms.CheckBox();
            this.chkCTDetermination = new System.Windows.Forms.CheckBox();
            this.chkSupplemental = new System.Windows.Forms.CheckBox();
            this.chkFluoride = new System.Windows.Forms.CheckBox();
            this.chkSummary = new System.Windows.Forms.CheckBox();
            this.grpIncludedPages.SuspendLayout();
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
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(23, 117);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(100, 20);
            this.txtPWSID.TabIndex = 7;
            // 
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(23, 56);
            this.txtPWSName.Multiline = true;
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(200, 40);
            this.txtPWSName.TabIndex = 9;
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(15, 40);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 8;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // txtSubmittedBy
            // 
            this.txtSubmittedBy.Location = new System.Drawing.Point(23, 158);
            this.txtSubmittedBy.Name = "txtSubmittedBy";
            this.txtSubmittedBy.Size = new System.Drawing.Size(200, 20);
            this.txtSubmittedBy.TabIndex = 19;
            // 
            // lblSubmittedBy
            // 
            this.lblSubmittedBy.AutoSize = true;
            this.lblSubmittedBy.Location = new System.Drawing.Point(15, 142);
            this.lblSubmittedBy.Name = "lblSubmittedBy";
            this.lblSubmittedBy.Size = new System.Drawing.Size(107, 13);
            this.lblSubmittedBy.TabIndex = 18;
            this.lblSubmittedBy.Text = "Report Submitted By:";
            // 
            // txtSubmitterTitle
            // 
            this.txtSubmitterTitle.Location = new System.Drawing.Point(23, 199);
            this.txtSubmitterTitle.Name = "txtSubmitterTitle";
            this.txtSubmitterTitle.Size = new System.Drawing.Size(200, 20);
            this.txtSubmitterTitle.TabIndex = 21;
            // 
            // lblSubmitterTitle
            // 
            this.lblSubmitterTitle.AutoSize = true;
            this.lblSubmitterTitle.Location = new System.Drawing.Point(15, 183);
            this.lblSubmitterTitle.Name = "lblSubmitterTitle";
            this.lblSubmitterTitle.Size = new System.Drawing.Size(77, 13);
            this.lblSubmitterTitle.TabIndex = 20;
            this.lblSubmitterTitle.Text = "Submitter Title:";
            // 
            // txtOfficePhone
            // 
            this.txtOfficePhone.Location = new System.Drawing.Point(23, 281);
            this.txtOfficePhone.Name = "txtOfficePhone";
            this.txtOfficePhone.Size = new System.Drawing.Size(120, 20);
            this.txtOfficePhone.TabIndex = 23;
            // 
            // lblOfficePhone
            // 
            this.lblOfficePhone.AutoSize = true;
            this.lblOfficePhone.Location = new System.Drawing.Point(15, 265);
            this.lblOfficePhone.Name = "lblOfficePhone";
            this.lblOfficePhone.Size = new System.Drawing.Size(72, 13);
            this.lblOfficePhone.TabIndex = 22;
            this.lblOfficePhone.Text = "Office Phone:";
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(15, 101);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(49, 13);
            this.lblPWSID.TabIndex = 6;
            this.lblPWSID.Text = "PWS ID:";
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new System.Drawing.Point(23, 240);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(200, 20);
            this.txtContactName.TabIndex = 25;
            // 
            // lblContactName
            // 
            this.lblContactName.AutoSize = true;
            this.lblContactName.Location = new System.Drawing.Point(15, 224);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new System.Drawing.Size(78, 13);
            this.lblContactName.TabIndex = 24;
            this.lblContactName.Text = "Contact Name:";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.Location = new System.Drawing.Point(170, 281);
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Size = new System.Drawing.Size(120, 20);
            this.txtCellPhone.TabIndex = 27;
            // 
            // lblCellPhone
            // 
            this.lblCellPhone.AutoSize = true;
            this.lblCellPhone.Location = new System.Drawing.Point(162, 265);
            this.lblCellPhone.Name = "lblCellPhone";
            this.lblCellPhone.Size = new System.Drawing.Size(61, 13);
            this.lblCellPhone.TabIndex = 26;
            this.lblCellPhone.Text = "Cell Phone:";
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(23, 324);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(200, 20);
            this.txtEmailAddress.TabIndex = 29;
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.Location = new System.Drawing.Point(15, 308);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(76, 13);
            this.lblEmailAddress.TabIndex = 28;
            this.lblEmailAddress.Text = "Email Address:";
            // 
            // grpIncludedPages
            // 
            this.grpIncludedPages.Controls.Add(this.chkSWTRMonthly);
            this.grpIncludedPages.Controls.Add(this.chkSWTRDistribution);
            this.grpIncludedPages.Controls.Add(this.chkCTDetermination);
            this.grpIncludedPages.Controls.Add(this.chkSupplemental);
            this.grpIncludedPages.Controls.Add(this.chkFluoride);
            this.grpIncludedPages.Controls.Add(this.chkSummary);
            this.grpIncludedPages.Location = new System.Drawing.Point(18, 360);
            this.grpIncludedPages.Name = "grpIncludedPages";
            this.grpIncludedPages.Size = new System.Drawing.Size(272, 145);
            this.grpIncludedPages.TabIndex = 30;
            this.grpIncludedPages.TabStop = false;
            this.grpIncludedPages.Text = "Included Pages:";
            // 
            // chkSWTRMonthly
            // 
            this.chkSWTRMonthly.AutoSize = true;
            this.chkSWTRMonthly.Location = new System.Drawing.Point(15, 119);
            this.chkSWTRMonthly.Name = "chkSWTRMonthly";
            this.chkSWTRMonthly.Size = new System.Drawing.Size(128, 17);
            this.chkSWTRMonthly.TabIndex = 5;
            this.chkSWTRMonthly.Text = "SWTR DOH 331-023";
            this.chkSWTRMonthly.UseVisualStyleBackColor = true;
            // 
            // chkSWTRDistribution
            // 
            this.chkSWTRDistribution.AutoSize = true;
            this.chkSWTRDistribution.Location = new System.Drawing.Point(15, 99);
            this.chkSWTRDistribution.Name = "chkSWTRDistribution";
            this.chkSWTRDistribution.Size = new System.Drawing.Size(114, 17);
            this.chkSWTRDistribution.TabIndex = 4;
            this.chkSWTRDistribution.Text = "SWTR Distribution";
            this.chkSWTRDistribution.UseVisualStyleBackColor = true;
            // 
            // chkCTDetermination
            // 
            this.chkCTDetermination.AutoSize = true;
            this.chkCTDetermination.Location = new System.Drawing.Point(15, 79);
            this.chkCTDetermination.Name = "chkCTDetermination";
            this.chkCTDetermination.Size = new System.Drawing.Size(150, 17);
            this.chkCTDetermination.TabIndex = 3;
            this.chkCTDetermination.Text = "CT Determination 331-048";
            this.chkCTDetermination.UseVisualStyleBackColor = true;
            // 
            // chkSupplemental
            // 
            this.chkSupplemental.AutoSize = true;
            this.chkSupplemental.Location = new System.Drawing.Point(15, 59);
            this.chkSupplemental.Name = "chkSupplemental";
            this.chkSupplemental.Size = new System.Drawing.Size(159, 17);
            this.chkSupplemental.TabIndex = 2;
            this.chkSupplemental.Text = "Supplemental DOH 331-173";
            this.chkSupplemental.UseVisualStyleBackColor = true;
            // 
            // chkFluoride
            // 
            this.chkFluoride.AutoSize = true;
            this.chkFluoride.Location = new System.Drawing.Point(15, 39);
            this.chkFluoride.Name = "chkFluoride";
            this.chkFluoride.Size = new System.Drawing.Size(98, 17);
            this.chkFluoride.TabIndex = 1;
            this.chkFluoride.Text = "Fluoride Report";
            this.chkFluoride.UseVisualStyleBackColor = true;
            // 
            // chkSummary
            // 
            this.chkSummary.AutoSize = true;
            this.chkSummary.Location = new System.Drawing.Point(15, 19);
            this.chkSummary.Name = "chkSummary";
            this.chkSummary.Size = new System.Drawing.Size(138, 17);
            this.chkSummary.TabIndex = 0;
            this.chkSummary.Text = "Summary DOH 331-172";
            this.chkSummary.UseVisualStyleBackColor = true;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpIncludedPages);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.lblEmailAddress);
            this.Controls.Add(this.txtCellPhone);
            this.Controls.Add(this.lblCellPhone);
            this.Controls.Add(this.txtContactName);
            this.Controls.Add(this.lblContactName);
            this.Controls.Add(this.txtOfficePhone);
            this.Controls.Add(this.lblOfficePhone);
            this.Controls.Add(this.txtSubmitterTitle);
            this.Controls.Add(this.lblSubmitterTitle);
            this.Controls.Add(this.txtSubmittedBy);
            this.Controls.Add(this.lblSubmittedBy);
            this.Controls.Add(this.txtPWSName);
            this.Controls.Add(this.lblPWSName);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralProperties";
            this.grpIncludedPages.ResumeLayout(false);
            this.grpIncludedPages.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.TextBox txtPWSName;
        private System.Windows.Forms.Label lblPWSName;
        private System.Windows.Forms.TextBox txtSubmittedBy;
        private System.Windows.Forms.Label lblSubmittedBy;
        private System.Windows.Forms.TextBox txtSubmitterTitle;
        private System.Windows.Forms.Label lblSubmitterTitle;
        private System.Windows.Forms.TextBox txtOfficePhone;
        private System.Windows.Forms.Label lblOfficePhone;
        private System.Windows.Forms.Label lblPWSID;
        private System.Windows.Forms.TextBox txtContactName;
        private System.Windows.Forms.Label lblContactName;
        private System.Windows.Forms.TextBox txtCellPhone;
        private System.Windows.Forms.Label lblCellPhone;
        private System.Windows.Forms.TextBox txtEmailAddress;
        private System.Windows.Forms.Label lblEmailAddress;
        private System.Windows.Forms.GroupBox grpIncludedPages;
        private System.Windows.Forms.CheckBox chkSWTRMonthly;
        private System.Windows.Forms.CheckBox chkSWTRDistribution;
        private System.Windows.Forms.CheckBox chkCTDetermination;
        private System.Windows.Forms.CheckBox chkSupplemental;
        private System.Windows.Forms.CheckBox chkFluoride;
        private System.Windows.Forms.CheckBox chkSummary;
    }
}
