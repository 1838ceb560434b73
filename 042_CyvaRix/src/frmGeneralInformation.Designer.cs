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
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.txtPlantID = new System.Windows.Forms.TextBox();
            this.lblPlantID = new System.Windows.Forms.Label();
            this.txtPageNumOf = new System.Windows.Forms.TextBox();
            this.lblPageNumOf = new System.Windows.Forms.Label();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.lblPageNum = new System.Windows.Forms.Label();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.lblPWSName = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoYes = new System.Windows.Forms.RadioButton();
            this.rdoNo = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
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
            this.txtPWSID.Size = new System.Drawing.Size(130, 20);
            this.txtPWSID.TabIndex = 1;
            // 
            // txtPlantID
            // 
            this.txtPlantID.Location = new System.Drawing.Point(23, 105);
            this.txtPlantID.Name = "txtPlantID";
            this.txtPlantID.Size = new System.Drawing.Size(50, 20);
            this.txtPlantID.TabIndex = 2;
            // 
            // lblPlantID
            // 
            this.lblPlantID.AutoSize = true;
            this.lblPlantID.Location = new System.Drawing.Point(15, 89);
            this.lblPlantID.Name = "lblPlantID";
            this.lblPlantID.Size = new System.Drawing.Size(48, 13);
            this.lblPlantID.TabIndex = 2;
            this.lblPlantID.Text = "Plant ID:";
            // 
            // txtPageNumOf
            // 
            this.txtPageNumOf.Location = new System.Drawing.Point(130, 192);
            this.txtPageNumOf.Name = "txtPageNumOf";
            this.txtPageNumOf.Size = new System.Drawing.Size(30, 20);
            this.txtPageNumOf.TabIndex = 11;
            // 
            // lblPageNumOf
            // 
            this.lblPageNumOf.AutoSize = true;
            this.lblPageNumOf.Location = new System.Drawing.Point(102, 192);
            this.lblPageNumOf.Name = "lblPageNumOf";
            this.lblPageNumOf.Size = new System.Drawing.Size(19, 13);
            this.lblPageNumOf.TabIndex = 11;
            this.lblPageNumOf.Text = "of:";
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(66, 190);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 10;
            // 
            // lblPageNum
            // 
            this.lblPageNum.AutoSize = true;
            this.lblPageNum.Location = new System.Drawing.Point(15, 192);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new System.Drawing.Size(45, 13);
            this.lblPageNum.TabIndex = 10;
            this.lblPageNum.Text = "Page #:";
            // 
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(23, 154);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(318, 20);
            this.txtPWSName.TabIndex = 3;
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(15, 138);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 3;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoYes);
            this.groupBox2.Controls.Add(this.rdoNo);
            this.groupBox2.Location = new System.Drawing.Point(18, 238);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(225, 70);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Using Conventional or Direct Filtration?";
            // 
            // rdoYes
            // 
            this.rdoYes.AutoSize = true;
            this.rdoYes.Checked = true;
            this.rdoYes.Location = new System.Drawing.Point(15, 42);
            this.rdoYes.Name = "rdoYes";
            this.rdoYes.Size = new System.Drawing.Size(43, 17);
            this.rdoYes.TabIndex = 6;
            this.rdoYes.TabStop = true;
            this.rdoYes.Text = "Yes";
            this.rdoYes.UseVisualStyleBackColor = true;
            // 
            // rdoNo
            // 
            this.rdoNo.AutoSize = true;
            this.rdoNo.Location = new System.Drawing.Point(15, 19);
            this.rdoNo.Name = "rdoNo";
            this.rdoNo.Size = new System.Drawing.Size(39, 17);
            this.rdoNo.TabIndex = 5;
            this.rdoNo.Text = "No";
            this.rdoNo.UseVisualStyleBackColor = true;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtPWSName);
            this.Controls.Add(this.lblPWSName);
            this.Controls.Add(this.txtPageNumOf);
            this.Controls.Add(this.lblPageNumOf);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.lblPageNum);
            this.Controls.Add(this.txtPlantID);
            this.Controls.Add(this.lblPlantID);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblPWSID;
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.TextBox txtPlantID;
        private System.Windows.Forms.Label lblPlantID;
        private System.Windows.Forms.TextBox txtPageNumOf;
        private System.Windows.Forms.Label lblPageNumOf;
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.Label lblPageNum;
        private System.Windows.Forms.TextBox txtPWSName;
        private System.Windows.Forms.Label lblPWSName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoYes;
        private System.Windows.Forms.RadioButton rdoNo;
    }
}
