namespace CyvaRix
{
    partial class frmGeneralInformation
    {
        /// <summary>
        ///  Clean up any resources being used.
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

        #region Designer Generated Code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblPWSIDNumber = new System.Windows.Forms.Label();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.txtPageOf = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPWSIDNumber = new System.Windows.Forms.TextBox();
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
            this.lblPWSIDNumber.Location = new System.Drawing.Point(12, 45);
            this.lblPWSIDNumber.Name = "lblPWSIDNumber";
            this.lblPWSIDNumber.Size = new System.Drawing.Size(86, 13);
            this.lblPWSIDNumber.TabIndex = 1;
            this.lblPWSIDNumber.Text = "PWSID Number:";
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.AutoSize = true;
            this.lblPageNumber.Location = new System.Drawing.Point(12, 102);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(45, 13);
            this.lblPageNumber.TabIndex = 9;
            this.lblPageNumber.Text = "Page #:";
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(63, 99);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(25, 20);
            this.txtPageNum.TabIndex = 10;
            this.txtPageNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageNum_KeyPress);
            // 
            // txtPageOf
            // 
            this.txtPageOf.Location = new System.Drawing.Point(116, 99);
            this.txtPageOf.Name = "txtPageOf";
            this.txtPageOf.Size = new System.Drawing.Size(25, 20);
            this.txtPageOf.TabIndex = 12;
            this.txtPageOf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageOf_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(94, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "of";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "WV";
            // 
            // txtPWSIDNumber
            // 
            this.txtPWSIDNumber.Location = new System.Drawing.Point(44, 63);
            this.txtPWSIDNumber.Name = "txtPWSIDNumber";
            this.txtPWSIDNumber.Size = new System.Drawing.Size(150, 20);
            this.txtPWSIDNumber.TabIndex = 1;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPWSIDNumber);
            this.Controls.Add(this.txtPageOf);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.lblPageNumber);
            this.Controls.Add(this.lblPWSIDNumber);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Designer Generated Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblPWSIDNumber;
        private System.Windows.Forms.Label lblPageNumber;
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.TextBox txtPageOf;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPWSIDNumber;
    }
}
