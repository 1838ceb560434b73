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
            this.txtStageCode = new System.Windows.Forms.TextBox();
            this.lblStageCode = new System.Windows.Forms.Label();
            this.txtParameterCode = new System.Windows.Forms.TextBox();
            this.lblParameterCode = new System.Windows.Forms.Label();
            this.btnHeaderBrowse = new System.Windows.Forms.Button();
            this.btnHeaderCycle = new System.Windows.Forms.Button();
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
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(15, 84);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(69, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header Text:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(23, 100);
            this.txtHeader.MaxLines = 4;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 65);
            this.txtHeader.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtStageCode);
            this.groupBox1.Controls.Add(this.lblStageCode);
            this.groupBox1.Controls.Add(this.txtParameterCode);
            this.groupBox1.Controls.Add(this.lblParameterCode);
            this.groupBox1.Location = new System.Drawing.Point(23, 215);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(164, 127);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Electronic Reporting";
            // 
            // txtStageCode
            // 
            this.txtStageCode.Location = new System.Drawing.Point(18, 86);
            this.txtStageCode.Name = "txtStageCode";
            this.txtStageCode.Size = new System.Drawing.Size(118, 20);
            this.txtStageCode.TabIndex = 7;
            // 
            // lblStageCode
            // 
            this.lblStageCode.AutoSize = true;
            this.lblStageCode.Location = new System.Drawing.Point(10, 70);
            this.lblStageCode.Name = "lblStageCode";
            this.lblStageCode.Size = new System.Drawing.Size(66, 13);
            this.lblStageCode.TabIndex = 8;
            this.lblStageCode.Text = "Stage Code:";
            // 
            // txtParameterCode
            // 
            this.txtParameterCode.Location = new System.Drawing.Point(18, 37);
            this.txtParameterCode.Name = "txtParameterCode";
            this.txtParameterCode.Size = new System.Drawing.Size(118, 20);
            this.txtParameterCode.TabIndex = 5;
            // 
            // lblParameterCode
            // 
            this.lblParameterCode.AutoSize = true;
            this.lblParameterCode.Location = new System.Drawing.Point(10, 21);
            this.lblParameterCode.Name = "lblParameterCode";
            this.lblParameterCode.Size = new System.Drawing.Size(86, 13);
            this.lblParameterCode.TabIndex = 6;
            this.lblParameterCode.Text = "Parameter Code:";
            // 
            // btnHeaderBrowse
            // 
            this.btnHeaderBrowse.Location = new System.Drawing.Point(226, 100);
            this.btnHeaderBrowse.Name = "btnHeaderBrowse";
            this.btnHeaderBrowse.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderBrowse.TabIndex = 4;
            this.btnHeaderBrowse.Text = "...";
            this.btnHeaderBrowse.UseVisualStyleBackColor = true;
            this.btnHeaderBrowse.Click += new System.EventHandler(this.btnHeaderBrowse_Click);
            // 
            // btnHeaderCycle
            // 
            this.btnHeaderCycle.Location = new System.Drawing.Point(226, 142);
            this.btnHeaderCycle.Name = "btnHeaderCycle";
            this.btnHeaderCycle.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderCycle.TabIndex = 5;
            this.btnHeaderCycle.Text = "!";
            this.btnHeaderCycle.UseVisualStyleBackColor = true;
            this.btnHeaderCycle.Click += new System.EventHandler(this.btnHeaderCycle_Click);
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
        private System.Windows.Forms.TextBox txtStageCode;
        private System.Windows.Forms.Label lblStageCode;
        private System.Windows.Forms.TextBox txtParameterCode;
        private System.Windows.Forms.Label lblParameterCode;
        private System.Windows.Forms.Button btnHeaderBrowse;
        private System.Windows.Forms.Button btnHeaderCycle;
    }
}
