namespace CyvaRix
{
    partial class frmGeneralInformation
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
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblMunicipality = new System.Windows.Forms.Label();
            this.txtMunicipality = new System.Windows.Forms.TextBox();
            this.txtPreparedBy = new System.Windows.Forms.TextBox();
            this.lblPreparedBy = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.lblPermitExpDate = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.atbPermitExpDate = new ZendeLia.ZendeLiaTextBox();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtWatershed = new System.Windows.Forms.TextBox();
            this.lblWatershed = new System.Windows.Forms.Label();
            this.txtLaboratories = new System.Windows.Forms.TextBox();
            this.lblLaboratories = new System.Windows.Forms.Label();
            this.txtOutfallNumber = new System.Windows.Forms.TextBox();
            this.lblOutfallNumber = new System.Windows.Forms.Label();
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
            // lblMunicipality
            // 
            this.lblMunicipality.AutoSize = true;
            this.lblMunicipality.Location = new System.Drawing.Point(12, 92);
            this.lblMunicipality.Name = "lblMunicipality";
            this.lblMunicipality.Size = new System.Drawing.Size(65, 13);
            this.lblMunicipality.TabIndex = 2;
            this.lblMunicipality.Text = "Municipality:";
            // 
            // txtMunicipality
            // 
            this.txtMunicipality.Location = new System.Drawing.Point(25, 108);
            this.txtMunicipality.Name = "txtMunicipality";
            this.txtMunicipality.Size = new System.Drawing.Size(125, 20);
            this.txtMunicipality.TabIndex = 2;
            // 
            // txtPreparedBy
            // 
            this.txtPreparedBy.Location = new System.Drawing.Point(25, 416);
            this.txtPreparedBy.Name = "txtPreparedBy";
            this.txtPreparedBy.Size = new System.Drawing.Size(309, 20);
            this.txtPreparedBy.TabIndex = 9;
            // 
            // lblPreparedBy
            // 
            this.lblPreparedBy.AutoSize = true;
            this.lblPreparedBy.Location = new System.Drawing.Point(12, 400);
            this.lblPreparedBy.Name = "lblPreparedBy";
            this.lblPreparedBy.Size = new System.Drawing.Size(68, 13);
            this.lblPreparedBy.TabIndex = 9;
            this.lblPreparedBy.Text = "Prepared By:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(25, 284);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(125, 20);
            this.txtPermitNumber.TabIndex = 6;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(12, 268);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 6;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // lblPermitExpDate
            // 
            this.lblPermitExpDate.AutoSize = true;
            this.lblPermitExpDate.Location = new System.Drawing.Point(12, 356);
            this.lblPermitExpDate.Name = "lblPermitExpDate";
            this.lblPermitExpDate.Size = new System.Drawing.Size(114, 13);
            this.lblPermitExpDate.TabIndex = 8;
            this.lblPermitExpDate.Text = "Permit Expiration Date:";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(25, 460);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(125, 20);
            this.txtTitle.TabIndex = 10;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 444);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "Title:";
            // 
            // atbPermitExpDate
            // 
            this.atbPermitExpDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbPermitExpDate.Location = new System.Drawing.Point(25, 372);
            this.atbPermitExpDate.Name = "atbPermitExpDate";
            this.atbPermitExpDate.Size = new System.Drawing.Size(125, 20);
            this.atbPermitExpDate.TabIndex = 8;
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(25, 152);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(125, 20);
            this.txtCounty.TabIndex = 3;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 136);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 3;
            this.lblCounty.Text = "County:";
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(25, 64);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(309, 20);
            this.txtFacilityName.TabIndex = 1;
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(12, 48);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(73, 13);
            this.lblFacilityName.TabIndex = 1;
            this.lblFacilityName.Text = "Facility Name:";
            // 
            // txtWatershed
            // 
            this.txtWatershed.Location = new System.Drawing.Point(25, 196);
            this.txtWatershed.Name = "txtWatershed";
            this.txtWatershed.Size = new System.Drawing.Size(125, 20);
            this.txtWatershed.TabIndex = 4;
            // 
            // lblWatershed
            // 
            this.lblWatershed.AutoSize = true;
            this.lblWatershed.Location = new System.Drawing.Point(12, 180);
            this.lblWatershed.Name = "lblWatershed";
            this.lblWatershed.Size = new System.Drawing.Size(62, 13);
            this.lblWatershed.TabIndex = 4;
            this.lblWatershed.Text = "Watershed:";
            // 
            // txtLaboratories
            // 
            this.txtLaboratories.Location = new System.Drawing.Point(25, 240);
            this.txtLaboratories.Name = "txtLaboratories";
            this.txtLaboratories.Size = new System.Drawing.Size(125, 20);
            this.txtLaboratories.TabIndex = 5;
            // 
            // lblLaboratories
            // 
            this.lblLaboratories.AutoSize = true;
            this.lblLaboratories.Location = new System.Drawing.Point(12, 224);
            this.lblLaboratories.Name = "lblLaboratories";
            this.lblLaboratories.Size = new System.Drawing.Size(68, 13);
            this.lblLaboratories.TabIndex = 5;
            this.lblLaboratories.Text = "Laboratories:";
            // 
            // txtOutfallNumber
            // 
            this.txtOutfallNumber.Location = new System.Drawing.Point(25, 328);
            this.txtOutfallNumber.Name = "txtOutfallNumber";
            this.txtOutfallNumber.Size = new System.Drawing.Size(125, 20);
            this.txtOutfallNumber.TabIndex = 7;
            // 
            // lblOutfallNumber
            // 
            this.lblOutfallNumber.AutoSize = true;
            this.lblOutfallNumber.Location = new System.Drawing.Point(12, 312);
            this.lblOutfallNumber.Name = "lblOutfallNumber";
            this.lblOutfallNumber.Size = new System.Drawing.Size(80, 13);
            this.lblOutfallNumber.TabIndex = 7;
            this.lblOutfallNumber.Text = "Outfall Number:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtOutfallNumber);
            this.Controls.Add(this.lblOutfallNumber);
            this.Controls.Add(this.txtLaboratories);
            this.Controls.Add(this.lblLaboratories);
            this.Controls.Add(this.txtWatershed);
            this.Controls.Add(this.lblWatershed);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.atbPermitExpDate);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblPermitExpDate);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtPreparedBy);
            this.Controls.Add(this.lblPreparedBy);
            this.Controls.Add(this.txtMunicipality);
            this.Controls.Add(this.lblMunicipality);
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
        private System.Windows.Forms.Label lblMunicipality;
        private System.Windows.Forms.TextBox txtMunicipality;
        private System.Windows.Forms.TextBox txtPreparedBy;
        private System.Windows.Forms.Label lblPreparedBy;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.Label lblPermitExpDate;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblTitle;
        private ZendeLia.ZendeLiaTextBox atbPermitExpDate;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.Label lblCounty;
        private System.Windows.Forms.TextBox txtFacilityName;
        private System.Windows.Forms.Label lblFacilityName;
        private System.Windows.Forms.TextBox txtWatershed;
        private System.Windows.Forms.Label lblWatershed;
        private System.Windows.Forms.TextBox txtLaboratories;
        private System.Windows.Forms.Label lblLaboratories;
        private System.Windows.Forms.TextBox txtOutfallNumber;
        private System.Windows.Forms.Label lblOutfallNumber;
    }
}
