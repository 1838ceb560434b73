using System.Drawing;
using ZendeLia.OP10_Net;
using System.ComponentModel;
namespace CyvaRix
{
    partial class frmReportExport
    {
        private IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnOk;
        public System.Windows.Forms.LinkLabel lnkReportExportLocation;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lblReportExportLocation;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.Label lblExportedReports;
        private System.Windows.Forms.PictureBox pbInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportExport));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnOk = new System.Windows.Forms.ToolStripButton();
            this.lnkReportExportLocation = new System.Windows.Forms.LinkLabel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.lblReportExportLocation = new System.Windows.Forms.Label();
            this.lblExportedReports = new System.Windows.Forms.Label();
            this.plMain = new System.Windows.Forms.Panel();
            this.pbInfo = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.plMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnOk});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(335, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnOk
            // 
            this.tsBtnOk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnOk.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsBtnOk.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsBtnOk.Name = "tsBtnOk";
            this.tsBtnOk.Size = new System.Drawing.Size(27, 22);
            this.tsBtnOk.Text = "OK";
            this.tsBtnOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsBtnOk.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsBtnOk.Click += new System.EventHandler(this.tsBtnOk_Click);
            // 
            // lnkReportExportLocation
            // 
            this.lnkReportExportLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkReportExportLocation.AutoEllipsis = true;
            this.lnkReportExportLocation.LinkArea = new System.Windows.Forms.LinkArea(0, 47);
            this.lnkReportExportLocation.Location = new System.Drawing.Point(12, 106);
            this.lnkReportExportLocation.MaximumSize = new System.Drawing.Size(240, 18);
            this.lnkReportExportLocation.Name = "lnkReportExportLocation";
            this.lnkReportExportLocation.Size = new System.Drawing.Size(239, 18);
            this.lnkReportExportLocation.TabIndex = 8;
            this.lnkReportExportLocation.TabStop = true;
            this.lnkReportExportLocation.Text = "C:\\ProgramData\\ZendeLia\\Operator10\\Wastewater23";
            this.lnkReportExportLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkReportExportLocation.UseCompatibleTextRendering = true;
            this.lnkReportExportLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkReportExportLocation_LinkClicked);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = global::ZendeLia.OP10_Net.Properties.Resources.Copy_16x;
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new System.Drawing.Point(248, 92);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnCopy.Size = new System.Drawing.Size(78, 33);
            this.btnCopy.TabIndex = 9;
            this.btnCopy.Text = "  Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // lblReportExportLocation
            // 
            this.lblReportExportLocation.AutoSize = true;
            this.lblReportExportLocation.Location = new System.Drawing.Point(12, 92);
            this.lblReportExportLocation.Name = "lblReportExportLocation";
            this.lblReportExportLocation.Size = new System.Drawing.Size(119, 13);
            this.lblReportExportLocation.TabIndex = 10;
            this.lblReportExportLocation.Text = "Report Export Location:";
            // 
            // lblExportedReports
            // 
            this.lblExportedReports.AutoSize = true;
            this.lblExportedReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExportedReports.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExportedReports.Location = new System.Drawing.Point(100, 19);
            this.lblExportedReports.Name = "lblExportedReports";
            this.lblExportedReports.Size = new System.Drawing.Size(180, 13);
            this.lblExportedReports.TabIndex = 11;
            this.lblExportedReports.Text = "Successfully Exported Reports";
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.SystemColors.Info;
            this.plMain.Controls.Add(this.pbInfo);
            this.plMain.Controls.Add(this.lblExportedReports);
            this.plMain.Location = new System.Drawing.Point(0, 28);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(335, 48);
            this.plMain.TabIndex = 12;
            // 
            // pbInfo
            // 
            this.pbInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbInfo.Image = ((System.Drawing.Image)(resources.GetObject("pbInfo.Image")));
            this.pbInfo.InitialImage = null;
            this.pbInfo.Location = new System.Drawing.Point(59, 3);
            this.pbInfo.Name = "pbInfo";
            this.pbInfo.Size = new System.Drawing.Size(35, 42);
            this.pbInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbInfo.TabIndex = 12;
            this.pbInfo.TabStop = false;
            // 
            // frmReportExport
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 133);
            this.ControlBox = false;
            this.Controls.Add(this.plMain);
            this.Controls.Add(this.lblReportExportLocation);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lnkReportExportLocation);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Process Complete";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frm_report_export_load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
