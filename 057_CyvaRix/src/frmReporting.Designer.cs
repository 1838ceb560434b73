namespace CyvaRix
{
    partial class frmReporting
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblReporting = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblOfficer = new System.Windows.Forms.Label();
            this.txtOfficer = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtAreaCode = new System.Windows.Forms.TextBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.txtOperator = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtPhonePrefix = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblReporting
            // 
            this.lblReporting.AutoSize = true;
            this.lblReporting.Location = new System.Drawing.Point(12, 9);
            this.lblReporting.Name = "lblReporting";
            this.lblReporting.Size = new System.Drawing.Size(53, 13);
            this.lblReporting.TabIndex = 0;
            this.lblReporting.Text = "Reporting";
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(15, 56);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(78, 13);
            this.lblOperator.TabIndex = 1;
            this.lblOperator.Text = "Plant Operator:";
            // 
            // lblOfficer
            // 
            this.lblOfficer.AutoSize = true;
            this.lblOfficer.Location = new System.Drawing.Point(15, 127);
            this.lblOfficer.Name = "lblOfficer";
            this.lblOfficer.Size = new System.Drawing.Size(91, 13);
            this.lblOfficer.TabIndex = 2;
            this.lblOfficer.Text = "Executive Officer:";
            // 
            // txtOfficer
            // 
            this.txtOfficer.AcceptsReturn = true;
            this.txtOfficer.Location = new System.Drawing.Point(23, 143);
            this.txtOfficer.MaxLines = 2;
            this.txtOfficer.Multiline = true;
            this.txtOfficer.Name = "txtOfficer";
            this.txtOfficer.Size = new System.Drawing.Size(200, 40);
            this.txtOfficer.TabIndex = 2;
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(15, 194);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(61, 13);
            this.lblTelephone.TabIndex = 3;
            this.lblTelephone.Text = "Telephone:";
            // 
            // txtAreaCode
            // 
            this.txtAreaCode.Location = new System.Drawing.Point(25, 210);
            this.txtAreaCode.Name = "txtAreaCode";
            this.txtAreaCode.Size = new System.Drawing.Size(40, 20);
            this.txtAreaCode.TabIndex = 3;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(134, 210);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(60, 20);
            this.txtPhoneNumber.TabIndex = 5;
            // 
            // txtOperator
            // 
            this.txtOperator.AcceptsReturn = true;
            this.txtOperator.Location = new System.Drawing.Point(23, 72);
            this.txtOperator.MaxLines = 2;
            this.txtOperator.Multiline = true;
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(200, 40);
            this.txtOperator.TabIndex = 1;
            // 
            // txtPhonePrefix
            // 
            this.txtPhonePrefix.Location = new System.Drawing.Point(79, 210);
            this.txtPhonePrefix.Name = "txtPhonePrefix";
            this.txtPhonePrefix.Size = new System.Drawing.Size(40, 20);
            this.txtPhonePrefix.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "(";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = ")";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(121, 213);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "-";
            // 
            // frmReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPhonePrefix);
            this.Controls.Add(this.txtOperator);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.txtAreaCode);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtOfficer);
            this.Controls.Add(this.lblOfficer);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.lblReporting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmReporting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmReporting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblReporting;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.Label lblOfficer;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtOfficer;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.TextBox txtAreaCode;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtOperator;
        private System.Windows.Forms.TextBox txtPhonePrefix;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
