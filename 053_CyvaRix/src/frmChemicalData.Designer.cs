namespace CyvaRix
{
    partial class frmChemicalData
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtChlorineDays = new System.Windows.Forms.TextBox();
            this.lblChlorineLbs = new System.Windows.Forms.Label();
            this.lblChlorineDays = new System.Windows.Forms.Label();
            this.txtChlorineLbs = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtLimeDays = new System.Windows.Forms.TextBox();
            this.lblLimeLbs = new System.Windows.Forms.Label();
            this.lblLimeDays = new System.Windows.Forms.Label();
            this.txtLimeLbs = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtAlumDays = new System.Windows.Forms.TextBox();
            this.lblAlumLbs = new System.Windows.Forms.Label();
            this.lblAlumDays = new System.Windows.Forms.Label();
            this.txtAlumLbs = new System.Windows.Forms.TextBox();
            this.lblChemicalCost = new System.Windows.Forms.Label();
            this.lblPowerCost = new System.Windows.Forms.Label();
            this.lblCreditAchieved = new System.Windows.Forms.Label();
            this.lblOffline = new System.Windows.Forms.Label();
            this.txtChemicalCost = new System.Windows.Forms.TextBox();
            this.txtPowerCost = new System.Windows.Forms.TextBox();
            this.chckbxCreditAchievedYes = new System.Windows.Forms.CheckBox();
            this.chckbxCreditAchievedNo = new System.Windows.Forms.CheckBox();
            this.chckbxOfflineYes = new System.Windows.Forms.CheckBox();
            this.chckbxOfflineNo = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(569, 35);
            this.panel1.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(139, 13);
            this.lblStatus.TabIndex = 101;
            this.lblStatus.Text = "Filter Monitoring & Reporting";
            this.lblStatus.UseMnemonic = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::ZendeLia.SharedResources.Properties.Resources.Save_16x;
            this.btnSave.Location = new System.Drawing.Point(519, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(45, 25);
            this.btnSave.TabIndex = 100;
            this.toolTip1.SetToolTip(this.btnSave, "Save");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtChlorineDays);
            this.groupBox1.Controls.Add(this.lblChlorineLbs);
            this.groupBox1.Controls.Add(this.lblChlorineDays);
            this.groupBox1.Controls.Add(this.txtChlorineLbs);
            this.groupBox1.Location = new System.Drawing.Point(12, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(178, 71);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chlorine on Hand";
            // 
            // txtChlorineDays
            // 
            this.txtChlorineDays.Location = new System.Drawing.Point(102, 37);
            this.txtChlorineDays.Name = "txtChlorineDays";
            this.txtChlorineDays.Size = new System.Drawing.Size(61, 20);
            this.txtChlorineDays.TabIndex = 2;
            // 
            // lblChlorineLbs
            // 
            this.lblChlorineLbs.AutoSize = true;
            this.lblChlorineLbs.Location = new System.Drawing.Point(6, 21);
            this.lblChlorineLbs.Name = "lblChlorineLbs";
            this.lblChlorineLbs.Size = new System.Drawing.Size(23, 13);
            this.lblChlorineLbs.TabIndex = 1;
            this.lblChlorineLbs.Text = "lbs:";
            // 
            // lblChlorineDays
            // 
            this.lblChlorineDays.AutoSize = true;
            this.lblChlorineDays.Location = new System.Drawing.Point(94, 21);
            this.lblChlorineDays.Name = "lblChlorineDays";
            this.lblChlorineDays.Size = new System.Drawing.Size(32, 13);
            this.lblChlorineDays.TabIndex = 2;
            this.lblChlorineDays.Text = "days:";
            // 
            // txtChlorineLbs
            // 
            this.txtChlorineLbs.Location = new System.Drawing.Point(14, 37);
            this.txtChlorineLbs.Name = "txtChlorineLbs";
            this.txtChlorineLbs.Size = new System.Drawing.Size(61, 20);
            this.txtChlorineLbs.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtLimeDays);
            this.groupBox2.Controls.Add(this.lblLimeLbs);
            this.groupBox2.Controls.Add(this.lblLimeDays);
            this.groupBox2.Controls.Add(this.txtLimeLbs);
            this.groupBox2.Location = new System.Drawing.Point(196, 41);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(178, 71);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Lime (CaO) on Hand";
            // 
            // txtLimeDays
            // 
            this.txtLimeDays.Location = new System.Drawing.Point(102, 37);
            this.txtLimeDays.Name = "txtLimeDays";
            this.txtLimeDays.Size = new System.Drawing.Size(61, 20);
            this.txtLimeDays.TabIndex = 2;
            // 
            // lblLimeLbs
            // 
            this.lblLimeLbs.AutoSize = true;
            this.lblLimeLbs.Location = new System.Drawing.Point(6, 21);
            this.lblLimeLbs.Name = "lblLimeLbs";
            this.lblLimeLbs.Size = new System.Drawing.Size(23, 13);
            this.lblLimeLbs.TabIndex = 1;
            this.lblLimeLbs.Text = "lbs:";
            // 
            // lblLimeDays
            // 
            this.lblLimeDays.AutoSize = true;
            this.lblLimeDays.Location = new System.Drawing.Point(94, 21);
            this.lblLimeDays.Name = "lblLimeDays";
            this.lblLimeDays.Size = new System.Drawing.Size(32, 13);
            this.lblLimeDays.TabIndex = 2;
            this.lblLimeDays.Text = "days:";
            // 
            // txtLimeLbs
            // 
            this.txtLimeLbs.Location = new System.Drawing.Point(14, 37);
            this.txtLimeLbs.Name = "txtLimeLbs";
            this.txtLimeLbs.Size = new System.Drawing.Size(61, 20);
            this.txtLimeLbs.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtAlumDays);
            this.groupBox3.Controls.Add(this.lblAlumLbs);
            this.groupBox3.Controls.Add(this.lblAlumDays);
            this.groupBox3.Controls.Add(this.txtAlumLbs);
            this.groupBox3.Location = new System.Drawing.Point(380, 41);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(178, 71);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Alum (Al3+) on Hand";
            // 
            // txtAlumDays
            // 
            this.txtAlumDays.Location = new System.Drawing.Point(102, 37);
            this.txtAlumDays.Name = "txtAlumDays";
            this.txtAlumDays.Size = new System.Drawing.Size(61, 20);
            this.txtAlumDays.TabIndex = 2;
            // 
            // lblAlumLbs
            // 
            this.lblAlumLbs.AutoSize = true;
            this.lblAlumLbs.Location = new System.Drawing.Point(6, 21);
            this.lblAlumLbs.Name = "lblAlumLbs";
            this.lblAlumLbs.Size = new System.Drawing.Size(23, 13);
            this.lblAlumLbs.TabIndex = 1;
            this.lblAlumLbs.Text = "lbs:";
            // 
            // lblAlumDays
            // 
            this.lblAlumDays.AutoSize = true;
            this.lblAlumDays.Location = new System.Drawing.Point(94, 21);
            this.lblAlumDays.Name = "lblAlumDays";
            this.lblAlumDays.Size = new System.Drawing.Size(32, 13);
            this.lblAlumDays.TabIndex = 2;
            this.lblAlumDays.Text = "days:";
            // 
            // txtAlumLbs
            // 
            this.txtAlumLbs.Location = new System.Drawing.Point(14, 37);
            this.txtAlumLbs.Name = "txtAlumLbs";
            this.txtAlumLbs.Size = new System.Drawing.Size(61, 20);
            this.txtAlumLbs.TabIndex = 1;
            // 
            // lblChemicalCost
            // 
            this.lblChemicalCost.AutoSize = true;
            this.lblChemicalCost.Location = new System.Drawing.Point(140, 143);
            this.lblChemicalCost.Name = "lblChemicalCost";
            this.lblChemicalCost.Size = new System.Drawing.Size(123, 13);
            this.lblChemicalCost.TabIndex = 5;
            this.lblChemicalCost.Text = "Chemical Cost per MGal:";
            // 
            // lblPowerCost
            // 
            this.lblPowerCost.AutoSize = true;
            this.lblPowerCost.Location = new System.Drawing.Point(271, 143);
            this.lblPowerCost.Name = "lblPowerCost";
            this.lblPowerCost.Size = new System.Drawing.Size(110, 13);
            this.lblPowerCost.TabIndex = 6;
            this.lblPowerCost.Text = "Power Cost per MGal:";
            // 
            // lblCreditAchieved
            // 
            this.lblCreditAchieved.AutoSize = true;
            this.lblCreditAchieved.Location = new System.Drawing.Point(140, 192);
            this.lblCreditAchieved.Name = "lblCreditAchieved";
            this.lblCreditAchieved.Size = new System.Drawing.Size(269, 13);
            this.lblCreditAchieved.TabIndex = 7;
            this.lblCreditAchieved.Text = "Was minimum C*T credit achieved for the entire month?";
            // 
            // lblOffline
            // 
            this.lblOffline.AutoSize = true;
            this.lblOffline.Location = new System.Drawing.Point(111, 237);
            this.lblOffline.Name = "lblOffline";
            this.lblOffline.Size = new System.Drawing.Size(330, 13);
            this.lblOffline.TabIndex = 9;
            this.lblOffline.Text = "Was continuous residual monitoring equipment off line during month?";
            // 
            // txtChemicalCost
            // 
            this.txtChemicalCost.Location = new System.Drawing.Point(148, 159);
            this.txtChemicalCost.Name = "txtChemicalCost";
            this.txtChemicalCost.Size = new System.Drawing.Size(105, 20);
            this.txtChemicalCost.TabIndex = 5;
            // 
            // txtPowerCost
            // 
            this.txtPowerCost.Location = new System.Drawing.Point(279, 159);
            this.txtPowerCost.Name = "txtPowerCost";
            this.txtPowerCost.Size = new System.Drawing.Size(105, 20);
            this.txtPowerCost.TabIndex = 6;
            // 
            // chckbxCreditAchievedYes
            // 
            this.chckbxCreditAchievedYes.AutoSize = true;
            this.chckbxCreditAchievedYes.Location = new System.Drawing.Point(169, 208);
            this.chckbxCreditAchievedYes.Name = "chckbxCreditAchievedYes";
            this.chckbxCreditAchievedYes.Size = new System.Drawing.Size(44, 17);
            this.chckbxCreditAchievedYes.TabIndex = 7;
            this.chckbxCreditAchievedYes.Text = "Yes";
            this.chckbxCreditAchievedYes.UseVisualStyleBackColor = true;
            this.chckbxCreditAchievedYes.CheckedChanged += new System.EventHandler(this.chckbxCreditAchievedYes_CheckedChanged);
            // 
            // chckbxCreditAchievedNo
            // 
            this.chckbxCreditAchievedNo.AutoSize = true;
            this.chckbxCreditAchievedNo.Location = new System.Drawing.Point(279, 208);
            this.chckbxCreditAchievedNo.Name = "chckbxCreditAchievedNo";
            this.chckbxCreditAchievedNo.Size = new System.Drawing.Size(40, 17);
            this.chckbxCreditAchievedNo.TabIndex = 8;
            this.chckbxCreditAchievedNo.Text = "No";
            this.chckbxCreditAchievedNo.UseVisualStyleBackColor = true;
            this.chckbxCreditAchievedNo.CheckedChanged += new System.EventHandler(this.chckbxCreditAchievedNo_CheckedChanged);
            // 
            // chckbxOfflineYes
            // 
            this.chckbxOfflineYes.AutoSize = true;
            this.chckbxOfflineYes.Location = new System.Drawing.Point(169, 253);
            this.chckbxOfflineYes.Name = "chckbxOfflineYes";
            this.chckbxOfflineYes.Size = new System.Drawing.Size(44, 17);
            this.chckbxOfflineYes.TabIndex = 9;
            this.chckbxOfflineYes.Text = "Yes";
            this.chckbxOfflineYes.UseVisualStyleBackColor = true;
            this.chckbxOfflineYes.CheckedChanged += new System.EventHandler(this.chckbxOfflineYes_CheckedChanged);
            // 
            // chckbxOfflineNo
            // 
            this.chckbxOfflineNo.AutoSize = true;
            this.chckbxOfflineNo.Location = new System.Drawing.Point(279, 254);
            this.chckbxOfflineNo.Name = "chckbxOfflineNo";
            this.chckbxOfflineNo.Size = new System.Drawing.Size(40, 17);
            this.chckbxOfflineNo.TabIndex = 10;
            this.chckbxOfflineNo.Text = "No";
            this.chckbxOfflineNo.UseVisualStyleBackColor = true;
            this.chckbxOfflineNo.CheckedChanged += new System.EventHandler(this.chckbxOfflineNo_CheckedChanged);
            // 
            // frmChemicalData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 297);
            this.Controls.Add(this.chckbxOfflineNo);
            this.Controls.Add(this.chckbxOfflineYes);
            this.Controls.Add(this.chckbxCreditAchievedNo);
            this.Controls.Add(this.chckbxCreditAchievedYes);
            this.Controls.Add(this.txtPowerCost);
            this.Controls.Add(this.txtChemicalCost);
            this.Controls.Add(this.lblOffline);
            this.Controls.Add(this.lblCreditAchieved);
            this.Controls.Add(this.lblPowerCost);
            this.Controls.Add(this.lblChemicalCost);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmChemicalData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter Monitoring & Reporting";
            this.Load += new System.EventHandler(this.frmChemicalData_Load);
            this.Shown += new System.EventHandler(this.frmChemicalData_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtChlorineDays;
        private System.Windows.Forms.Label lblChlorineLbs;
        private System.Windows.Forms.Label lblChlorineDays;
        private System.Windows.Forms.TextBox txtChlorineLbs;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtLimeDays;
        private System.Windows.Forms.Label lblLimeLbs;
        private System.Windows.Forms.Label lblLimeDays;
        private System.Windows.Forms.TextBox txtLimeLbs;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtAlumDays;
        private System.Windows.Forms.Label lblAlumLbs;
        private System.Windows.Forms.Label lblAlumDays;
        private System.Windows.Forms.TextBox txtAlumLbs;
        private System.Windows.Forms.Label lblChemicalCost;
        private System.Windows.Forms.Label lblPowerCost;
        private System.Windows.Forms.Label lblCreditAchieved;
        private System.Windows.Forms.Label lblOffline;
        private System.Windows.Forms.TextBox txtChemicalCost;
        private System.Windows.Forms.TextBox txtPowerCost;
        private System.Windows.Forms.CheckBox chckbxCreditAchievedYes;
        private System.Windows.Forms.CheckBox chckbxCreditAchievedNo;
        private System.Windows.Forms.CheckBox chckbxOfflineYes;
        private System.Windows.Forms.CheckBox chckbxOfflineNo;
    }
}
