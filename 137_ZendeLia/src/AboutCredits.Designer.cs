namespace ZendeLia
{
    partial class AboutCredits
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
            if (disposing && (components != null)) components.Dispose();
            
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar_CopyrightInformation = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel_WholeForm = new ZendeLia.MovablePanel();
            this.tableLayoutPanel_WholeForm = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_TopHalf = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_CopyrightInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblAppTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblZendeLiaTitle = new System.Windows.Forms.Label();
            this.lnkZendeLiaLicenseAgreement = new System.Windows.Forms.LinkLabel();
            this.movablePanel_BottomHalf = new ZendeLia.MovablePanel();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.richTextBoxTransparent = new ZendeLia.RichTextBoxTransparent();
            this.statusBar_Credits = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel_WholeForm.SuspendLayout();
            this.tableLayoutPanel_WholeForm.SuspendLayout();
            this.tableLayoutPanel_TopHalf.SuspendLayout();
            this.tableLayoutPanel_CopyrightInfo.SuspendLayout();
            this.movablePanel_BottomHalf.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_CopyrightInformation
            // 
            this.statusBar_CopyrightInformation.ZendeLia_IsStatus = true;
            this.statusBar_CopyrightInformation.ZendeLia_StatusText = "Copyright Information";
            this.statusBar_CopyrightInformation.ZendeLia_UseInfoColor = false;
            this.statusBar_CopyrightInformation.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_CopyrightInformation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_CopyrightInformation.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_CopyrightInformation.Location = new System.Drawing.Point(0, 0);
            this.statusBar_CopyrightInformation.Name = "statusBar_CopyrightInformation";
            this.statusBar_CopyrightInformation.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_CopyrightInformation.Size = new System.Drawing.Size(484, 30);
            this.statusBar_CopyrightInformation.Stretch = true;
            this.statusBar_CopyrightInformation.TabIndex = 0;
            this.statusBar_CopyrightInformation.Text = "zendeLiaToolStrip1";
            // 
            // movablePanel_WholeForm
            // 
            this.movablePanel_WholeForm.Active = true;
            this.movablePanel_WholeForm.Controls.Add(this.tableLayoutPanel_WholeForm);
            this.movablePanel_WholeForm.Displayed = true;
            this.movablePanel_WholeForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel_WholeForm.Location = new System.Drawing.Point(0, 30);
            this.movablePanel_WholeForm.Name = "movablePanel_WholeForm";
            this.movablePanel_WholeForm.Size = new System.Drawing.Size(484, 432);
            this.movablePanel_WholeForm.TabIndex = 1;
            this.movablePanel_WholeForm.Text = "movablePanel1";
            // 
            // tableLayoutPanel_WholeForm
            // 
            this.tableLayoutPanel_WholeForm.ColumnCount = 1;
            this.tableLayoutPanel_WholeForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_WholeForm.Controls.Add(this.tableLayoutPanel_TopHalf, 0, 0);
            this.tableLayoutPanel_WholeForm.Controls.Add(this.movablePanel_BottomHalf, 0, 1);
            this.tableLayoutPanel_WholeForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_WholeForm.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_WholeForm.Name = "tableLayoutPanel_WholeForm";
            this.tableLayoutPanel_WholeForm.RowCount = 2;
            this.tableLayoutPanel_WholeForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_WholeForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_WholeForm.Size = new System.Drawing.Size(484, 432);
            this.tableLayoutPanel_WholeForm.TabIndex = 0;
            // 
            // tableLayoutPanel_TopHalf
            // 
            this.tableLayoutPanel_TopHalf.AutoSize = true;
            this.tableLayoutPanel_TopHalf.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_TopHalf.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_TopHalf.ColumnCount = 1;
            this.tableLayoutPanel_TopHalf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TopHalf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_TopHalf.Controls.Add(this.tableLayoutPanel_CopyrightInfo, 0, 0);
            this.tableLayoutPanel_TopHalf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_TopHalf.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_TopHalf.Name = "tableLayoutPanel_TopHalf";
            this.tableLayoutPanel_TopHalf.RowCount = 1;
            this.tableLayoutPanel_TopHalf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TopHalf.Size = new System.Drawing.Size(478, 99);
            this.tableLayoutPanel_TopHalf.TabIndex = 0;
            // 
            // tableLayoutPanel_CopyrightInfo
            // 
            this.tableLayoutPanel_CopyrightInfo.AutoSize = true;
            this.tableLayoutPanel_CopyrightInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_CopyrightInfo.ColumnCount = 1;
            this.tableLayoutPanel_CopyrightInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_CopyrightInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CopyrightInfo.Controls.Add(this.lblAppTitle, 0, 0);
            this.tableLayoutPanel_CopyrightInfo.Controls.Add(this.lblVersion, 0, 1);
            this.tableLayoutPanel_CopyrightInfo.Controls.Add(this.lblCopyright, 0, 2);
            this.tableLayoutPanel_CopyrightInfo.Controls.Add(this.lblZendeLiaTitle, 0, 3);
            this.tableLayoutPanel_CopyrightInfo.Controls.Add(this.lnkZendeLiaLicenseAgreement, 0, 4);
            this.tableLayoutPanel_CopyrightInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_CopyrightInfo.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel_CopyrightInfo.Name = "tableLayoutPanel_CopyrightInfo";
            this.tableLayoutPanel_CopyrightInfo.RowCount = 5;
            this.tableLayoutPanel_CopyrightInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_CopyrightInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_CopyrightInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_CopyrightInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_CopyrightInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_CopyrightInfo.Size = new System.Drawing.Size(470, 91);
            this.tableLayoutPanel_CopyrightInfo.TabIndex = 0;
            // 
            // lblAppTitle
            // 
            this.lblAppTitle.AutoSize = true;
            this.lblAppTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppTitle.Location = new System.Drawing.Point(3, 0);
            this.lblAppTitle.Name = "lblAppTitle";
            this.lblAppTitle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblAppTitle.Size = new System.Drawing.Size(128, 27);
            this.lblAppTitle.TabIndex = 0;
            this.lblAppTitle.Text = "(Application)";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(3, 27);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblVersion.Size = new System.Drawing.Size(48, 16);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "(Version)";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(3, 43);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblCopyright.Size = new System.Drawing.Size(123, 16);
            this.lblCopyright.TabIndex = 2;
            this.lblCopyright.Text = "Copyright © 1996 - 2026";
            // 
            // lblZendeLiaTitle
            // 
            this.lblZendeLiaTitle.AutoSize = true;
            this.lblZendeLiaTitle.Location = new System.Drawing.Point(3, 59);
            this.lblZendeLiaTitle.Name = "lblZendeLiaTitle";
            this.lblZendeLiaTitle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblZendeLiaTitle.Size = new System.Drawing.Size(104, 16);
            this.lblZendeLiaTitle.TabIndex = 3;
            this.lblZendeLiaTitle.Text = "ZendeLia Software, LLC";
            // 
            // lnkZendeLiaLicenseAgreement
            // 
            this.lnkZendeLiaLicenseAgreement.AutoSize = true;
            this.lnkZendeLiaLicenseAgreement.Location = new System.Drawing.Point(3, 75);
            this.lnkZendeLiaLicenseAgreement.Name = "lnkZendeLiaLicenseAgreement";
            this.lnkZendeLiaLicenseAgreement.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lnkZendeLiaLicenseAgreement.Size = new System.Drawing.Size(145, 16);
            this.lnkZendeLiaLicenseAgreement.TabIndex = 4;
            this.lnkZendeLiaLicenseAgreement.TabStop = true;
            this.lnkZendeLiaLicenseAgreement.Text = "End User License Agreement";
            this.lnkZendeLiaLicenseAgreement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkZendeLiaLicenseAgreement_LinkClicked);
            // 
            // movablePanel_BottomHalf
            // 
            this.movablePanel_BottomHalf.Active = true;
            this.movablePanel_BottomHalf.Controls.Add(this.toolStripContainer1);
            this.movablePanel_BottomHalf.Displayed = true;
            this.movablePanel_BottomHalf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel_BottomHalf.Location = new System.Drawing.Point(3, 108);
            this.movablePanel_BottomHalf.Name = "movablePanel_BottomHalf";
            this.movablePanel_BottomHalf.Size = new System.Drawing.Size(478, 321);
            this.movablePanel_BottomHalf.TabIndex = 1;
            this.movablePanel_BottomHalf.Text = null;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.richTextBoxTransparent);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(478, 291);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(478, 321);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.statusBar_Credits);
            // 
            // richTextBoxTransparent
            // 
            this.richTextBoxTransparent.BackColor = System.Drawing.Color.Transparent;
            this.richTextBoxTransparent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxTransparent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxTransparent.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxTransparent.Name = "richTextBoxTransparent";
            this.richTextBoxTransparent.ReadOnly = true;
            this.richTextBoxTransparent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxTransparent.Size = new System.Drawing.Size(478, 291);
            this.richTextBoxTransparent.TabIndex = 0;
            this.richTextBoxTransparent.Text = "";
            // 
            // statusBar_Credits
            // 
            this.statusBar_Credits.ZendeLia_IsStatus = true;
            this.statusBar_Credits.ZendeLia_StatusText = "Credits and technologies in use";
            this.statusBar_Credits.ZendeLia_UseInfoColor = false;
            this.statusBar_Credits.Dock = System.Windows.Forms.DockStyle.None;
            this.statusBar_Credits.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Credits.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Credits.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Credits.Name = "statusBar_Credits";
            this.statusBar_Credits.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Credits.Size = new System.Drawing.Size(478, 30);
            this.statusBar_Credits.Stretch = true;
            this.statusBar_Credits.TabIndex = 0;
            // 
            // AboutCredits
            // 
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new System.Drawing.Size(484, 462);
            this.Controls.Add(this.movablePanel_WholeForm);
            this.Controls.Add(this.statusBar_CopyrightInformation);
            this.KeyPreview = true;
            this.Name = "AboutCredits";
            this.Load += new System.EventHandler(this.AboutCredits_Load);
            this.movablePanel_WholeForm.ResumeLayout(false);
            this.tableLayoutPanel_WholeForm.ResumeLayout(false);
            this.tableLayoutPanel_WholeForm.PerformLayout();
            this.tableLayoutPanel_TopHalf.ResumeLayout(false);
            this.tableLayoutPanel_TopHalf.PerformLayout();
            this.tableLayoutPanel_CopyrightInfo.ResumeLayout(false);
            this.tableLayoutPanel_CopyrightInfo.PerformLayout();
            this.movablePanel_BottomHalf.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZendeLiaToolStrip statusBar_CopyrightInformation;
        private MovablePanel movablePanel_WholeForm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_WholeForm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_TopHalf;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_CopyrightInfo;
        private System.Windows.Forms.Label lblAppTitle;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Label lblZendeLiaTitle;
        private System.Windows.Forms.LinkLabel lnkZendeLiaLicenseAgreement;
        private MovablePanel movablePanel_BottomHalf;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private ZendeLiaToolStrip statusBar_Credits;
        private RichTextBoxTransparent richTextBoxTransparent;
    }
}
