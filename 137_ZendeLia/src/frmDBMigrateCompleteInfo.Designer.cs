using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia {

    public partial class frmDBMigrateCompleteInfo : ZendeLiaForm {

        #region "Designer generated code"

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.toolStrip = new ZendeLiaToolStrip();
            this.txtInfo = new TextBox();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Migration Information";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(484, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // txtInfo
            // 
            this.txtInfo.Dock = DockStyle.Fill;
            this.txtInfo.Location = new System.Drawing.Point(0, 30);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = ScrollBars.Both;
            this.txtInfo.Size = new System.Drawing.Size(484, 431);
            this.txtInfo.TabIndex = 1;
            // 
            // frmDBMigrateCompleteInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 461);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.toolStrip);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmDBMigrateCompleteInfo";
            this.Text = "Migration Information";
            this.FormClosing += new FormClosingEventHandler(frmDBMigrateCompleteInfo_FormClosing);
            this.Load += new System.EventHandler(this.frmDBMigrateCompleteInfo_Load);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
