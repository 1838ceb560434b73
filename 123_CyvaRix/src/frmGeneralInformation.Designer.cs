namespace CyvaRix
{
    partial class frmGeneralInformation
    {
        /// <summary>
        /// Holds designer-created non-visual components, if any, so that Dispose can release them
        /// along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container stays null unless the designer adds non-visual components.
            // The null check keeps disposal from throwing in that case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.lblClass = new System.Windows.Forms.Label();
            this.txtClass = new System.Windows.Forms.TextBox();
            this.txtOperator = new System.Windows.Forms.TextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtGrade = new System.Windows.Forms.TextBox();
            this.lblGrade = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtLab = new System.Windows.Forms.TextBox();
            this.lblLab = new System.Windows.Forms.Label();
            this.txtDischargeNumber = new System.Windows.Forms.TextBox();
            this.lblDischargeNumber = new System.Windows.Forms.Label();
            this.txtLabCertNumber = new System.Windows.Forms.TextBox();
            this.lblLabCertNumber = new System.Windows.Forms.Label();
            this.txtCollector = new System.Windows.Forms.TextBox();
            this.lblCollector = new System.Windows.Forms.Label();
            this.chkbxORCChanged = new System.Windows.Forms.CheckBox();
            this.chkbxNoDischarge = new System.Windows.Forms.CheckBox();
            this.txtORCCertNumber = new System.Windows.Forms.TextBox();
            this.lblORCCertNumber = new System.Windows.Forms.Label();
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
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Location = new System.Drawing.Point(12, 165);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(35, 13);
            this.lblClass.TabIndex = 4;
            this.lblClass.Text = "Class:";
            // 
            // txtClass
            // 
            this.txtClass.Location = new System.Drawing.Point(96, 162);
            this.txtClass.Name = "txtClass";
            this.txtClass.Size = new System.Drawing.Size(96, 20);
            this.txtClass.TabIndex = 4;
            // 
            // txtOperator
            // 
            this.txtOperator.Location = new System.Drawing.Point(25, 316);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(309, 20);
            this.txtOperator.TabIndex = 8;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(12, 300);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(83, 13);
            this.lblOperator.TabIndex = 8;
            this.lblOperator.Text = "Operator (ORC):";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(96, 48);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(125, 20);
            this.txtPermitNumber.TabIndex = 1;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(12, 51);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(67, 13);
            this.lblPermitNumber.TabIndex = 1;
            this.lblPermitNumber.Text = "NPDES No.:";
            // 
            // txtGrade
            // 
            this.txtGrade.Location = new System.Drawing.Point(96, 342);
            this.txtGrade.Name = "txtGrade";
            this.txtGrade.Size = new System.Drawing.Size(96, 20);
            this.txtGrade.TabIndex = 9;
            // 
            // lblGrade
            // 
            this.lblGrade.AutoSize = true;
            this.lblGrade.Location = new System.Drawing.Point(12, 345);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(39, 13);
            this.lblGrade.TabIndex = 9;
            this.lblGrade.Text = "Grade:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(96, 188);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(198, 20);
            this.txtCounty.TabIndex = 5;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 191);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 5;
            this.lblCounty.Text = "County:";
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(25, 136);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(309, 20);
            this.txtFacilityName.TabIndex = 3;
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(12, 120);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(73, 13);
            this.lblFacilityName.TabIndex = 3;
            this.lblFacilityName.Text = "Facility Name:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(96, 394);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(125, 20);
            this.txtPhone.TabIndex = 11;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(12, 397);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(41, 13);
            this.lblPhone.TabIndex = 11;
            this.lblPhone.Text = "Phone:";
            // 
            // txtLab
            // 
            this.txtLab.Location = new System.Drawing.Point(96, 229);
            this.txtLab.Name = "txtLab";
            this.txtLab.Size = new System.Drawing.Size(238, 20);
            this.txtLab.TabIndex = 6;
            // 
            // lblLab
            // 
            this.lblLab.AutoSize = true;
            this.lblLab.Location = new System.Drawing.Point(12, 232);
            this.lblLab.Name = "lblLab";
            this.lblLab.Size = new System.Drawing.Size(60, 13);
            this.lblLab.TabIndex = 6;
            this.lblLab.Text = "Laboratory:";
            // 
            // txtDischargeNumber
            // 
            this.txtDischargeNumber.Location = new System.Drawing.Point(96, 74);
            this.txtDischargeNumber.Name = "txtDischargeNumber";
            this.txtDischargeNumber.Size = new System.Drawing.Size(125, 20);
            this.txtDischargeNumber.TabIndex = 2;
            // 
            // lblDischargeNumber
            // 
            this.lblDischargeNumber.AutoSize = true;
            this.lblDischargeNumber.Location = new System.Drawing.Point(12, 77);
            this.lblDischargeNumber.Name = "lblDischargeNumber";
            this.lblDischargeNumber.Size = new System.Drawing.Size(78, 13);
            this.lblDischargeNumber.TabIndex = 2;
            this.lblDischargeNumber.Text = "Discharge No.:";
            // 
            // txtLabCertNumber
            // 
            this.txtLabCertNumber.Location = new System.Drawing.Point(96, 255);
            this.txtLabCertNumber.Name = "txtLabCertNumber";
            this.txtLabCertNumber.Size = new System.Drawing.Size(125, 20);
            this.txtLabCertNumber.TabIndex = 7;
            // 
            // lblLabCertNumber
            // 
            this.lblLabCertNumber.AutoSize = true;
            this.lblLabCertNumber.Location = new System.Drawing.Point(12, 258);
            this.lblLabCertNumber.Name = "lblLabCertNumber";
            this.lblLabCertNumber.Size = new System.Drawing.Size(85, 13);
            this.lblLabCertNumber.TabIndex = 7;
            this.lblLabCertNumber.Text = "Certification No.:";
            // 
            // txtCollector
            // 
            this.txtCollector.Location = new System.Drawing.Point(96, 420);
            this.txtCollector.Name = "txtCollector";
            this.txtCollector.Size = new System.Drawing.Size(238, 20);
            this.txtCollector.TabIndex = 12;
            // 
            // lblCollector
            // 
            this.lblCollector.AutoSize = true;
            this.lblCollector.Location = new System.Drawing.Point(12, 423);
            this.lblCollector.Name = "lblCollector";
            this.lblCollector.Size = new System.Drawing.Size(51, 13);
            this.lblCollector.TabIndex = 12;
            this.lblCollector.Text = "Collector:";
            // 
            // chkbxORCChanged
            // 
            this.chkbxORCChanged.AutoSize = true;
            this.chkbxORCChanged.Location = new System.Drawing.Point(15, 456);
            this.chkbxORCChanged.Name = "chkbxORCChanged";
            this.chkbxORCChanged.Size = new System.Drawing.Size(156, 17);
            this.chkbxORCChanged.TabIndex = 13;
            this.chkbxORCChanged.Text = "Check if ORC has changed";
            this.chkbxORCChanged.UseVisualStyleBackColor = true;
            // 
            // chkbxNoDischarge
            // 
            this.chkbxNoDischarge.AutoSize = true;
            this.chkbxNoDischarge.Location = new System.Drawing.Point(243, 456);
            this.chkbxNoDischarge.Name = "chkbxNoDischarge";
            this.chkbxNoDischarge.Size = new System.Drawing.Size(91, 17);
            this.chkbxNoDischarge.TabIndex = 14;
            this.chkbxNoDischarge.Text = "No Discharge";
            this.chkbxNoDischarge.UseVisualStyleBackColor = true;
            // 
            // txtORCCertNumber
            // 
            this.txtORCCertNumber.Location = new System.Drawing.Point(96, 368);
            this.txtORCCertNumber.Name = "txtORCCertNumber";
            this.txtORCCertNumber.Size = new System.Drawing.Size(125, 20);
            this.txtORCCertNumber.TabIndex = 10;
            // 
            // lblORCCertNumber
            // 
            this.lblORCCertNumber.AutoSize = true;
            this.lblORCCertNumber.Location = new System.Drawing.Point(12, 371);
            this.lblORCCertNumber.Name = "lblORCCertNumber";
            this.lblORCCertNumber.Size = new System.Drawing.Size(85, 13);
            this.lblORCCertNumber.TabIndex = 10;
            this.lblORCCertNumber.Text = "Certification No.:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtORCCertNumber);
            this.Controls.Add(this.lblORCCertNumber);
            this.Controls.Add(this.chkbxNoDischarge);
            this.Controls.Add(this.chkbxORCChanged);
            this.Controls.Add(this.txtCollector);
            this.Controls.Add(this.lblCollector);
            this.Controls.Add(this.txtLabCertNumber);
            this.Controls.Add(this.lblLabCertNumber);
            this.Controls.Add(this.txtDischargeNumber);
            this.Controls.Add(this.lblDischargeNumber);
            this.Controls.Add(this.txtLab);
            this.Controls.Add(this.lblLab);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.txtGrade);
            this.Controls.Add(this.lblGrade);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtOperator);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.txtClass);
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The fields stay null until InitializeComponent runs. The constructor in the other part
        /// of the class subscribes to events on them, so InitializeComponent must come first.
        /// </summary>
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.TextBox txtClass;
        private System.Windows.Forms.TextBox txtOperator;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtGrade;
        private System.Windows.Forms.Label lblGrade;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.Label lblCounty;
        private System.Windows.Forms.TextBox txtFacilityName;
        private System.Windows.Forms.Label lblFacilityName;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtLab;
        private System.Windows.Forms.Label lblLab;
        private System.Windows.Forms.TextBox txtDischargeNumber;
        private System.Windows.Forms.Label lblDischargeNumber;
        private System.Windows.Forms.TextBox txtLabCertNumber;
        private System.Windows.Forms.Label lblLabCertNumber;
        private System.Windows.Forms.TextBox txtCollector;
        private System.Windows.Forms.Label lblCollector;
        /// <summary>
        /// Both check boxes map to elements stored as "1" or "0" in the report XML rather than to
        /// free text.
        /// </summary>
        private System.Windows.Forms.CheckBox chkbxORCChanged;
        private System.Windows.Forms.CheckBox chkbxNoDischarge;
        private System.Windows.Forms.TextBox txtORCCertNumber;
        private System.Windows.Forms.Label lblORCCertNumber;
    } // class frmGeneralInformation
} // namespace CyvaRix
