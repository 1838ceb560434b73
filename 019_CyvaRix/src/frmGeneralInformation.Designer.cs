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
            this.lblPWSIDNumber = new System.Windows.Forms.Label();
            this.txtPWSIDNumber = new System.Windows.Forms.TextBox();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.txtPageOf = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOperator = new System.Windows.Forms.TextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.txtCertNumber = new System.Windows.Forms.TextBox();
            this.lblCertNumber = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.txtCertClass = new System.Windows.Forms.TextBox();
            this.lblCertClass = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.atbExpDate = new ZendeLia.ZendeLiaTextBox();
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
            // lblPWSIDNumber
            // 
            this.lblPWSIDNumber.AutoSize = true;
            this.lblPWSIDNumber.Location = new System.Drawing.Point(12, 40);
            this.lblPWSIDNumber.Name = "lblPWSIDNumber";
            this.lblPWSIDNumber.Size = new System.Drawing.Size(86, 13);
            this.lblPWSIDNumber.TabIndex = 1;
            this.lblPWSIDNumber.Text = "PWSID Number:";
            // 
            // txtPWSIDNumber
            // 
            this.txtPWSIDNumber.Location = new System.Drawing.Point(49, 56);
            this.txtPWSIDNumber.Name = "txtPWSIDNumber";
            this.txtPWSIDNumber.Size = new System.Drawing.Size(150, 20);
            this.txtPWSIDNumber.TabIndex = 1;
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.AutoSize = true;
            this.lblPageNumber.Location = new System.Drawing.Point(12, 105);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(45, 13);
            this.lblPageNumber.TabIndex = 2;
            this.lblPageNumber.Text = "Page #:";
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(63, 102);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(25, 20);
            this.txtPageNum.TabIndex = 2;
            this.txtPageNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageNum_KeyPress);
            // 
            // txtPageOf
            // 
            this.txtPageOf.Location = new System.Drawing.Point(116, 102);
            this.txtPageOf.Name = "txtPageOf";
            this.txtPageOf.Size = new System.Drawing.Size(25, 20);
            this.txtPageOf.TabIndex = 3;
            this.txtPageOf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageOf_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(94, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "of";
            // 
            // txtOperator
            // 
            this.txtOperator.Location = new System.Drawing.Point(25, 212);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(275, 20);
            this.txtOperator.TabIndex = 4;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(12, 196);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(63, 13);
            this.lblOperator.TabIndex = 4;
            this.lblOperator.Text = "Certified By:";
            // 
            // txtCertNumber
            // 
            this.txtCertNumber.Location = new System.Drawing.Point(25, 261);
            this.txtCertNumber.Name = "txtCertNumber";
            this.txtCertNumber.Size = new System.Drawing.Size(150, 20);
            this.txtCertNumber.TabIndex = 5;
            // 
            // lblCertNumber
            // 
            this.lblCertNumber.AutoSize = true;
            this.lblCertNumber.Location = new System.Drawing.Point(12, 245);
            this.lblCertNumber.Name = "lblCertNumber";
            this.lblCertNumber.Size = new System.Drawing.Size(75, 13);
            this.lblCertNumber.TabIndex = 5;
            this.lblCertNumber.Text = "Certification #:";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Location = new System.Drawing.Point(12, 294);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(82, 13);
            this.lblExpDate.TabIndex = 6;
            this.lblExpDate.Text = "Expiration Date:";
            // 
            // txtCertClass
            // 
            this.txtCertClass.Location = new System.Drawing.Point(25, 359);
            this.txtCertClass.Name = "txtCertClass";
            this.txtCertClass.Size = new System.Drawing.Size(75, 20);
            this.txtCertClass.TabIndex = 7;
            // 
            // lblCertClass
            // 
            this.lblCertClass.AutoSize = true;
            this.lblCertClass.Location = new System.Drawing.Point(12, 343);
            this.lblCertClass.Name = "lblCertClass";
            this.lblCertClass.Size = new System.Drawing.Size(93, 13);
            this.lblCertClass.TabIndex = 7;
            this.lblCertClass.Text = "Certification Class:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "WV";
            // 
            // atbExpDate
            // 
            this.atbExpDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbExpDate.Location = new System.Drawing.Point(25, 310);
            this.atbExpDate.Name = "atbExpDate";
            this.atbExpDate.Size = new System.Drawing.Size(120, 20);
            this.atbExpDate.TabIndex = 6;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbExpDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCertClass);
            this.Controls.Add(this.lblCertClass);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.txtCertNumber);
            this.Controls.Add(this.lblCertNumber);
            this.Controls.Add(this.txtOperator);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.txtPageOf);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.lblPageNumber);
            this.Controls.Add(this.txtPWSIDNumber);
            this.Controls.Add(this.lblPWSIDNumber);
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
        private System.Windows.Forms.Label lblPWSIDNumber;
        private System.Windows.Forms.TextBox txtPWSIDNumber;
        private System.Windows.Forms.Label lblPageNumber;
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.TextBox txtPageOf;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOperator;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.TextBox txtCertNumber;
        private System.Windows.Forms.Label lblCertNumber;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.TextBox txtCertClass;
        private System.Windows.Forms.Label lblCertClass;
        private System.Windows.Forms.Label label2;
        private ZendeLia.ZendeLiaTextBox atbExpDate;
    }
}
