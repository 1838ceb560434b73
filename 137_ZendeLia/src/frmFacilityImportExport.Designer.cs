namespace ZendeLia
{
    partial class frmFacilityImportExport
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

        private void InitializeComponent()
        {
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new ZendeLia.ZendeLiaTextBox();
            this.txtFacilityName = new ZendeLia.ZendeLiaTextBox();
            this.rdoExport = new System.Windows.Forms.RadioButton();
            this.rdoImport = new System.Windows.Forms.RadioButton();
            this.zendeLiaToolStrip1 = new ZendeLia.ZendeLiaToolStrip();
            this.zendeLiaToolStrip2 = new ZendeLia.ZendeLiaToolStrip();
            this.btnOk = new System.Windows.Forms.ToolStripButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStripContainer2.ContentPanel.SuspendLayout();
            this.toolStripContainer2.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.zendeLiaToolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripContainer2);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(380, 176);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(380, 201);
            this.toolStripContainer1.TabIndex = 4;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.zendeLiaToolStrip2);
            // 
            // toolStripContainer2
            // 
            this.toolStripContainer2.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(380, 146);
            this.toolStripContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer2.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer2.Name = "toolStripContainer2";
            this.toolStripContainer2.Size = new System.Drawing.Size(380, 176);
            this.toolStripContainer2.TabIndex = 0;
            this.toolStripContainer2.Text = "toolStripContainer2";
            this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.zendeLiaToolStrip1);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtFileName);
            this.panel1.Controls.Add(this.txtFacilityName);
            this.panel1.Controls.Add(this.rdoExport);
            this.panel1.Controls.Add(this.rdoImport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 146);
            this.panel1.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(345, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "|.frm_FacilityImport_ExportFileName";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(345, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "|.frm_FacilityImport_FacName";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtFileName
            // 
            this.txtFileName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.txtFileName.Location = new System.Drawing.Point(12, 114);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(345, 20);
            this.txtFileName.TabIndex = 3;
            this.txtFileName.OnButtonClick += new System.EventHandler(this.txtFileName_OnButtonClick);
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtFacilityName.Location = new System.Drawing.Point(12, 68);
            this.txtFacilityName.MaxLength = 30;
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.ReadOnly = true;
            this.txtFacilityName.Size = new System.Drawing.Size(345, 20);
            this.txtFacilityName.TabIndex = 2;
            this.txtFacilityName.TextChanged += new System.EventHandler(this.txtFacilityName_TextChanged);
            // 
            // rdoExport
            // 
            this.rdoExport.AutoSize = true;
            this.rdoExport.Location = new System.Drawing.Point(185, 18);
            this.rdoExport.Name = "rdoExport";
            this.rdoExport.Size = new System.Drawing.Size(109, 17);
            this.rdoExport.TabIndex = 1;
            this.rdoExport.TabStop = true;
            this.rdoExport.Text = "|.txt_ExportFacility";
            this.rdoExport.UseVisualStyleBackColor = true;
            // 
            // rdoImport
            // 
            this.rdoImport.AutoSize = true;
            this.rdoImport.Location = new System.Drawing.Point(12, 18);
            this.rdoImport.Name = "rdoImport";
            this.rdoImport.Size = new System.Drawing.Size(108, 17);
            this.rdoImport.TabIndex = 0;
            this.rdoImport.TabStop = true;
            this.rdoImport.Text = "|.txt_ImportFacility";
            this.rdoImport.UseVisualStyleBackColor = true;
            this.rdoImport.CheckedChanged += new System.EventHandler(this.rdoImport_CheckedChanged);
            // 
            // zendeLiaToolStrip1
            // 
            this.zendeLiaToolStrip1.ZendeLia_IsStatus = true;
            this.zendeLiaToolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.zendeLiaToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.zendeLiaToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.zendeLiaToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.zendeLiaToolStrip1.Name = "zendeLiaToolStrip1";
            this.zendeLiaToolStrip1.Padding = new System.Windows.Forms.Padding(7);
            this.zendeLiaToolStrip1.Size = new System.Drawing.Size(380, 30);
            this.zendeLiaToolStrip1.Stretch = true;
            this.zendeLiaToolStrip1.TabIndex = 0;
            // 
            // zendeLiaToolStrip2
            // 
            this.zendeLiaToolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.zendeLiaToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOk});
            this.zendeLiaToolStrip2.Location = new System.Drawing.Point(0, 0);
            this.zendeLiaToolStrip2.Name = "zendeLiaToolStrip2";
            this.zendeLiaToolStrip2.Size = new System.Drawing.Size(380, 25);
            this.zendeLiaToolStrip2.Stretch = true;
            this.zendeLiaToolStrip2.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOk.Name = "btnOk";
            this.btnOk.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnOk.Size = new System.Drawing.Size(27, 22);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // frmFacilityImportExport
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 201);
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFacilityImportExport";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "|.txt_ImportExportFacility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFacilityImportExport_FormClosing);
            this.Load += new System.EventHandler(this.frmFacilityImportExport_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStripContainer2.ContentPanel.ResumeLayout(false);
            this.toolStripContainer2.ContentPanel.PerformLayout();
            this.toolStripContainer2.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer2.TopToolStripPanel.PerformLayout();
            this.toolStripContainer2.ResumeLayout(false);
            this.toolStripContainer2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.zendeLiaToolStrip2.ResumeLayout(false);
            this.zendeLiaToolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer2;
        private System.Windows.Forms.Panel panel1;
        public ZendeLia.ZendeLiaToolStrip zendeLiaToolStrip1;
        public ZendeLia.ZendeLiaToolStrip zendeLiaToolStrip2;
        private System.Windows.Forms.ToolStripButton btnOk;
        private System.Windows.Forms.RadioButton rdoExport;
        private System.Windows.Forms.RadioButton rdoImport;
        private ZendeLia.ZendeLiaTextBox txtFileName;
        private ZendeLia.ZendeLiaTextBox txtFacilityName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
