namespace ZendeLia
{
    partial class frmCalcOrderDetails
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
            this.toolStrip = new ZendeLiaToolStrip();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblFormulaName = new System.Windows.Forms.Label();
            this.lblFormulaText = new System.Windows.Forms.Label();
            this.lblAttachedFLP = new System.Windows.Forms.Label();
            this.txtFormulaName = new System.Windows.Forms.TextBox();
            this.txtFormulaText = new System.Windows.Forms.TextBox();
            this.listAttachedFLP = new System.Windows.Forms.ListBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Formula details";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(459, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Controls.Add(this.lblFormulaName, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblFormulaText, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblAttachedFLP, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.txtFormulaName, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.txtFormulaText, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.listAttachedFLP, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.lblRemarks, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.txtRemarks, 2, 4);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(459, 406);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // lblFormulaName
            // 
            this.lblFormulaName.AutoSize = true;
            this.lblFormulaName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormulaName.Location = new System.Drawing.Point(13, 10);
            this.lblFormulaName.Name = "lblFormulaName";
            this.lblFormulaName.Size = new System.Drawing.Size(81, 26);
            this.lblFormulaName.TabIndex = 0;
            this.lblFormulaName.Text = "Formula Name:";
            this.lblFormulaName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFormulaText
            // 
            this.lblFormulaText.AutoSize = true;
            this.lblFormulaText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormulaText.Location = new System.Drawing.Point(13, 41);
            this.lblFormulaText.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblFormulaText.Name = "lblFormulaText";
            this.lblFormulaText.Size = new System.Drawing.Size(81, 115);
            this.lblFormulaText.TabIndex = 1;
            this.lblFormulaText.Text = "Formula Text:";
            // 
            // lblAttachedFLP
            // 
            this.lblAttachedFLP.AutoSize = true;
            this.lblAttachedFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAttachedFLP.Location = new System.Drawing.Point(13, 161);
            this.lblAttachedFLP.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblAttachedFLP.Name = "lblAttachedFLP";
            this.lblAttachedFLP.Size = new System.Drawing.Size(81, 115);
            this.lblAttachedFLP.TabIndex = 2;
            this.lblAttachedFLP.Text = "Attached F:L:P:";
            // 
            // txtFormulaName
            // 
            this.txtFormulaName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFormulaName.Location = new System.Drawing.Point(100, 13);
            this.txtFormulaName.Name = "txtFormulaName";
            this.txtFormulaName.ReadOnly = true;
            this.txtFormulaName.Size = new System.Drawing.Size(346, 20);
            this.txtFormulaName.TabIndex = 3;
            // 
            // txtFormulaText
            // 
            this.txtFormulaText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFormulaText.Location = new System.Drawing.Point(100, 39);
            this.txtFormulaText.Multiline = true;
            this.txtFormulaText.Name = "txtFormulaText";
            this.txtFormulaText.ReadOnly = true;
            this.txtFormulaText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFormulaText.Size = new System.Drawing.Size(346, 114);
            this.txtFormulaText.TabIndex = 4;
            // 
            // listAttachedFLP
            // 
            this.listAttachedFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAttachedFLP.FormattingEnabled = true;
            this.listAttachedFLP.Location = new System.Drawing.Point(100, 159);
            this.listAttachedFLP.Name = "listAttachedFLP";
            this.listAttachedFLP.Size = new System.Drawing.Size(346, 114);
            this.listAttachedFLP.TabIndex = 5;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemarks.Location = new System.Drawing.Point(13, 281);
            this.lblRemarks.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(81, 115);
            this.lblRemarks.TabIndex = 6;
            this.lblRemarks.Text = "Remarks:";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks.Location = new System.Drawing.Point(100, 279);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ReadOnly = true;
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.Size = new System.Drawing.Size(346, 114);
            this.txtRemarks.TabIndex = 7;
            // 
            // frmCalcOrderDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 436);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(1024, 768);
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "frmCalcOrderDetails";
            this.Text = "Formula Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCalcOrderDetails_FormClosing);
            this.Load += new System.EventHandler(this.frmCalcOrderDetails_Load);
            this.Shown += new System.EventHandler(this.frmCalcOrderDetails_Shown);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZendeLiaToolStrip toolStrip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblFormulaName;
        private System.Windows.Forms.Label lblFormulaText;
        private System.Windows.Forms.Label lblAttachedFLP;
        private System.Windows.Forms.TextBox txtFormulaName;
        private System.Windows.Forms.TextBox txtFormulaText;
        private System.Windows.Forms.ListBox listAttachedFLP;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
    }
}
