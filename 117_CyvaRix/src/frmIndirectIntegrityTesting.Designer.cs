namespace CyvaRix
{
  partial class frmIndirectIntegrityTesting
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.lblIf4 = new System.Windows.Forms.Label();
      this.chkbxQ4 = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.chkbxQ2 = new System.Windows.Forms.CheckBox();
      this.lblIf2 = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.chkbxQ3 = new System.Windows.Forms.CheckBox();
      this.lblIf3 = new System.Windows.Forms.Label();
      this.txtAnswer3 = new System.Windows.Forms.TextBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.chkbxQ1 = new System.Windows.Forms.CheckBox();
      this.lblIf1 = new System.Windows.Forms.Label();
      this.txtAnswer1 = new System.Windows.Forms.TextBox();
      this.grid = new ZendeLia.ReportFlexGrid();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      this.SuspendLayout();
      // 
      // statusBar_Main
      // 
      this.statusBar_Main.ZendeLia_IsStatus = true;
      this.statusBar_Main.ZendeLia_StatusText = "Indirect Intergrity Testing Results (Turbidity Monitoring)";
      this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
      this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
      this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
      this.statusBar_Main.Name = "statusBar_Main";
      this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
      this.statusBar_Main.Size = new System.Drawing.Size(682, 30);
      this.statusBar_Main.Stretch = true;
      this.statusBar_Main.TabIndex = 0;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainer1.IsSplitterFixed = true;
      this.splitContainer1.Location = new System.Drawing.Point(0, 30);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
      this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
      this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
      this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.grid);
      this.splitContainer1.Size = new System.Drawing.Size(682, 428);
      this.splitContainer1.SplitterDistance = 200;
      this.splitContainer1.SplitterWidth = 1;
      this.splitContainer1.TabIndex = 1;
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.lblIf4);
      this.groupBox4.Controls.Add(this.chkbxQ4);
      this.groupBox4.Location = new System.Drawing.Point(12, 153);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(658, 44);
      this.groupBox4.TabIndex = 16;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Did the membrane unit exceed 0.15 NTU in two consecutive measurements taken 15 minutes apart?";
      // 
      // lblIf4
      // 
      this.lblIf4.AutoSize = true;
      this.lblIf4.Location = new System.Drawing.Point(56, 20);
      this.lblIf4.Name = "lblIf4";
      this.lblIf4.Size = new System.Drawing.Size(173, 13);
      this.lblIf4.TabIndex = 13;
      this.lblIf4.Text = "If yes, Complete the following table.";
      // 
      // chkbxQ4
      // 
      this.chkbxQ4.AutoSize = true;
      this.chkbxQ4.Location = new System.Drawing.Point(6, 19);
      this.chkbxQ4.Name = "chkbxQ4";
      this.chkbxQ4.Size = new System.Drawing.Size(44, 17);
      this.chkbxQ4.TabIndex = 11;
      this.chkbxQ4.Text = "Yes";
      this.chkbxQ4.UseVisualStyleBackColor = true;
      this.chkbxQ4.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.chkbxQ2);
      this.groupBox2.Controls.Add(this.lblIf2);
      this.groupBox2.Location = new System.Drawing.Point(12, 53);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(658, 44);
      this.groupBox2.TabIndex = 15;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Was the continuous membrane monitoring or recording (every 15 minutes) off-line during the month?";
      // 
      // chkbxQ2
      // 
      this.chkbxQ2.AutoSize = true;
      this.chkbxQ2.Location = new System.Drawing.Point(6, 19);
      this.chkbxQ2.Name = "chkbxQ2";
      this.chkbxQ2.Size = new System.Drawing.Size(44, 17);
      this.chkbxQ2.TabIndex = 4;
      this.chkbxQ2.Text = "Yes";
      this.chkbxQ2.UseVisualStyleBackColor = true;
      this.chkbxQ2.CheckedChanged += new System.EventHandler(this.chkbxQ2_CheckedChanged);
      // 
      // lblIf2
      // 
      this.lblIf2.AutoSize = true;
      this.lblIf2.Location = new System.Drawing.Point(56, 20);
      this.lblIf2.Name = "lblIf2";
      this.lblIf2.Size = new System.Drawing.Size(510, 13);
      this.lblIf2.TabIndex = 6;
      this.lblIf2.Text = "If yes, indicate the date(s), duration and individual membrane grab sampling frequency on a separate sheet.";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.chkbxQ3);
      this.groupBox3.Controls.Add(this.lblIf3);
      this.groupBox3.Controls.Add(this.txtAnswer3);
      this.groupBox3.Location = new System.Drawing.Point(12, 103);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(658, 44);
      this.groupBox3.TabIndex = 15;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Was the turbidity calibrated this month per manufacturers' specifications?";
      // 
      // chkbxQ3
      // 
      this.chkbxQ3.AutoSize = true;
      this.chkbxQ3.Location = new System.Drawing.Point(6, 19);
      this.chkbxQ3.Name = "chkbxQ3";
      this.chkbxQ3.Size = new System.Drawing.Size(44, 17);
      this.chkbxQ3.TabIndex = 7;
      this.chkbxQ3.Text = "Yes";
      this.chkbxQ3.UseVisualStyleBackColor = true;
      this.chkbxQ3.CheckedChanged += new System.EventHandler(this.chkbxQ3_CheckedChanged);
      // 
      // lblIf3
      // 
      this.lblIf3.AutoSize = true;
      this.lblIf3.Location = new System.Drawing.Point(56, 20);
      this.lblIf3.Name = "lblIf3";
      this.lblIf3.Size = new System.Drawing.Size(133, 13);
      this.lblIf3.TabIndex = 9;
      this.lblIf3.Text = "If yes, description of repair:";
      // 
      // txtAnswer3
      // 
      this.txtAnswer3.Location = new System.Drawing.Point(195, 17);
      this.txtAnswer3.Name = "txtAnswer3";
      this.txtAnswer3.Size = new System.Drawing.Size(457, 20);
      this.txtAnswer3.TabIndex = 10;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.chkbxQ1);
      this.groupBox1.Controls.Add(this.lblIf1);
      this.groupBox1.Controls.Add(this.txtAnswer1);
      this.groupBox1.Location = new System.Drawing.Point(12, 3);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(658, 44);
      this.groupBox1.TabIndex = 14;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Was the membrane unit monitored separately and continuously (every 15 minutes) for the entire month?";
      // 
      // chkbxQ1
      // 
      this.chkbxQ1.AutoSize = true;
      this.chkbxQ1.Checked = true;
      this.chkbxQ1.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkbxQ1.Location = new System.Drawing.Point(6, 19);
      this.chkbxQ1.Name = "chkbxQ1";
      this.chkbxQ1.Size = new System.Drawing.Size(44, 17);
      this.chkbxQ1.TabIndex = 0;
      this.chkbxQ1.Text = "Yes";
      this.chkbxQ1.UseVisualStyleBackColor = true;
      this.chkbxQ1.CheckedChanged += new System.EventHandler(this.chkbxQ1_CheckedChanged);
      // 
      // lblIf1
      // 
      this.lblIf1.AutoSize = true;
      this.lblIf1.Location = new System.Drawing.Point(56, 20);
      this.lblIf1.Name = "lblIf1";
      this.lblIf1.Size = new System.Drawing.Size(70, 13);
      this.lblIf1.TabIndex = 2;
      this.lblIf1.Text = "If no, explain:";
      // 
      // txtAnswer1
      // 
      this.txtAnswer1.Location = new System.Drawing.Point(132, 17);
      this.txtAnswer1.Name = "txtAnswer1";
      this.txtAnswer1.Size = new System.Drawing.Size(520, 20);
      this.txtAnswer1.TabIndex = 3;
      // 
      // grid
      // 
      this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grid.Location = new System.Drawing.Point(0, 0);
      this.grid.Name = "grid";
      this.grid.Size = new System.Drawing.Size(682, 227);
      this.grid.TabIndex = 0;
      this.grid.GridDataChanged += new System.EventHandler<ZendeLia.GridCellChangedEventArgs>(this.grid_GridDataChanged);
      // 
      // frmIndirectIntegrityTesting
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(682, 458);
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.statusBar_Main);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.Name = "frmIndirectIntegrityTesting";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Verify Exceptions";
      this.Load += new System.EventHandler(this.frmIndirectIntegrityTesting_Load);
      this.Shown += new System.EventHandler(this.frmIndirectIntegrityTesting_Shown);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private ZendeLia.ZendeLiaToolStrip statusBar_Main;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label lblIf4;
    private System.Windows.Forms.CheckBox chkbxQ4;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.CheckBox chkbxQ2;
    private System.Windows.Forms.Label lblIf2;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.CheckBox chkbxQ3;
    private System.Windows.Forms.Label lblIf3;
    private System.Windows.Forms.TextBox txtAnswer3;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox chkbxQ1;
    private System.Windows.Forms.Label lblIf1;
    private System.Windows.Forms.TextBox txtAnswer1;
    public ZendeLia.ReportFlexGrid grid;
  }
}
