namespace CyvaRix
{
    partial class frmDistributionSamples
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoMPN = new System.Windows.Forms.RadioButton();
            this.rdoMF = new System.Windows.Forms.RadioButton();
            this.txtSampleCount3 = new System.Windows.Forms.TextBox();
            this.txtSampleCount4 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.atbSampleDate4 = new ZendeLia.ZendeLiaTextBox();
            this.atbSampleDate3 = new ZendeLia.ZendeLiaTextBox();
            this.atbSampleDate2 = new ZendeLia.ZendeLiaTextBox();
            this.txtSampleStation4 = new System.Windows.Forms.TextBox();
            this.txtSampleStation3 = new System.Windows.Forms.TextBox();
            this.txtSampleStation2 = new System.Windows.Forms.TextBox();
            this.atbSampleDate1 = new ZendeLia.ZendeLiaTextBox();
            this.txtSampleStation1 = new System.Windows.Forms.TextBox();
            this.lblMonitoringStation1 = new System.Windows.Forms.Label();
            this.txtSampleCount1 = new System.Windows.Forms.TextBox();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.lblCount1 = new System.Windows.Forms.Label();
            this.txtSampleCount2 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.atbSampleDate8 = new ZendeLia.ZendeLiaTextBox();
            this.atbSampleDate7 = new ZendeLia.ZendeLiaTextBox();
            this.atbSampleDate6 = new ZendeLia.ZendeLiaTextBox();
            this.atbSampleDate5 = new ZendeLia.ZendeLiaTextBox();
            this.txtSampleStation8 = new System.Windows.Forms.TextBox();
            this.txtSampleStation7 = new System.Windows.Forms.TextBox();
            this.txtSampleStation6 = new System.Windows.Forms.TextBox();
            this.txtSampleStation5 = new System.Windows.Forms.TextBox();
            this.lblMonitoringStation2 = new System.Windows.Forms.Label();
            this.txtSampleCount6 = new System.Windows.Forms.TextBox();
            this.txtSampleCount7 = new System.Windows.Forms.TextBox();
            this.txtSampleCount5 = new System.Windows.Forms.TextBox();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.lblCount2 = new System.Windows.Forms.Label();
            this.txtSampleCount8 = new System.Windows.Forms.TextBox();
            this.lblRountineCount = new System.Windows.Forms.Label();
            this.lblPositiveCount = new System.Windows.Forms.Label();
            this.lblRountineRequired = new System.Windows.Forms.Label();
            this.txtRountineCount = new System.Windows.Forms.TextBox();
            this.txtPositiveCount = new System.Windows.Forms.TextBox();
            this.txtRountineRequired = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 35);
            this.panel1.TabIndex = 99;
            // 
            // btnReset
            // 
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.Location = new System.Drawing.Point(12, 6);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 25);
            this.btnReset.TabIndex = 102;
            this.btnReset.Text = "Clear Data";
            this.toolTip1.SetToolTip(this.btnReset, "Reset Form");
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(93, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(139, 13);
            this.lblStatus.TabIndex = 101;
            this.lblStatus.Text = "Filter Monitoring & Reporting";
            this.lblStatus.UseMnemonic = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::ZendeLia.SharedResources.Properties.Resources.Save_16x;
            this.btnSave.Location = new System.Drawing.Point(334, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(45, 25);
            this.btnSave.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnSave, "Save");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoMPN);
            this.groupBox1.Controls.Add(this.rdoMF);
            this.groupBox1.Location = new System.Drawing.Point(12, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(111, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Samples";
            // 
            // rdoMPN
            // 
            this.rdoMPN.AutoSize = true;
            this.rdoMPN.Location = new System.Drawing.Point(55, 19);
            this.rdoMPN.Name = "rdoMPN";
            this.rdoMPN.Size = new System.Drawing.Size(49, 17);
            this.rdoMPN.TabIndex = 2;
            this.rdoMPN.TabStop = true;
            this.rdoMPN.Text = "MPN";
            this.rdoMPN.UseVisualStyleBackColor = true;
            // 
            // rdoMF
            // 
            this.rdoMF.AutoSize = true;
            this.rdoMF.Location = new System.Drawing.Point(9, 20);
            this.rdoMF.Name = "rdoMF";
            this.rdoMF.Size = new System.Drawing.Size(40, 17);
            this.rdoMF.TabIndex = 1;
            this.rdoMF.TabStop = true;
            this.rdoMF.Text = "MF";
            this.rdoMF.UseVisualStyleBackColor = true;
            // 
            // txtSampleCount3
            // 
            this.txtSampleCount3.Location = new System.Drawing.Point(299, 88);
            this.txtSampleCount3.Name = "txtSampleCount3";
            this.txtSampleCount3.Size = new System.Drawing.Size(50, 20);
            this.txtSampleCount3.TabIndex = 14;
            // 
            // txtSampleCount4
            // 
            this.txtSampleCount4.Location = new System.Drawing.Point(299, 114);
            this.txtSampleCount4.Name = "txtSampleCount4";
            this.txtSampleCount4.Size = new System.Drawing.Size(50, 20);
            this.txtSampleCount4.TabIndex = 17;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.atbSampleDate4);
            this.groupBox2.Controls.Add(this.atbSampleDate3);
            this.groupBox2.Controls.Add(this.atbSampleDate2);
            this.groupBox2.Controls.Add(this.txtSampleStation4);
            this.groupBox2.Controls.Add(this.txtSampleStation3);
            this.groupBox2.Controls.Add(this.txtSampleStation2);
            this.groupBox2.Controls.Add(this.atbSampleDate1);
            this.groupBox2.Controls.Add(this.txtSampleStation1);
            this.groupBox2.Controls.Add(this.lblMonitoringStation1);
            this.groupBox2.Controls.Add(this.txtSampleCount3);
            this.groupBox2.Controls.Add(this.txtSampleCount1);
            this.groupBox2.Controls.Add(this.txtSampleCount4);
            this.groupBox2.Controls.Add(this.lblDate1);
            this.groupBox2.Controls.Add(this.lblCount1);
            this.groupBox2.Controls.Add(this.txtSampleCount2);
            this.groupBox2.Location = new System.Drawing.Point(12, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(361, 145);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Positive Routine Distribution Samples";
            // 
            // atbSampleDate4
            // 
            this.atbSampleDate4.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSampleDate4.AllowDrop = true;
            this.atbSampleDate4.Location = new System.Drawing.Point(7, 114);
            this.atbSampleDate4.Name = "atbSampleDate4";
            this.atbSampleDate4.Size = new System.Drawing.Size(105, 20);
            this.atbSampleDate4.TabIndex = 15;
            // 
            // atbSampleDate3
            // 
            this.atbSampleDate3.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSampleDate3.AllowDrop = true;
            this.atbSampleDate3.Location = new System.Drawing.Point(7, 88);
            this.atbSampleDate3.Name = "atbSampleDate3";
            this.atbSampleDate3.Size = new System.Drawing.Size(105, 20);
            this.atbSampleDate3.TabIndex = 12;
            // 
            // atbSampleDate2
            // 
            this.atbSampleDate2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSampleDate2.AllowDrop = true;
            this.atbSampleDate2.Location = new System.Drawing.Point(7, 62);
            this.atbSampleDate2.Name = "atbSampleDate2";
            this.atbSampleDate2.Size = new System.Drawing.Size(105, 20);
            this.atbSampleDate2.TabIndex = 9;
            // 
            // txtSampleStation4
            // 
            this.txtSampleStation4.Location = new System.Drawing.Point(118, 114);
            this.txtSampleStation4.Name = "txtSampleStation4";
            this.txtSampleStation4.Size = new System.Drawing.Size(175, 20);
            this.txtSampleStation4.TabIndex = 16;
            // 
            // txtSampleStation3
            // 
            this.txtSampleStation3.Location = new System.Drawing.Point(118, 88);
            this.txtSampleStation3.Name = "txtSampleStation3";
            this.txtSampleStation3.Size = new System.Drawing.Size(175, 20);
            this.txtSampleStation3.TabIndex = 13;
            // 
            // txtSampleStation2
            // 
            this.txtSampleStation2.Location = new System.Drawing.Point(118, 62);
            this.txtSampleStation2.Name = "txtSampleStation2";
            this.txtSampleStation2.Size = new System.Drawing.Size(175, 20);
            this.txtSampleStation2.TabIndex = 10;
            // 
            // atbSampleDate1
            // 
            this.atbSampleDate1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSampleDate1.AllowDrop = true;
            this.atbSampleDate1.Location = new System.Drawing.Point(7, 36);
            this.atbSampleDate1.Name = "atbSampleDate1";
            this.atbSampleDate1.Size = new System.Drawing.Size(105, 20);
            this.atbSampleDate1.TabIndex = 6;
            // 
            // txtSampleStation1
            // 
            this.txtSampleStation1.Location = new System.Drawing.Point(118, 36);
            this.txtSampleStation1.Name = "txtSampleStation1";
            this.txtSampleStation1.Size = new System.Drawing.Size(175, 20);
            this.txtSampleStation1.TabIndex = 7;
            // 
            // lblMonitoringStation1
            // 
            this.lblMonitoringStation1.AutoSize = true;
            this.lblMonitoringStation1.Location = new System.Drawing.Point(115, 20);
            this.lblMonitoringStation1.Name = "lblMonitoringStation1";
            this.lblMonitoringStation1.Size = new System.Drawing.Size(92, 13);
            this.lblMonitoringStation1.TabIndex = 7;
            this.lblMonitoringStation1.Text = "Monitoring Station";
            // 
            // txtSampleCount1
            // 
            this.txtSampleCount1.Location = new System.Drawing.Point(299, 36);
            this.txtSampleCount1.Name = "txtSampleCount1";
            this.txtSampleCount1.Size = new System.Drawing.Size(50, 20);
            this.txtSampleCount1.TabIndex = 8;
            // 
            // lblDate1
            // 
            this.lblDate1.AutoSize = true;
            this.lblDate1.Location = new System.Drawing.Point(6, 21);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Size = new System.Drawing.Size(30, 13);
            this.lblDate1.TabIndex = 6;
            this.lblDate1.Text = "Date";
            // 
            // lblCount1
            // 
            this.lblCount1.AutoSize = true;
            this.lblCount1.Location = new System.Drawing.Point(296, 20);
            this.lblCount1.Name = "lblCount1";
            this.lblCount1.Size = new System.Drawing.Size(35, 13);
            this.lblCount1.TabIndex = 8;
            this.lblCount1.Text = "Count";
            // 
            // txtSampleCount2
            // 
            this.txtSampleCount2.Location = new System.Drawing.Point(299, 62);
            this.txtSampleCount2.Name = "txtSampleCount2";
            this.txtSampleCount2.Size = new System.Drawing.Size(50, 20);
            this.txtSampleCount2.TabIndex = 11;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.atbSampleDate8);
            this.groupBox3.Controls.Add(this.atbSampleDate7);
            this.groupBox3.Controls.Add(this.atbSampleDate6);
            this.groupBox3.Controls.Add(this.atbSampleDate5);
            this.groupBox3.Controls.Add(this.txtSampleStation8);
            this.groupBox3.Controls.Add(this.txtSampleStation7);
            this.groupBox3.Controls.Add(this.txtSampleStation6);
            this.groupBox3.Controls.Add(this.txtSampleStation5);
            this.groupBox3.Controls.Add(this.lblMonitoringStation2);
            this.groupBox3.Controls.Add(this.txtSampleCount6);
            this.groupBox3.Controls.Add(this.txtSampleCount7);
            this.groupBox3.Controls.Add(this.txtSampleCount5);
            this.groupBox3.Controls.Add(this.lblDate2);
            this.groupBox3.Controls.Add(this.lblCount2);
            this.groupBox3.Controls.Add(this.txtSampleCount8);
            this.groupBox3.Location = new System.Drawing.Point(12, 321);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(361, 145);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Check Samples";
            // 
            // atbSampleDate8
            // 
            this.atbSampleDate8.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSampleDate8.AllowDrop = true;
            this.atbSampleDate8.Location = new System.Drawing.Point(7, 115);
            this.atbSampleDate8.Name = "atbSampleDate8";
            this.atbSampleDate8.Size = new System.Drawing.Size(105, 20);
            this.atbSampleDate8.TabIndex = 27;
            // 
            // atbSampleDate7
            // 
            this.atbSampleDate7.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSampleDate7.AllowDrop = true;
            this.atbSampleDate7.Location = new System.Drawing.Point(7, 89);
            this.atbSampleDate7.Name = "atbSampleDate7";
            this.atbSampleDate7.Size = new System.Drawing.Size(105, 20);
            this.atbSampleDate7.TabIndex = 24;
            // 
            // atbSampleDate6
            // 
            this.atbSampleDate6.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSampleDate6.AllowDrop = true;
            this.atbSampleDate6.Location = new System.Drawing.Point(7, 63);
            this.atbSampleDate6.Name = "atbSampleDate6";
            this.atbSampleDate6.Size = new System.Drawing.Size(105, 20);
            this.atbSampleDate6.TabIndex = 21;
            // 
            // atbSampleDate5
            // 
            this.atbSampleDate5.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSampleDate5.AllowDrop = true;
            this.atbSampleDate5.Location = new System.Drawing.Point(7, 37);
            this.atbSampleDate5.Name = "atbSampleDate5";
            this.atbSampleDate5.Size = new System.Drawing.Size(105, 20);
            this.atbSampleDate5.TabIndex = 18;
            // 
            // txtSampleStation8
            // 
            this.txtSampleStation8.Location = new System.Drawing.Point(118, 115);
            this.txtSampleStation8.Name = "txtSampleStation8";
            this.txtSampleStation8.Size = new System.Drawing.Size(175, 20);
            this.txtSampleStation8.TabIndex = 28;
            // 
            // txtSampleStation7
            // 
            this.txtSampleStation7.Location = new System.Drawing.Point(118, 89);
            this.txtSampleStation7.Name = "txtSampleStation7";
            this.txtSampleStation7.Size = new System.Drawing.Size(175, 20);
            this.txtSampleStation7.TabIndex = 25;
            // 
            // txtSampleStation6
            // 
            this.txtSampleStation6.Location = new System.Drawing.Point(118, 63);
            this.txtSampleStation6.Name = "txtSampleStation6";
            this.txtSampleStation6.Size = new System.Drawing.Size(175, 20);
            this.txtSampleStation6.TabIndex = 22;
            // 
            // txtSampleStation5
            // 
            this.txtSampleStation5.Location = new System.Drawing.Point(118, 37);
            this.txtSampleStation5.Name = "txtSampleStation5";
            this.txtSampleStation5.Size = new System.Drawing.Size(175, 20);
            this.txtSampleStation5.TabIndex = 19;
            // 
            // lblMonitoringStation2
            // 
            this.lblMonitoringStation2.AutoSize = true;
            this.lblMonitoringStation2.Location = new System.Drawing.Point(115, 21);
            this.lblMonitoringStation2.Name = "lblMonitoringStation2";
            this.lblMonitoringStation2.Size = new System.Drawing.Size(92, 13);
            this.lblMonitoringStation2.TabIndex = 19;
            this.lblMonitoringStation2.Text = "Monitoring Station";
            // 
            // txtSampleCount6
            // 
            this.txtSampleCount6.Location = new System.Drawing.Point(299, 63);
            this.txtSampleCount6.Name = "txtSampleCount6";
            this.txtSampleCount6.Size = new System.Drawing.Size(50, 20);
            this.txtSampleCount6.TabIndex = 23;
            // 
            // txtSampleCount7
            // 
            this.txtSampleCount7.Location = new System.Drawing.Point(299, 89);
            this.txtSampleCount7.Name = "txtSampleCount7";
            this.txtSampleCount7.Size = new System.Drawing.Size(50, 20);
            this.txtSampleCount7.TabIndex = 26;
            // 
            // txtSampleCount5
            // 
            this.txtSampleCount5.Location = new System.Drawing.Point(299, 37);
            this.txtSampleCount5.Name = "txtSampleCount5";
            this.txtSampleCount5.Size = new System.Drawing.Size(50, 20);
            this.txtSampleCount5.TabIndex = 20;
            // 
            // lblDate2
            // 
            this.lblDate2.AutoSize = true;
            this.lblDate2.Location = new System.Drawing.Point(6, 21);
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.Size = new System.Drawing.Size(30, 13);
            this.lblDate2.TabIndex = 18;
            this.lblDate2.Text = "Date";
            // 
            // lblCount2
            // 
            this.lblCount2.AutoSize = true;
            this.lblCount2.Location = new System.Drawing.Point(296, 21);
            this.lblCount2.Name = "lblCount2";
            this.lblCount2.Size = new System.Drawing.Size(35, 13);
            this.lblCount2.TabIndex = 20;
            this.lblCount2.Text = "Count";
            // 
            // txtSampleCount8
            // 
            this.txtSampleCount8.Location = new System.Drawing.Point(299, 115);
            this.txtSampleCount8.Name = "txtSampleCount8";
            this.txtSampleCount8.Size = new System.Drawing.Size(50, 20);
            this.txtSampleCount8.TabIndex = 29;
            // 
            // lblRountineCount
            // 
            this.lblRountineCount.AutoSize = true;
            this.lblRountineCount.Location = new System.Drawing.Point(9, 107);
            this.lblRountineCount.Name = "lblRountineCount";
            this.lblRountineCount.Size = new System.Drawing.Size(81, 13);
            this.lblRountineCount.TabIndex = 3;
            this.lblRountineCount.Text = "Rountine Count";
            // 
            // lblPositiveCount
            // 
            this.lblPositiveCount.AutoSize = true;
            this.lblPositiveCount.Location = new System.Drawing.Point(107, 107);
            this.lblPositiveCount.Name = "lblPositiveCount";
            this.lblPositiveCount.Size = new System.Drawing.Size(75, 13);
            this.lblPositiveCount.TabIndex = 4;
            this.lblPositiveCount.Text = "Positive Count";
            // 
            // lblRountineRequired
            // 
            this.lblRountineRequired.AutoSize = true;
            this.lblRountineRequired.Location = new System.Drawing.Point(205, 107);
            this.lblRountineRequired.Name = "lblRountineRequired";
            this.lblRountineRequired.Size = new System.Drawing.Size(96, 13);
            this.lblRountineRequired.TabIndex = 5;
            this.lblRountineRequired.Text = "Rountine Required";
            // 
            // txtRountineCount
            // 
            this.txtRountineCount.Location = new System.Drawing.Point(17, 123);
            this.txtRountineCount.Name = "txtRountineCount";
            this.txtRountineCount.Size = new System.Drawing.Size(50, 20);
            this.txtRountineCount.TabIndex = 3;
            // 
            // txtPositiveCount
            // 
            this.txtPositiveCount.Location = new System.Drawing.Point(115, 123);
            this.txtPositiveCount.Name = "txtPositiveCount";
            this.txtPositiveCount.Size = new System.Drawing.Size(50, 20);
            this.txtPositiveCount.TabIndex = 4;
            // 
            // txtRountineRequired
            // 
            this.txtRountineRequired.Location = new System.Drawing.Point(213, 123);
            this.txtRountineRequired.Name = "txtRountineRequired";
            this.txtRountineRequired.Size = new System.Drawing.Size(50, 20);
            this.txtRountineRequired.TabIndex = 5;
            // 
            // frmDistributionSamples
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 484);
            this.Controls.Add(this.txtRountineRequired);
            this.Controls.Add(this.txtPositiveCount);
            this.Controls.Add(this.txtRountineCount);
            this.Controls.Add(this.lblRountineRequired);
            this.Controls.Add(this.lblPositiveCount);
            this.Controls.Add(this.lblRountineCount);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(400, 520);
            this.Name = "frmDistributionSamples";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter Monitoring & Reporting";
            this.Load += new System.EventHandler(this.frmDistributionSamples_Load);
            this.Shown += new System.EventHandler(this.frmDistributionSamples_Shown);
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
        private System.Windows.Forms.TextBox txtSampleCount3;
        private System.Windows.Forms.TextBox txtSampleCount4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtSampleCount1;
        private System.Windows.Forms.Label lblDate1;
        private System.Windows.Forms.Label lblCount1;
        private System.Windows.Forms.TextBox txtSampleCount2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtSampleCount5;
        private System.Windows.Forms.Label lblDate2;
        private System.Windows.Forms.Label lblCount2;
        private System.Windows.Forms.TextBox txtSampleCount8;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TextBox txtSampleCount6;
        private System.Windows.Forms.TextBox txtSampleCount7;
        private System.Windows.Forms.RadioButton rdoMPN;
        private System.Windows.Forms.RadioButton rdoMF;
        private System.Windows.Forms.Label lblMonitoringStation1;
        private System.Windows.Forms.Label lblMonitoringStation2;
        private System.Windows.Forms.Label lblRountineCount;
        private System.Windows.Forms.Label lblPositiveCount;
        private System.Windows.Forms.Label lblRountineRequired;
        private System.Windows.Forms.TextBox txtRountineCount;
        private System.Windows.Forms.TextBox txtPositiveCount;
        private System.Windows.Forms.TextBox txtRountineRequired;
        private ZendeLia.ZendeLiaTextBox atbSampleDate4;
        private ZendeLia.ZendeLiaTextBox atbSampleDate3;
        private ZendeLia.ZendeLiaTextBox atbSampleDate2;
        private System.Windows.Forms.TextBox txtSampleStation4;
        private System.Windows.Forms.TextBox txtSampleStation3;
        private System.Windows.Forms.TextBox txtSampleStation2;
        private ZendeLia.ZendeLiaTextBox atbSampleDate1;
        private System.Windows.Forms.TextBox txtSampleStation1;
        private ZendeLia.ZendeLiaTextBox atbSampleDate8;
        private ZendeLia.ZendeLiaTextBox atbSampleDate7;
        private ZendeLia.ZendeLiaTextBox atbSampleDate6;
        private ZendeLia.ZendeLiaTextBox atbSampleDate5;
        private System.Windows.Forms.TextBox txtSampleStation8;
        private System.Windows.Forms.TextBox txtSampleStation7;
        private System.Windows.Forms.TextBox txtSampleStation6;
        private System.Windows.Forms.TextBox txtSampleStation5;
    }
}
