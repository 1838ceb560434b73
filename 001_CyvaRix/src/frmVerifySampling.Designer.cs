namespace CyvaRix
{
    partial class frmVerifySampling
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
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblLastSampleDate = new System.Windows.Forms.Label();
            this.atbLastSampleDate = new ZendeLia.ZendeLiaTextBox();
            this.lblChecksNonCompliant = new System.Windows.Forms.Label();
            this.lblRoutineNotCompliant = new System.Windows.Forms.Label();
            this.chkbxFecalsTested = new System.Windows.Forms.CheckBox();
            this.chkbxFecalPositives = new System.Windows.Forms.CheckBox();
            this.txtChecksNonCompliant = new System.Windows.Forms.TextBox();
            this.lblChecksTaken = new System.Windows.Forms.Label();
            this.txtChecksTaken = new System.Windows.Forms.TextBox();
            this.txtRoutineTaken = new System.Windows.Forms.TextBox();
            this.txtRoutineNotCompliant = new System.Windows.Forms.TextBox();
            this.lblRoutineTaken = new System.Windows.Forms.Label();
            this.lblNumberSamples = new System.Windows.Forms.Label();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(331, 226);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 8;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblLastSampleDate, 1, 1);
            this.movableTableLayout1.Controls.Add(this.atbLastSampleDate, 2, 2);
            this.movableTableLayout1.Controls.Add(this.lblChecksNonCompliant, 4, 8);
            this.movableTableLayout1.Controls.Add(this.lblRoutineNotCompliant, 4, 5);
            this.movableTableLayout1.Controls.Add(this.chkbxFecalsTested, 2, 11);
            this.movableTableLayout1.Controls.Add(this.chkbxFecalPositives, 2, 12);
            this.movableTableLayout1.Controls.Add(this.txtChecksNonCompliant, 5, 9);
            this.movableTableLayout1.Controls.Add(this.lblChecksTaken, 1, 8);
            this.movableTableLayout1.Controls.Add(this.txtChecksTaken, 2, 9);
            this.movableTableLayout1.Controls.Add(this.txtRoutineTaken, 2, 6);
            this.movableTableLayout1.Controls.Add(this.txtRoutineNotCompliant, 5, 6);
            this.movableTableLayout1.Controls.Add(this.lblRoutineTaken, 1, 5);
            this.movableTableLayout1.Controls.Add(this.lblNumberSamples, 1, 4);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 15;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(331, 226);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblLastSampleDate
            // 
            this.lblLastSampleDate.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblLastSampleDate, 2);
            this.lblLastSampleDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastSampleDate.Location = new System.Drawing.Point(13, 9);
            this.lblLastSampleDate.Name = "lblLastSampleDate";
            this.lblLastSampleDate.Size = new System.Drawing.Size(144, 13);
            this.lblLastSampleDate.TabIndex = 0;
            this.lblLastSampleDate.Text = "Last Sample Date:";
            this.lblLastSampleDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbLastSampleDate
            // 
            this.atbLastSampleDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbLastSampleDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLastSampleDate.Location = new System.Drawing.Point(33, 25);
            this.atbLastSampleDate.Name = "atbLastSampleDate";
            this.atbLastSampleDate.Size = new System.Drawing.Size(124, 20);
            this.atbLastSampleDate.TabIndex = 1;
            this.atbLastSampleDate.TextChanged += new System.EventHandler(this.Textbox_TextChanged);
            // 
            // lblChecksNonCompliant
            // 
            this.lblChecksNonCompliant.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblChecksNonCompliant, 2);
            this.lblChecksNonCompliant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChecksNonCompliant.Location = new System.Drawing.Point(168, 120);
            this.lblChecksNonCompliant.Name = "lblChecksNonCompliant";
            this.lblChecksNonCompliant.Size = new System.Drawing.Size(147, 13);
            this.lblChecksNonCompliant.TabIndex = 9;
            this.lblChecksNonCompliant.Text = "Checks Non-Compliant:";
            // 
            // lblRoutineNotCompliant
            // 
            this.lblRoutineNotCompliant.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblRoutineNotCompliant, 2);
            this.lblRoutineNotCompliant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRoutineNotCompliant.Location = new System.Drawing.Point(168, 71);
            this.lblRoutineNotCompliant.Name = "lblRoutineNotCompliant";
            this.lblRoutineNotCompliant.Size = new System.Drawing.Size(147, 13);
            this.lblRoutineNotCompliant.TabIndex = 5;
            this.lblRoutineNotCompliant.Text = "Routine Non-Compliant:";
            // 
            // chkbxFecalsTested
            // 
            this.chkbxFecalsTested.AutoSize = true;
            this.chkbxFecalsTested.Location = new System.Drawing.Point(33, 177);
            this.chkbxFecalsTested.Name = "chkbxFecalsTested";
            this.chkbxFecalsTested.Size = new System.Drawing.Size(109, 17);
            this.chkbxFecalsTested.TabIndex = 11;
            this.chkbxFecalsTested.Text = "Tested for Fecal?";
            this.chkbxFecalsTested.UseVisualStyleBackColor = true;
            this.chkbxFecalsTested.CheckedChanged += new System.EventHandler(this.chkbxFecalsTested_CheckedChanged);
            // 
            // chkbxFecalPositives
            // 
            this.chkbxFecalPositives.AutoSize = true;
            this.chkbxFecalPositives.Location = new System.Drawing.Point(33, 200);
            this.chkbxFecalPositives.Name = "chkbxFecalPositives";
            this.chkbxFecalPositives.Size = new System.Drawing.Size(124, 17);
            this.chkbxFecalPositives.TabIndex = 12;
            this.chkbxFecalPositives.Text = "Any Fecal Positives?";
            this.chkbxFecalPositives.UseVisualStyleBackColor = true;
            this.chkbxFecalPositives.CheckedChanged += new System.EventHandler(this.chkbxFecalPositives_CheckedChanged);
            // 
            // txtChecksNonCompliant
            // 
            this.txtChecksNonCompliant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtChecksNonCompliant.Location = new System.Drawing.Point(191, 136);
            this.txtChecksNonCompliant.Name = "txtChecksNonCompliant";
            this.txtChecksNonCompliant.Size = new System.Drawing.Size(124, 20);
            this.txtChecksNonCompliant.TabIndex = 10;
            this.txtChecksNonCompliant.TextChanged += new System.EventHandler(this.Textbox_TextChanged);
            // 
            // lblChecksTaken
            // 
            this.lblChecksTaken.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblChecksTaken, 2);
            this.lblChecksTaken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChecksTaken.Location = new System.Drawing.Point(13, 120);
            this.lblChecksTaken.Name = "lblChecksTaken";
            this.lblChecksTaken.Size = new System.Drawing.Size(144, 13);
            this.lblChecksTaken.TabIndex = 7;
            this.lblChecksTaken.Text = "Checks Taken:";
            // 
            // txtChecksTaken
            // 
            this.txtChecksTaken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtChecksTaken.Location = new System.Drawing.Point(33, 136);
            this.txtChecksTaken.Name = "txtChecksTaken";
            this.txtChecksTaken.Size = new System.Drawing.Size(124, 20);
            this.txtChecksTaken.TabIndex = 8;
            this.txtChecksTaken.TextChanged += new System.EventHandler(this.Textbox_TextChanged);
            // 
            // txtRoutineTaken
            // 
            this.txtRoutineTaken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRoutineTaken.Location = new System.Drawing.Point(33, 87);
            this.txtRoutineTaken.Name = "txtRoutineTaken";
            this.txtRoutineTaken.Size = new System.Drawing.Size(124, 20);
            this.txtRoutineTaken.TabIndex = 4;
            this.txtRoutineTaken.TextChanged += new System.EventHandler(this.Textbox_TextChanged);
            // 
            // txtRoutineNotCompliant
            // 
            this.txtRoutineNotCompliant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRoutineNotCompliant.Location = new System.Drawing.Point(191, 87);
            this.txtRoutineNotCompliant.Name = "txtRoutineNotCompliant";
            this.txtRoutineNotCompliant.Size = new System.Drawing.Size(124, 20);
            this.txtRoutineNotCompliant.TabIndex = 6;
            this.txtRoutineNotCompliant.TextChanged += new System.EventHandler(this.Textbox_TextChanged);
            // 
            // lblRoutineTaken
            // 
            this.lblRoutineTaken.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblRoutineTaken, 2);
            this.lblRoutineTaken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRoutineTaken.Location = new System.Drawing.Point(13, 71);
            this.lblRoutineTaken.Name = "lblRoutineTaken";
            this.lblRoutineTaken.Size = new System.Drawing.Size(144, 13);
            this.lblRoutineTaken.TabIndex = 3;
            this.lblRoutineTaken.Text = "Routine Taken:";
            this.lblRoutineTaken.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumberSamples
            // 
            this.lblNumberSamples.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblNumberSamples, 3);
            this.lblNumberSamples.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumberSamples.Location = new System.Drawing.Point(13, 58);
            this.lblNumberSamples.Name = "lblNumberSamples";
            this.lblNumberSamples.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblNumberSamples.Size = new System.Drawing.Size(149, 13);
            this.lblNumberSamples.TabIndex = 2;
            this.lblNumberSamples.Text = "Number of Samples";
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify sampling information and press OK";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(331, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // frmVerifySampling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 256);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.MinimumSize = new System.Drawing.Size(340, 295);
            this.Name = "frmVerifySampling";
            this.Text = "Verify Samples";
            this.Load += new System.EventHandler(this.frmVerifyComments_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private ZendeLia.MovablePanel movablePanel1;
        private System.Windows.Forms.Label lblLastSampleDate;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private ZendeLia.ZendeLiaTextBox atbLastSampleDate;
        private System.Windows.Forms.Label lblChecksNonCompliant;
        private System.Windows.Forms.Label lblRoutineNotCompliant;
        private System.Windows.Forms.CheckBox chkbxFecalsTested;
        private System.Windows.Forms.CheckBox chkbxFecalPositives;
        private System.Windows.Forms.TextBox txtChecksNonCompliant;
        private System.Windows.Forms.Label lblChecksTaken;
        private System.Windows.Forms.TextBox txtChecksTaken;
        private System.Windows.Forms.TextBox txtRoutineTaken;
        private System.Windows.Forms.TextBox txtRoutineNotCompliant;
        private System.Windows.Forms.Label lblRoutineTaken;
        private System.Windows.Forms.Label lblNumberSamples;
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
    }
}
