namespace CyvaRix
{
    partial class frmRowSetup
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
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbxFrozenConditions = new System.Windows.Forms.CheckBox();
            this.cmbNoDischargeFlag = new System.Windows.Forms.ComboBox();
            this.lblNoDischargeFlag = new System.Windows.Forms.Label();
            this.cmbMonitoringLocationCode = new System.Windows.Forms.ComboBox();
            this.lblMonitoringLocationCode = new System.Windows.Forms.Label();
            this.txtParameterCode = new System.Windows.Forms.TextBox();
            this.lblParameterCode = new System.Windows.Forms.Label();
            this.btnHeaderCycle = new System.Windows.Forms.Button();
            this.btnHeaderBrowse = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(55, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Parameter";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 56);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
            this.atbLocationParameter.TabIndex = 2;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(15, 84);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(69, 13);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Header Text:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(23, 100);
            this.txtHeader.MaxLines = 3;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 52);
            this.txtHeader.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxFrozenConditions);
            this.groupBox1.Controls.Add(this.cmbNoDischargeFlag);
            this.groupBox1.Controls.Add(this.lblNoDischargeFlag);
            this.groupBox1.Controls.Add(this.cmbMonitoringLocationCode);
            this.groupBox1.Controls.Add(this.lblMonitoringLocationCode);
            this.groupBox1.Controls.Add(this.txtParameterCode);
            this.groupBox1.Controls.Add(this.lblParameterCode);
            this.groupBox1.Location = new System.Drawing.Point(18, 175);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 170);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Electronic Reporting";
            // 
            // chkbxFrozenConditions
            // 
            this.chkbxFrozenConditions.AutoSize = true;
            this.chkbxFrozenConditions.Location = new System.Drawing.Point(27, 142);
            this.chkbxFrozenConditions.Name = "chkbxFrozenConditions";
            this.chkbxFrozenConditions.Size = new System.Drawing.Size(116, 17);
            this.chkbxFrozenConditions.TabIndex = 6;
            this.chkbxFrozenConditions.Text = "Frozen Conditions?";
            this.chkbxFrozenConditions.UseVisualStyleBackColor = true;
            // 
            // cmbNoDischargeFlag
            // 
            this.cmbNoDischargeFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoDischargeFlag.FormattingEnabled = true;
            this.cmbNoDischargeFlag.Location = new System.Drawing.Point(17, 115);
            this.cmbNoDischargeFlag.Name = "cmbNoDischargeFlag";
            this.cmbNoDischargeFlag.Size = new System.Drawing.Size(150, 21);
            this.cmbNoDischargeFlag.TabIndex = 5;
            // 
            // lblNoDischargeFlag
            // 
            this.lblNoDischargeFlag.AutoSize = true;
            this.lblNoDischargeFlag.Location = new System.Drawing.Point(9, 99);
            this.lblNoDischargeFlag.Name = "lblNoDischargeFlag";
            this.lblNoDischargeFlag.Size = new System.Drawing.Size(98, 13);
            this.lblNoDischargeFlag.TabIndex = 4;
            this.lblNoDischargeFlag.Text = "No Discharge Flag:";
            // 
            // cmbMonitoringLocationCode
            // 
            this.cmbMonitoringLocationCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitoringLocationCode.FormattingEnabled = true;
            this.cmbMonitoringLocationCode.Location = new System.Drawing.Point(17, 75);
            this.cmbMonitoringLocationCode.Name = "cmbMonitoringLocationCode";
            this.cmbMonitoringLocationCode.Size = new System.Drawing.Size(238, 21);
            this.cmbMonitoringLocationCode.TabIndex = 3;
            // 
            // lblMonitoringLocationCode
            // 
            this.lblMonitoringLocationCode.AutoSize = true;
            this.lblMonitoringLocationCode.Location = new System.Drawing.Point(9, 59);
            this.lblMonitoringLocationCode.Name = "lblMonitoringLocationCode";
            this.lblMonitoringLocationCode.Size = new System.Drawing.Size(131, 13);
            this.lblMonitoringLocationCode.TabIndex = 2;
            this.lblMonitoringLocationCode.Text = "Monitoring Location Code:";
            // 
            // txtParameterCode
            // 
            this.txtParameterCode.Location = new System.Drawing.Point(17, 36);
            this.txtParameterCode.Name = "txtParameterCode";
            this.txtParameterCode.Size = new System.Drawing.Size(100, 20);
            this.txtParameterCode.TabIndex = 1;
            // 
            // lblParameterCode
            // 
            this.lblParameterCode.AutoSize = true;
            this.lblParameterCode.Location = new System.Drawing.Point(9, 20);
            this.lblParameterCode.Name = "lblParameterCode";
            this.lblParameterCode.Size = new System.Drawing.Size(86, 13);
            this.lblParameterCode.TabIndex = 0;
            this.lblParameterCode.Text = "Parameter Code:";
            // 
            // btnHeaderCycle
            // 
            this.btnHeaderCycle.Location = new System.Drawing.Point(226, 129);
            this.btnHeaderCycle.Name = "btnHeaderCycle";
            this.btnHeaderCycle.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderCycle.TabIndex = 96;
            this.btnHeaderCycle.Text = "!";
            this.btnHeaderCycle.UseVisualStyleBackColor = true;
            this.btnHeaderCycle.Click += new System.EventHandler(this.btnHeaderCycle_Click);
            // 
            // btnHeaderBrowse
            // 
            this.btnHeaderBrowse.Location = new System.Drawing.Point(226, 100);
            this.btnHeaderBrowse.Name = "btnHeaderBrowse";
            this.btnHeaderBrowse.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderBrowse.TabIndex = 95;
            this.btnHeaderBrowse.Text = "...";
            this.btnHeaderBrowse.UseVisualStyleBackColor = true;
            this.btnHeaderBrowse.Click += new System.EventHandler(this.btnHeaderBrowse_Click);
            // 
            // frmRowSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnHeaderCycle);
            this.Controls.Add(this.btnHeaderBrowse);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRowSetup";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblHeader;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkbxFrozenConditions;
        private System.Windows.Forms.ComboBox cmbNoDischargeFlag;
        private System.Windows.Forms.Label lblNoDischargeFlag;
        private System.Windows.Forms.ComboBox cmbMonitoringLocationCode;
        private System.Windows.Forms.Label lblMonitoringLocationCode;
        private System.Windows.Forms.TextBox txtParameterCode;
        private System.Windows.Forms.Label lblParameterCode;
        private System.Windows.Forms.Button btnHeaderCycle;
        private System.Windows.Forms.Button btnHeaderBrowse;
    }
}
