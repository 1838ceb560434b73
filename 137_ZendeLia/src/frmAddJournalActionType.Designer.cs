namespace ZendeLia {
    partial class frmAddJournalActionType {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new ZendeLiaToolStrip();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblActionName = new System.Windows.Forms.Label();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtActionName = new System.Windows.Forms.TextBox();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.atbFacName = new ZendeLiaTextBox();
            this.lblFacName = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Add/Edit Journal Action Type";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(401, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.lblActionName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblComments, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtActionName, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtComments, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.atbFacName, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblFacName, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(401, 178);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblActionName
            // 
            this.lblActionName.AutoSize = true;
            this.lblActionName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblActionName.Location = new System.Drawing.Point(13, 36);
            this.lblActionName.Name = "lblActionName";
            this.lblActionName.Size = new System.Drawing.Size(71, 26);
            this.lblActionName.TabIndex = 2;
            this.lblActionName.Text = "Action Name:";
            this.lblActionName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComments.Location = new System.Drawing.Point(13, 65);
            this.lblComments.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(71, 103);
            this.lblComments.TabIndex = 4;
            this.lblComments.Text = "Comments:";
            // 
            // txtActionName
            // 
            this.txtActionName.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtActionName.Location = new System.Drawing.Point(90, 39);
            this.txtActionName.MaxLength = 30;
            this.txtActionName.Name = "txtActionName";
            this.txtActionName.Size = new System.Drawing.Size(200, 20);
            this.txtActionName.TabIndex = 3;
            this.txtActionName.Validated += new System.EventHandler(this.txtActionName_Validated);
            // 
            // txtComments
            // 
            this.txtComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtComments.Location = new System.Drawing.Point(90, 65);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComments.Size = new System.Drawing.Size(300, 100);
            this.txtComments.TabIndex = 5;
            this.txtComments.Validated += new System.EventHandler(this.txtComments_Validated);
            // 
            // atbFacName
            // 
            this.atbFacName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFacName.Dock = System.Windows.Forms.DockStyle.Left;
            this.atbFacName.Location = new System.Drawing.Point(90, 13);
            this.atbFacName.Name = "atbFacName";
            this.atbFacName.Size = new System.Drawing.Size(200, 20);
            this.atbFacName.TabIndex = 1;
            this.atbFacName.OnButtonClick += new System.EventHandler(this.atbFacName_OnButtonClick);
            this.atbFacName.Validated += new System.EventHandler(this.atbFacName_Validated);
            // 
            // lblFacName
            // 
            this.lblFacName.AutoSize = true;
            this.lblFacName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacName.Location = new System.Drawing.Point(13, 10);
            this.lblFacName.Name = "lblFacName";
            this.lblFacName.Size = new System.Drawing.Size(71, 26);
            this.lblFacName.TabIndex = 0;
            this.lblFacName.Text = "Facility:";
            this.lblFacName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmAddJournalActionType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 208);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(417, 246);
            this.MinimumSize = new System.Drawing.Size(417, 246);
            this.Name = "frmAddJournalActionType";
            this.Text = "Journal Action Type";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddJournalActionType_FormClosing);
            this.Load += new System.EventHandler(this.frmAddJournalActionType_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ZendeLiaToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnSave;
        #region Designer Form Controls //////////////////////////////////////////////////////////////////////////////
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblActionName;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtActionName;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private ZendeLiaTextBox atbFacName;
        private System.Windows.Forms.Label lblFacName;
        #endregion //////////////////////////////////////////////////////////////////////////////////////////////////

        public int AddedActionTypeID;
    }
}
