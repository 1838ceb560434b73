namespace ZendeLia
{
    partial class frmAddJournalAction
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
            this.toolStrip = new ZendeLiaToolStrip();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.lblActionType = new System.Windows.Forms.Label();
            this.lblByUser = new System.Windows.Forms.Label();
            this.atbActionDateTime = new ZendeLiaTextBox();
            this.atbActionType = new ZendeLiaTextBox();
            this.atbByUser = new ZendeLiaTextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Add new action";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(353, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.Controls.Add(this.lblDateTime, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblActionType, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblByUser, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.atbActionDateTime, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.atbActionType, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.atbByUser, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblComments, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtComments, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(353, 224);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDateTime.Location = new System.Drawing.Point(13, 20);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(71, 26);
            this.lblDateTime.TabIndex = 1;
            this.lblDateTime.Text = "*Date:";
            this.lblDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActionType
            // 
            this.lblActionType.AutoSize = true;
            this.lblActionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblActionType.Location = new System.Drawing.Point(13, 46);
            this.lblActionType.Name = "lblActionType";
            this.lblActionType.Size = new System.Drawing.Size(71, 26);
            this.lblActionType.TabIndex = 3;
            this.lblActionType.Text = "*Action Type:";
            this.lblActionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblByUser
            // 
            this.lblByUser.AutoSize = true;
            this.lblByUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblByUser.Location = new System.Drawing.Point(13, 72);
            this.lblByUser.Name = "lblByUser";
            this.lblByUser.Size = new System.Drawing.Size(71, 26);
            this.lblByUser.TabIndex = 5;
            this.lblByUser.Text = "By User:";
            this.lblByUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbActionDateTime
            // 
            this.atbActionDateTime.ZendeLia_Mode = ZendeLiaTextBoxMode.Calendar;
            this.atbActionDateTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.atbActionDateTime.Location = new System.Drawing.Point(90, 23);
            this.atbActionDateTime.Name = "atbActionDateTime";
            this.atbActionDateTime.Size = new System.Drawing.Size(120, 20);
            this.atbActionDateTime.TabIndex = 2;
            this.atbActionDateTime.Validated += new System.EventHandler(this.atbActionDateTime_Validated);
            // 
            // atbActionType
            // 
            this.atbActionType.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbActionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbActionType.Location = new System.Drawing.Point(90, 49);
            this.atbActionType.MaxLength = 30;
            this.atbActionType.Name = "atbActionType";
            this.atbActionType.Size = new System.Drawing.Size(250, 20);
            this.atbActionType.TabIndex = 4;
            this.atbActionType.OnButtonClick += new System.EventHandler(this.atbActionType_OnButtonClick);
            this.atbActionType.Validated += new System.EventHandler(this.atbActionType_Validated);
            // 
            // atbByUser
            // 
            this.atbByUser.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbByUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.atbByUser.Location = new System.Drawing.Point(90, 75);
            this.atbByUser.MaxLength = 30;
            this.atbByUser.Name = "atbByUser";
            this.atbByUser.Size = new System.Drawing.Size(180, 20);
            this.atbByUser.TabIndex = 6;
            this.atbByUser.OnButtonClick += new System.EventHandler(this.atbByUser_OnButtonClick);
            this.atbByUser.Validated += new System.EventHandler(this.atbByUser_Validated);
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComments.Location = new System.Drawing.Point(13, 111);
            this.lblComments.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(71, 103);
            this.lblComments.TabIndex = 7;
            this.lblComments.Text = "Comments:";
            // 
            // txtComments
            // 
            this.txtComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtComments.Location = new System.Drawing.Point(90, 111);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComments.Size = new System.Drawing.Size(250, 100);
            this.txtComments.TabIndex = 8;
            this.txtComments.Validated += new System.EventHandler(this.txtComments_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(327, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "* indicates required fields";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmAddJournalAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 254);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(369, 292);
            this.MinimumSize = new System.Drawing.Size(369, 292);
            this.Name = "frmAddJournalAction";
            this.Text = "Add New Action";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddJournalAction_FormClosing);
            this.Load += new System.EventHandler(this.frmAddJournalAction_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ZendeLiaToolStrip toolStrip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.Label lblActionType;
        private System.Windows.Forms.Label lblByUser;
        private ZendeLiaTextBox atbActionDateTime;
        private ZendeLiaTextBox atbActionType;
        private ZendeLiaTextBox atbByUser;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Label label1;
    }
}
