namespace CyvaRix {
    partial class frmGeneralInformation {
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblDischargerName = new System.Windows.Forms.Label();
            this.txtDischargerName = new System.Windows.Forms.TextBox();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.txtOrderNumber = new System.Windows.Forms.TextBox();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.txtDataEnteredBy = new System.Windows.Forms.TextBox();
            this.lblDataEnteredBy = new System.Windows.Forms.Label();
            this.txtQAPerformedBy = new System.Windows.Forms.TextBox();
            this.lblQAPerformedBy = new System.Windows.Forms.Label();
            this.grpbxAnalyticalLabContactInfo = new System.Windows.Forms.GroupBox();
            this.txtAnalyticalLabContact = new System.Windows.Forms.TextBox();
            this.lblAnalyticalLabContact = new System.Windows.Forms.Label();
            this.txtAnalyticalLabLocation = new System.Windows.Forms.TextBox();
            this.lblAnalyticalLabLocation = new System.Windows.Forms.Label();
            this.txtAnalyticalLabName = new System.Windows.Forms.TextBox();
            this.lblAnalyticalLabName = new System.Windows.Forms.Label();
            this.lblAdditionalNotes = new System.Windows.Forms.Label();
            this.txtAdditionalNotes = new System.Windows.Forms.TextBox();
            this.grpbxAnalyticalLabContactInfo.SuspendLayout();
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
            // lblDischargerName
            // 
            this.lblDischargerName.AutoSize = true;
            this.lblDischargerName.Location = new System.Drawing.Point(12, 40);
            this.lblDischargerName.Name = "lblDischargerName";
            this.lblDischargerName.Size = new System.Drawing.Size(92, 13);
            this.lblDischargerName.TabIndex = 1;
            this.lblDischargerName.Text = "Discharger Name:";
            // 
            // txtDischargerName
            // 
            this.txtDischargerName.Location = new System.Drawing.Point(27, 56);
            this.txtDischargerName.Name = "txtDischargerName";
            this.txtDischargerName.Size = new System.Drawing.Size(333, 20);
            this.txtDischargerName.TabIndex = 2;
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(12, 84);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(73, 13);
            this.lblFacilityName.TabIndex = 3;
            this.lblFacilityName.Text = "Facility Name:";
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(27, 100);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(333, 20);
            this.txtFacilityName.TabIndex = 4;
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Location = new System.Drawing.Point(27, 144);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Size = new System.Drawing.Size(333, 20);
            this.txtOrderNumber.TabIndex = 6;
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.AutoSize = true;
            this.lblOrderNumber.Location = new System.Drawing.Point(12, 128);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(76, 13);
            this.lblOrderNumber.TabIndex = 5;
            this.lblOrderNumber.Text = "Order Number:";
            // 
            // txtDataEnteredBy
            // 
            this.txtDataEnteredBy.Location = new System.Drawing.Point(27, 188);
            this.txtDataEnteredBy.Name = "txtDataEnteredBy";
            this.txtDataEnteredBy.Size = new System.Drawing.Size(333, 20);
            this.txtDataEnteredBy.TabIndex = 8;
            // 
            // lblDataEnteredBy
            // 
            this.lblDataEnteredBy.AutoSize = true;
            this.lblDataEnteredBy.Location = new System.Drawing.Point(12, 172);
            this.lblDataEnteredBy.Name = "lblDataEnteredBy";
            this.lblDataEnteredBy.Size = new System.Drawing.Size(88, 13);
            this.lblDataEnteredBy.TabIndex = 7;
            this.lblDataEnteredBy.Text = "Data Entered By:";
            // 
            // txtQAPerformedBy
            // 
            this.txtQAPerformedBy.Location = new System.Drawing.Point(27, 232);
            this.txtQAPerformedBy.Name = "txtQAPerformedBy";
            this.txtQAPerformedBy.Size = new System.Drawing.Size(333, 20);
            this.txtQAPerformedBy.TabIndex = 10;
            // 
            // lblQAPerformedBy
            // 
            this.lblQAPerformedBy.AutoSize = true;
            this.lblQAPerformedBy.Location = new System.Drawing.Point(12, 216);
            this.lblQAPerformedBy.Name = "lblQAPerformedBy";
            this.lblQAPerformedBy.Size = new System.Drawing.Size(91, 13);
            this.lblQAPerformedBy.TabIndex = 9;
            this.lblQAPerformedBy.Text = "QA Performed By:";
            // 
            // grpbxAnalyticalLabContactInfo
            // 
            this.grpbxAnalyticalLabContactInfo.Controls.Add(this.txtAnalyticalLabContact);
            this.grpbxAnalyticalLabContactInfo.Controls.Add(this.lblAnalyticalLabContact);
            this.grpbxAnalyticalLabContactInfo.Controls.Add(this.txtAnalyticalLabLocation);
            this.grpbxAnalyticalLabContactInfo.Controls.Add(this.lblAnalyticalLabLocation);
            this.grpbxAnalyticalLabContactInfo.Controls.Add(this.txtAnalyticalLabName);
            this.grpbxAnalyticalLabContactInfo.Controls.Add(this.lblAnalyticalLabName);
            this.grpbxAnalyticalLabContactInfo.Location = new System.Drawing.Point(15, 263);
            this.grpbxAnalyticalLabContactInfo.Name = "grpbxAnalyticalLabContactInfo";
            this.grpbxAnalyticalLabContactInfo.Size = new System.Drawing.Size(345, 155);
            this.grpbxAnalyticalLabContactInfo.TabIndex = 11;
            this.grpbxAnalyticalLabContactInfo.TabStop = false;
            this.grpbxAnalyticalLabContactInfo.Text = "Analytical Lab Contact Information";
            // 
            // txtAnalyticalLabContact
            // 
            this.txtAnalyticalLabContact.Location = new System.Drawing.Point(26, 125);
            this.txtAnalyticalLabContact.Name = "txtAnalyticalLabContact";
            this.txtAnalyticalLabContact.Size = new System.Drawing.Size(313, 20);
            this.txtAnalyticalLabContact.TabIndex = 17;
            // 
            // lblAnalyticalLabContact
            // 
            this.lblAnalyticalLabContact.AutoSize = true;
            this.lblAnalyticalLabContact.Location = new System.Drawing.Point(11, 109);
            this.lblAnalyticalLabContact.Name = "lblAnalyticalLabContact";
            this.lblAnalyticalLabContact.Size = new System.Drawing.Size(142, 13);
            this.lblAnalyticalLabContact.TabIndex = 16;
            this.lblAnalyticalLabContact.Text = "Contact and Phone Number:";
            // 
            // txtAnalyticalLabLocation
            // 
            this.txtAnalyticalLabLocation.Location = new System.Drawing.Point(26, 81);
            this.txtAnalyticalLabLocation.Name = "txtAnalyticalLabLocation";
            this.txtAnalyticalLabLocation.Size = new System.Drawing.Size(313, 20);
            this.txtAnalyticalLabLocation.TabIndex = 15;
            // 
            // lblAnalyticalLabLocation
            // 
            this.lblAnalyticalLabLocation.AutoSize = true;
            this.lblAnalyticalLabLocation.Location = new System.Drawing.Point(11, 65);
            this.lblAnalyticalLabLocation.Name = "lblAnalyticalLabLocation";
            this.lblAnalyticalLabLocation.Size = new System.Drawing.Size(51, 13);
            this.lblAnalyticalLabLocation.TabIndex = 14;
            this.lblAnalyticalLabLocation.Text = "Location:";
            // 
            // txtAnalyticalLabName
            // 
            this.txtAnalyticalLabName.Location = new System.Drawing.Point(26, 37);
            this.txtAnalyticalLabName.Name = "txtAnalyticalLabName";
            this.txtAnalyticalLabName.Size = new System.Drawing.Size(313, 20);
            this.txtAnalyticalLabName.TabIndex = 13;
            // 
            // lblAnalyticalLabName
            // 
            this.lblAnalyticalLabName.AutoSize = true;
            this.lblAnalyticalLabName.Location = new System.Drawing.Point(11, 21);
            this.lblAnalyticalLabName.Name = "lblAnalyticalLabName";
            this.lblAnalyticalLabName.Size = new System.Drawing.Size(38, 13);
            this.lblAnalyticalLabName.TabIndex = 12;
            this.lblAnalyticalLabName.Text = "Name:";
            // 
            // lblAdditionalNotes
            // 
            this.lblAdditionalNotes.AutoSize = true;
            this.lblAdditionalNotes.Location = new System.Drawing.Point(12, 426);
            this.lblAdditionalNotes.Name = "lblAdditionalNotes";
            this.lblAdditionalNotes.Size = new System.Drawing.Size(87, 13);
            this.lblAdditionalNotes.TabIndex = 12;
            this.lblAdditionalNotes.Text = "Additional Notes:";
            // 
            // txtAdditionalNotes
            // 
            this.txtAdditionalNotes.Location = new System.Drawing.Point(27, 442);
            this.txtAdditionalNotes.Multiline = true;
            this.txtAdditionalNotes.Name = "txtAdditionalNotes";
            this.txtAdditionalNotes.Size = new System.Drawing.Size(333, 60);
            this.txtAdditionalNotes.TabIndex = 13;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtAdditionalNotes);
            this.Controls.Add(this.lblAdditionalNotes);
            this.Controls.Add(this.grpbxAnalyticalLabContactInfo);
            this.Controls.Add(this.txtQAPerformedBy);
            this.Controls.Add(this.lblQAPerformedBy);
            this.Controls.Add(this.txtDataEnteredBy);
            this.Controls.Add(this.lblDataEnteredBy);
            this.Controls.Add(this.txtOrderNumber);
            this.Controls.Add(this.lblOrderNumber);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.txtDischargerName);
            this.Controls.Add(this.lblDischargerName);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.grpbxAnalyticalLabContactInfo.ResumeLayout(false);
            this.grpbxAnalyticalLabContactInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblDischargerName;
        private System.Windows.Forms.TextBox txtDischargerName;
        private System.Windows.Forms.Label lblFacilityName;
        private System.Windows.Forms.TextBox txtFacilityName;
        private System.Windows.Forms.TextBox txtOrderNumber;
        private System.Windows.Forms.Label lblOrderNumber;
        private System.Windows.Forms.TextBox txtDataEnteredBy;
        private System.Windows.Forms.Label lblDataEnteredBy;
        private System.Windows.Forms.TextBox txtQAPerformedBy;
        private System.Windows.Forms.Label lblQAPerformedBy;
        private System.Windows.Forms.GroupBox grpbxAnalyticalLabContactInfo;
        private System.Windows.Forms.TextBox txtAnalyticalLabContact;
        private System.Windows.Forms.Label lblAnalyticalLabContact;
        private System.Windows.Forms.TextBox txtAnalyticalLabLocation;
        private System.Windows.Forms.Label lblAnalyticalLabLocation;
        private System.Windows.Forms.TextBox txtAnalyticalLabName;
        private System.Windows.Forms.Label lblAnalyticalLabName;
        private System.Windows.Forms.Label lblAdditionalNotes;
        private System.Windows.Forms.TextBox txtAdditionalNotes;
    }
}
