namespace CyvaRix
{
    partial class frmParameters
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTitle;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblLocDesc = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.txtLocDesc = new System.Windows.Forms.TextBox();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.txtParDesc = new System.Windows.Forms.TextBox();
            this.lblParDesc = new System.Windows.Forms.Label();
            this.txtInventoryName = new System.Windows.Forms.TextBox();
            this.lblInventoryName = new System.Windows.Forms.Label();
            this.txtProcessName = new System.Windows.Forms.TextBox();
            this.txtInventoryID = new System.Windows.Forms.TextBox();
            this.lblInventoryID = new System.Windows.Forms.Label();
            this.lblProcessName = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtTreatmentNum = new System.Windows.Forms.TextBox();
            this.lblTreatmentNum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(60, 13);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.Text = "Parameters";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 18;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblLocDesc
            // 
            this.lblLocDesc.AutoSize = true;
            this.lblLocDesc.Location = new System.Drawing.Point(12, 98);
            this.lblLocDesc.Name = "lblLocDesc";
            this.lblLocDesc.Size = new System.Drawing.Size(107, 13);
            this.lblLocDesc.TabIndex = 1;
            this.lblLocDesc.Text = "Location Description:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(9, 453);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 15;
            this.lblDecimal.Text = "Decimal:";
            // 
            // txtLocDesc
            // 
            this.txtLocDesc.AcceptsReturn = true;
            this.txtLocDesc.Location = new System.Drawing.Point(12, 114);
            this.txtLocDesc.Multiline = true;
            this.txtLocDesc.Name = "txtLocDesc";
            this.txtLocDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLocDesc.Size = new System.Drawing.Size(107, 80);
            this.txtLocDesc.TabIndex = 3;
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(15, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(18, 469);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 16;
            // 
            // txtParDesc
            // 
            this.txtParDesc.AcceptsReturn = true;
            this.txtParDesc.Location = new System.Drawing.Point(187, 114);
            this.txtParDesc.Multiline = true;
            this.txtParDesc.Name = "txtParDesc";
            this.txtParDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtParDesc.Size = new System.Drawing.Size(117, 80);
            this.txtParDesc.TabIndex = 4;
            // 
            // lblParDesc
            // 
            this.lblParDesc.AutoSize = true;
            this.lblParDesc.Location = new System.Drawing.Point(187, 98);
            this.lblParDesc.Name = "lblParDesc";
            this.lblParDesc.Size = new System.Drawing.Size(114, 13);
            this.lblParDesc.TabIndex = 2;
            this.lblParDesc.Text = "Parameter Description:";
            // 
            // txtInventoryName
            // 
            this.txtInventoryName.Location = new System.Drawing.Point(18, 321);
            this.txtInventoryName.Name = "txtInventoryName";
            this.txtInventoryName.Size = new System.Drawing.Size(200, 20);
            this.txtInventoryName.TabIndex = 10;
            // 
            // lblInventoryName
            // 
            this.lblInventoryName.AutoSize = true;
            this.lblInventoryName.Location = new System.Drawing.Point(9, 305);
            this.lblInventoryName.Name = "lblInventoryName";
            this.lblInventoryName.Size = new System.Drawing.Size(85, 13);
            this.lblInventoryName.TabIndex = 9;
            this.lblInventoryName.Text = "Inventory Name:";
            // 
            // txtProcessName
            // 
            this.txtProcessName.Location = new System.Drawing.Point(18, 223);
            this.txtProcessName.Name = "txtProcessName";
            this.txtProcessName.Size = new System.Drawing.Size(200, 20);
            this.txtProcessName.TabIndex = 6;
            // 
            // txtInventoryID
            // 
            this.txtInventoryID.Location = new System.Drawing.Point(18, 272);
            this.txtInventoryID.Name = "txtInventoryID";
            this.txtInventoryID.Size = new System.Drawing.Size(200, 20);
            this.txtInventoryID.TabIndex = 8;
            // 
            // lblInventoryID
            // 
            this.lblInventoryID.AutoSize = true;
            this.lblInventoryID.Location = new System.Drawing.Point(9, 256);
            this.lblInventoryID.Name = "lblInventoryID";
            this.lblInventoryID.Size = new System.Drawing.Size(68, 13);
            this.lblInventoryID.TabIndex = 7;
            this.lblInventoryID.Text = "Inventory ID:";
            // 
            // lblProcessName
            // 
            this.lblProcessName.AutoSize = true;
            this.lblProcessName.Location = new System.Drawing.Point(9, 207);
            this.lblProcessName.Name = "lblProcessName";
            this.lblProcessName.Size = new System.Drawing.Size(79, 13);
            this.lblProcessName.TabIndex = 5;
            this.lblProcessName.Text = "Process Name:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(18, 420);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(131, 20);
            this.txtUnits.TabIndex = 14;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(9, 404);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 13;
            this.lblUnits.Text = "Units:";
            // 
            // txtTreatmentNum
            // 
            this.txtTreatmentNum.Location = new System.Drawing.Point(18, 371);
            this.txtTreatmentNum.Name = "txtTreatmentNum";
            this.txtTreatmentNum.Size = new System.Drawing.Size(54, 20);
            this.txtTreatmentNum.TabIndex = 12;
            // 
            // lblTreatmentNum
            // 
            this.lblTreatmentNum.AutoSize = true;
            this.lblTreatmentNum.Location = new System.Drawing.Point(9, 355);
            this.lblTreatmentNum.Name = "lblTreatmentNum";
            this.lblTreatmentNum.Size = new System.Drawing.Size(98, 13);
            this.lblTreatmentNum.TabIndex = 11;
            this.lblTreatmentNum.Text = "Treatment Number:";
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtTreatmentNum);
            this.Controls.Add(this.lblTreatmentNum);
            this.Controls.Add(this.txtInventoryName);
            this.Controls.Add(this.lblInventoryName);
            this.Controls.Add(this.txtProcessName);
            this.Controls.Add(this.txtInventoryID);
            this.Controls.Add(this.lblInventoryID);
            this.Controls.Add(this.lblProcessName);
            this.Controls.Add(this.txtParDesc);
            this.Controls.Add(this.lblParDesc);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.txtLocDesc);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocDesc);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmParameters";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblLocDesc;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.TextBox txtLocDesc;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.TextBox txtParDesc;
        private System.Windows.Forms.Label lblParDesc;
        private System.Windows.Forms.TextBox txtInventoryName;
        private System.Windows.Forms.Label lblInventoryName;
        private System.Windows.Forms.TextBox txtProcessName;
        private System.Windows.Forms.TextBox txtInventoryID;
        private System.Windows.Forms.Label lblInventoryID;
        private System.Windows.Forms.Label lblProcessName;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.TextBox txtTreatmentNum;
        private System.Windows.Forms.Label lblTreatmentNum;
    }
}
