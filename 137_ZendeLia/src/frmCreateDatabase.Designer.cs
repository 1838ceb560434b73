using System.ComponentModel;
using System.Windows.Forms;

namespace ZendeLia
{
    partial class frmCreateDatabase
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
            this.toolStrip = new ZendeLia.ZendeLiaToolStrip();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblDbName = new System.Windows.Forms.Label();
            this.lblLicenseName = new System.Windows.Forms.Label();
            this.atbLicenseName = new ZendeLia.ZendeLiaTextBox();
            this.txtDbName = new System.Windows.Forms.TextBox();
            this.lblAuditing = new System.Windows.Forms.Label();
            this.lblMetric = new System.Windows.Forms.Label();
            this.chkbxAuditing = new System.Windows.Forms.CheckBox();
            this.chkbxMetric = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Create new database";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(384, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Controls.Add(this.lblDbName, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblLicenseName, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.atbLicenseName, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.txtDbName, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.lblAuditing, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblMetric, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.chkbxAuditing, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.chkbxMetric, 2, 4);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 7;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(384, 121);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // lblDbName
            // 
            this.lblDbName.AutoSize = true;
            this.lblDbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDbName.Location = new System.Drawing.Point(13, 10);
            this.lblDbName.Name = "lblDbName";
            this.lblDbName.Size = new System.Drawing.Size(87, 26);
            this.lblDbName.TabIndex = 0;
            this.lblDbName.Text = "Database Name:";
            this.lblDbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenseName
            // 
            this.lblLicenseName.AutoSize = true;
            this.lblLicenseName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicenseName.Location = new System.Drawing.Point(13, 36);
            this.lblLicenseName.Name = "lblLicenseName";
            this.lblLicenseName.Size = new System.Drawing.Size(87, 26);
            this.lblLicenseName.TabIndex = 2;
            this.lblLicenseName.Text = "License Name:";
            this.lblLicenseName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbLicenseName
            // 
            this.atbLicenseName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLicenseName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLicenseName.Dock = System.Windows.Forms.DockStyle.Left;
            this.atbLicenseName.Location = new System.Drawing.Point(106, 39);
            this.atbLicenseName.Name = "atbLicenseName";
            this.atbLicenseName.ReadOnly = true;
            this.atbLicenseName.Size = new System.Drawing.Size(120, 20);
            this.atbLicenseName.TabIndex = 3;
            this.atbLicenseName.OnButtonClick += new System.EventHandler(this.atbLicenseName_OnButtonClick);
            // 
            // txtDbName
            // 
            this.txtDbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDbName.Location = new System.Drawing.Point(106, 13);
            this.txtDbName.MaxLength = 20;
            this.txtDbName.Name = "txtDbName";
            this.txtDbName.Size = new System.Drawing.Size(250, 20);
            this.txtDbName.TabIndex = 1;
            this.txtDbName.Validated += new System.EventHandler(this.txtDbName_Validated);
            // 
            // lblAuditing
            // 
            this.lblAuditing.AutoSize = true;
            this.lblAuditing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAuditing.Location = new System.Drawing.Point(13, 62);
            this.lblAuditing.Name = "lblAuditing";
            this.lblAuditing.Size = new System.Drawing.Size(87, 20);
            this.lblAuditing.TabIndex = 4;
            this.lblAuditing.Text = "Auditing:";
            this.lblAuditing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMetric
            // 
            this.lblMetric.AutoSize = true;
            this.lblMetric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMetric.Location = new System.Drawing.Point(13, 82);
            this.lblMetric.Name = "lblMetric";
            this.lblMetric.Size = new System.Drawing.Size(87, 20);
            this.lblMetric.TabIndex = 6;
            this.lblMetric.Text = "Metric:";
            this.lblMetric.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkbxAuditing
            // 
            this.chkbxAuditing.AutoSize = true;
            this.chkbxAuditing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxAuditing.Location = new System.Drawing.Point(106, 65);
            this.chkbxAuditing.Name = "chkbxAuditing";
            this.chkbxAuditing.Size = new System.Drawing.Size(250, 14);
            this.chkbxAuditing.TabIndex = 5;
            this.chkbxAuditing.UseVisualStyleBackColor = true;
            // 
            // chkbxMetric
            // 
            this.chkbxMetric.AutoSize = true;
            this.chkbxMetric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxMetric.Location = new System.Drawing.Point(106, 85);
            this.chkbxMetric.Name = "chkbxMetric";
            this.chkbxMetric.Size = new System.Drawing.Size(250, 14);
            this.chkbxMetric.TabIndex = 7;
            this.chkbxMetric.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // errorProvider2
            // 
            this.errorProvider2.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider2.ContainerControl = this;
            // 
            // frmCreateDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 151);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 190);
            this.Name = "frmCreateDatabase";
            this.Text = "Create Database";
            this.Load += new System.EventHandler(this.frmCreateDatabase_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private ZendeLiaToolStrip toolStrip;
        private TableLayoutPanel tableLayoutPanel;
        private Label lblDbName;
        private Label lblLicenseName;
        private ZendeLiaTextBox atbLicenseName;
        private ErrorProvider errorProvider;
        private TextBox txtDbName;
        private Label lblAuditing;
        private Label lblMetric;
        private CheckBox chkbxAuditing;
        private CheckBox chkbxMetric;
        private ErrorProvider errorProvider2;
    }
}
