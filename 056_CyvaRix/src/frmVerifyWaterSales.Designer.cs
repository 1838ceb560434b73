namespace CyvaRix {
    partial class frmVerifyWaterSales {
        private System.ComponentModel.IContainer components = null;
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblSoldPWSID;
        private System.Windows.Forms.Label lblSoldWater;
        private System.Windows.Forms.Label lblPurchasedPWSID;
        private System.Windows.Forms.Label lblPurchasedWater;
        private System.Windows.Forms.TextBox txtSoldWater1;
        private System.Windows.Forms.TextBox txtSoldWater2;
        private System.Windows.Forms.TextBox txtSoldWater3;
        private System.Windows.Forms.TextBox txtSoldWater4;
        private System.Windows.Forms.TextBox txtSoldWater5;
        private System.Windows.Forms.TextBox txtSoldPWSID1;
        private System.Windows.Forms.TextBox txtSoldPWSID2;
        private System.Windows.Forms.TextBox txtSoldPWSID3;
        private System.Windows.Forms.TextBox txtSoldPWSID4;
        private System.Windows.Forms.TextBox txtSoldPWSID5;
        private System.Windows.Forms.TextBox txtPurchasedPWSID1;
        private System.Windows.Forms.TextBox txtPurchasedPWSID2;
        private System.Windows.Forms.TextBox txtPurchasedPWSID3;
        private System.Windows.Forms.TextBox txtPurchasedPWSID4;
        private System.Windows.Forms.TextBox txtPurchasedPWSID5;
        private System.Windows.Forms.TextBox txtPurchasedWater1;
        private System.Windows.Forms.TextBox txtPurchasedWater2;
        private System.Windows.Forms.TextBox txtPurchasedWater3;
        private System.Windows.Forms.TextBox txtPurchasedWater4;
        private System.Windows.Forms.TextBox txtPurchasedWater5;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.txtPurchasedWater5 = new System.Windows.Forms.TextBox();
            this.txtPurchasedPWSID5 = new System.Windows.Forms.TextBox();
            this.txtSoldWater5 = new System.Windows.Forms.TextBox();
            this.txtPurchasedWater4 = new System.Windows.Forms.TextBox();
            this.txtPurchasedPWSID4 = new System.Windows.Forms.TextBox();
            this.txtSoldWater4 = new System.Windows.Forms.TextBox();
            this.txtPurchasedWater3 = new System.Windows.Forms.TextBox();
            this.txtPurchasedPWSID3 = new System.Windows.Forms.TextBox();
            this.txtPurchasedWater2 = new System.Windows.Forms.TextBox();
            this.txtSoldWater3 = new System.Windows.Forms.TextBox();
            this.txtPurchasedPWSID2 = new System.Windows.Forms.TextBox();
            this.txtSoldWater2 = new System.Windows.Forms.TextBox();
            this.txtSoldPWSID5 = new System.Windows.Forms.TextBox();
            this.txtSoldPWSID4 = new System.Windows.Forms.TextBox();
            this.txtSoldPWSID3 = new System.Windows.Forms.TextBox();
            this.txtSoldPWSID2 = new System.Windows.Forms.TextBox();
            this.txtPurchasedWater1 = new System.Windows.Forms.TextBox();
            this.txtPurchasedPWSID1 = new System.Windows.Forms.TextBox();
            this.txtSoldPWSID1 = new System.Windows.Forms.TextBox();
            this.lblPurchasedWater = new System.Windows.Forms.Label();
            this.lblPurchasedPWSID = new System.Windows.Forms.Label();
            this.lblSoldWater = new System.Windows.Forms.Label();
            this.lblSoldPWSID = new System.Windows.Forms.Label();
            this.txtSoldWater1 = new System.Windows.Forms.TextBox();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit Water Bought or Sold";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(700, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.AutoScroll = true;
            this.movableTableLayout1.AutoScrollMinSize = new System.Drawing.Size(650, 130);
            this.movableTableLayout1.ColumnCount = 8;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.Controls.Add(this.txtPurchasedWater5, 6, 4);
            this.movableTableLayout1.Controls.Add(this.txtPurchasedPWSID5, 6, 3);
            this.movableTableLayout1.Controls.Add(this.txtSoldWater5, 6, 2);
            this.movableTableLayout1.Controls.Add(this.txtPurchasedWater4, 5, 4);
            this.movableTableLayout1.Controls.Add(this.txtPurchasedPWSID4, 5, 3);
            this.movableTableLayout1.Controls.Add(this.txtSoldWater4, 5, 2);
            this.movableTableLayout1.Controls.Add(this.txtPurchasedWater3, 4, 4);
            this.movableTableLayout1.Controls.Add(this.txtPurchasedPWSID3, 4, 3);
            this.movableTableLayout1.Controls.Add(this.txtPurchasedWater2, 3, 4);
            this.movableTableLayout1.Controls.Add(this.txtSoldWater3, 4, 2);
            this.movableTableLayout1.Controls.Add(this.txtPurchasedPWSID2, 3, 3);
            this.movableTableLayout1.Controls.Add(this.txtSoldWater2, 3, 2);
            this.movableTableLayout1.Controls.Add(this.txtSoldPWSID5, 6, 1);
            this.movableTableLayout1.Controls.Add(this.txtSoldPWSID4, 5, 1);
            this.movableTableLayout1.Controls.Add(this.txtSoldPWSID3, 4, 1);
            this.movableTableLayout1.Controls.Add(this.txtSoldPWSID2, 3, 1);
            this.movableTableLayout1.Controls.Add(this.txtPurchasedWater1, 2, 4);
            this.movableTableLayout1.Controls.Add(this.txtPurchasedPWSID1, 2, 3);
            this.movableTableLayout1.Controls.Add(this.txtSoldPWSID1, 2, 1);
            this.movableTableLayout1.Controls.Add(this.lblPurchasedWater, 1, 4);
            this.movableTableLayout1.Controls.Add(this.lblPurchasedPWSID, 1, 3);
            this.movableTableLayout1.Controls.Add(this.lblSoldWater, 1, 2);
            this.movableTableLayout1.Controls.Add(this.lblSoldPWSID, 1, 1);
            this.movableTableLayout1.Controls.Add(this.txtSoldWater1, 2, 2);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 30);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 7;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(700, 138);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // txtPurchasedWater5
            // 
            this.txtPurchasedWater5.AcceptsReturn = true;
            this.txtPurchasedWater5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedWater5.Location = new System.Drawing.Point(577, 90);
            this.txtPurchasedWater5.Name = "txtPurchasedWater5";
            this.txtPurchasedWater5.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedWater5.TabIndex = 19;
            // 
            // txtPurchasedPWSID5
            // 
            this.txtPurchasedPWSID5.AcceptsReturn = true;
            this.txtPurchasedPWSID5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedPWSID5.Location = new System.Drawing.Point(577, 64);
            this.txtPurchasedPWSID5.Name = "txtPurchasedPWSID5";
            this.txtPurchasedPWSID5.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedPWSID5.TabIndex = 18;
            // 
            // txtSoldWater5
            // 
            this.txtSoldWater5.AcceptsReturn = true;
            this.txtSoldWater5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldWater5.Location = new System.Drawing.Point(577, 38);
            this.txtSoldWater5.Name = "txtSoldWater5";
            this.txtSoldWater5.Size = new System.Drawing.Size(94, 20);
            this.txtSoldWater5.TabIndex = 17;
            // 
            // txtPurchasedWater4
            // 
            this.txtPurchasedWater4.AcceptsReturn = true;
            this.txtPurchasedWater4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedWater4.Location = new System.Drawing.Point(477, 90);
            this.txtPurchasedWater4.Name = "txtPurchasedWater4";
            this.txtPurchasedWater4.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedWater4.TabIndex = 15;
            // 
            // txtPurchasedPWSID4
            // 
            this.txtPurchasedPWSID4.AcceptsReturn = true;
            this.txtPurchasedPWSID4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedPWSID4.Location = new System.Drawing.Point(477, 64);
            this.txtPurchasedPWSID4.Name = "txtPurchasedPWSID4";
            this.txtPurchasedPWSID4.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedPWSID4.TabIndex = 14;
            // 
            // txtSoldWater4
            // 
            this.txtSoldWater4.AcceptsReturn = true;
            this.txtSoldWater4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldWater4.Location = new System.Drawing.Point(477, 38);
            this.txtSoldWater4.Name = "txtSoldWater4";
            this.txtSoldWater4.Size = new System.Drawing.Size(94, 20);
            this.txtSoldWater4.TabIndex = 13;
            // 
            // txtPurchasedWater3
            // 
            this.txtPurchasedWater3.AcceptsReturn = true;
            this.txtPurchasedWater3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedWater3.Location = new System.Drawing.Point(377, 90);
            this.txtPurchasedWater3.Name = "txtPurchasedWater3";
            this.txtPurchasedWater3.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedWater3.TabIndex = 11;
            // 
            // txtPurchasedPWSID3
            // 
            this.txtPurchasedPWSID3.AcceptsReturn = true;
            this.txtPurchasedPWSID3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedPWSID3.Location = new System.Drawing.Point(377, 64);
            this.txtPurchasedPWSID3.Name = "txtPurchasedPWSID3";
            this.txtPurchasedPWSID3.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedPWSID3.TabIndex = 10;
            // 
            // txtPurchasedWater2
            // 
            this.txtPurchasedWater2.AcceptsReturn = true;
            this.txtPurchasedWater2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedWater2.Location = new System.Drawing.Point(277, 90);
            this.txtPurchasedWater2.Name = "txtPurchasedWater2";
            this.txtPurchasedWater2.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedWater2.TabIndex = 7;
            // 
            // txtSoldWater3
            // 
            this.txtSoldWater3.AcceptsReturn = true;
            this.txtSoldWater3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldWater3.Location = new System.Drawing.Point(377, 38);
            this.txtSoldWater3.Name = "txtSoldWater3";
            this.txtSoldWater3.Size = new System.Drawing.Size(94, 20);
            this.txtSoldWater3.TabIndex = 9;
            // 
            // txtPurchasedPWSID2
            // 
            this.txtPurchasedPWSID2.AcceptsReturn = true;
            this.txtPurchasedPWSID2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedPWSID2.Location = new System.Drawing.Point(277, 64);
            this.txtPurchasedPWSID2.Name = "txtPurchasedPWSID2";
            this.txtPurchasedPWSID2.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedPWSID2.TabIndex = 6;
            // 
            // txtSoldWater2
            // 
            this.txtSoldWater2.AcceptsReturn = true;
            this.txtSoldWater2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldWater2.Location = new System.Drawing.Point(277, 38);
            this.txtSoldWater2.Name = "txtSoldWater2";
            this.txtSoldWater2.Size = new System.Drawing.Size(94, 20);
            this.txtSoldWater2.TabIndex = 5;
            // 
            // txtSoldPWSID5
            // 
            this.txtSoldPWSID5.AcceptsReturn = true;
            this.txtSoldPWSID5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldPWSID5.Location = new System.Drawing.Point(577, 12);
            this.txtSoldPWSID5.Name = "txtSoldPWSID5";
            this.txtSoldPWSID5.Size = new System.Drawing.Size(94, 20);
            this.txtSoldPWSID5.TabIndex = 16;
            // 
            // txtSoldPWSID4
            // 
            this.txtSoldPWSID4.AcceptsReturn = true;
            this.txtSoldPWSID4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldPWSID4.Location = new System.Drawing.Point(477, 12);
            this.txtSoldPWSID4.Name = "txtSoldPWSID4";
            this.txtSoldPWSID4.Size = new System.Drawing.Size(94, 20);
            this.txtSoldPWSID4.TabIndex = 12;
            // 
            // txtSoldPWSID3
            // 
            this.txtSoldPWSID3.AcceptsReturn = true;
            this.txtSoldPWSID3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldPWSID3.Location = new System.Drawing.Point(377, 12);
            this.txtSoldPWSID3.Name = "txtSoldPWSID3";
            this.txtSoldPWSID3.Size = new System.Drawing.Size(94, 20);
            this.txtSoldPWSID3.TabIndex = 8;
            // 
            // txtSoldPWSID2
            // 
            this.txtSoldPWSID2.AcceptsReturn = true;
            this.txtSoldPWSID2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldPWSID2.Location = new System.Drawing.Point(277, 12);
            this.txtSoldPWSID2.Name = "txtSoldPWSID2";
            this.txtSoldPWSID2.Size = new System.Drawing.Size(94, 20);
            this.txtSoldPWSID2.TabIndex = 4;
            // 
            // txtPurchasedWater1
            // 
            this.txtPurchasedWater1.AcceptsReturn = true;
            this.txtPurchasedWater1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedWater1.Location = new System.Drawing.Point(177, 90);
            this.txtPurchasedWater1.Name = "txtPurchasedWater1";
            this.txtPurchasedWater1.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedWater1.TabIndex = 3;
            // 
            // txtPurchasedPWSID1
            // 
            this.txtPurchasedPWSID1.AcceptsReturn = true;
            this.txtPurchasedPWSID1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPurchasedPWSID1.Location = new System.Drawing.Point(177, 64);
            this.txtPurchasedPWSID1.Name = "txtPurchasedPWSID1";
            this.txtPurchasedPWSID1.Size = new System.Drawing.Size(94, 20);
            this.txtPurchasedPWSID1.TabIndex = 2;
            // 
            // txtSoldPWSID1
            // 
            this.txtSoldPWSID1.AcceptsReturn = true;
            this.txtSoldPWSID1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldPWSID1.Location = new System.Drawing.Point(177, 12);
            this.txtSoldPWSID1.Name = "txtSoldPWSID1";
            this.txtSoldPWSID1.Size = new System.Drawing.Size(94, 20);
            this.txtSoldPWSID1.TabIndex = 0;
            // 
            // lblPurchasedWater
            // 
            this.lblPurchasedWater.AutoSize = true;
            this.lblPurchasedWater.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPurchasedWater.Location = new System.Drawing.Point(13, 87);
            this.lblPurchasedWater.Name = "lblPurchasedWater";
            this.lblPurchasedWater.Size = new System.Drawing.Size(158, 26);
            this.lblPurchasedWater.TabIndex = 3;
            this.lblPurchasedWater.Text = "Monthly Avg. Water Purchased:";
            this.lblPurchasedWater.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPurchasedPWSID
            // 
            this.lblPurchasedPWSID.AutoSize = true;
            this.lblPurchasedPWSID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPurchasedPWSID.Location = new System.Drawing.Point(13, 61);
            this.lblPurchasedPWSID.Name = "lblPurchasedPWSID";
            this.lblPurchasedPWSID.Size = new System.Drawing.Size(158, 26);
            this.lblPurchasedPWSID.TabIndex = 2;
            this.lblPurchasedPWSID.Text = "Purchased Water from PWSID:";
            this.lblPurchasedPWSID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSoldWater
            // 
            this.lblSoldWater.AutoSize = true;
            this.lblSoldWater.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSoldWater.Location = new System.Drawing.Point(13, 35);
            this.lblSoldWater.Name = "lblSoldWater";
            this.lblSoldWater.Size = new System.Drawing.Size(158, 26);
            this.lblSoldWater.TabIndex = 1;
            this.lblSoldWater.Text = "Monthly Avg. Water Sold:";
            this.lblSoldWater.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSoldPWSID
            // 
            this.lblSoldPWSID.AutoSize = true;
            this.lblSoldPWSID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSoldPWSID.Location = new System.Drawing.Point(13, 9);
            this.lblSoldPWSID.Name = "lblSoldPWSID";
            this.lblSoldPWSID.Size = new System.Drawing.Size(158, 26);
            this.lblSoldPWSID.TabIndex = 0;
            this.lblSoldPWSID.Text = "Sold Water to PWSID:";
            this.lblSoldPWSID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSoldWater1
            // 
            this.txtSoldWater1.AcceptsReturn = true;
            this.txtSoldWater1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoldWater1.Location = new System.Drawing.Point(177, 38);
            this.txtSoldWater1.Name = "txtSoldWater1";
            this.txtSoldWater1.Size = new System.Drawing.Size(94, 20);
            this.txtSoldWater1.TabIndex = 1;
            // 
            // frmVerifyWaterSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 168);
            this.Controls.Add(this.movableTableLayout1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyWaterSales";
            this.Text = "Verify Water Bought or Sold";
            this.Load += new System.EventHandler(this.frmVerifyComments_Load);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
