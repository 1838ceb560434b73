namespace ZendeLia
{
  partial class frmLogDocument
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
      this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
      this.movablePanel1 = new ZendeLia.MovablePanel();
      this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
      this.btnYes = new System.Windows.Forms.Button();
      this.btnNo = new System.Windows.Forms.Button();
      this.txtComment = new System.Windows.Forms.TextBox();
      this.movablePanel1.SuspendLayout();
      this.movableTableLayout1.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusBar_Main
      // 
      this.statusBar_Main.ZendeLia_IsStatus = true;
      this.statusBar_Main.ZendeLia_StatusText = "Enter comments and log complete.";
      this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
      this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
      this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
      this.statusBar_Main.Name = "statusBar_Main";
      this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
      this.statusBar_Main.Size = new System.Drawing.Size(326, 30);
      this.statusBar_Main.Stretch = true;
      this.statusBar_Main.TabIndex = 0;
      // 
      // movablePanel1
      // 
      this.movablePanel1.Active = true;
      this.movablePanel1.Controls.Add(this.movableTableLayout1);
      this.movablePanel1.Displayed = true;
      this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movablePanel1.Location = new System.Drawing.Point(0, 30);
      this.movablePanel1.Name = "movablePanel1";
      this.movablePanel1.Size = new System.Drawing.Size(326, 173);
      this.movablePanel1.TabIndex = 1;
      this.movablePanel1.Text = "movablePanel1";
      // 
      // movableTableLayout1
      // 
      this.movableTableLayout1.ColumnCount = 4;
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.movableTableLayout1.Controls.Add(this.btnYes, 1, 1);
      this.movableTableLayout1.Controls.Add(this.btnNo, 2, 1);
      this.movableTableLayout1.Controls.Add(this.txtComment, 1, 2);
      this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
      this.movableTableLayout1.Name = "movableTableLayout1";
      this.movableTableLayout1.RowCount = 4;
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
      this.movableTableLayout1.Size = new System.Drawing.Size(326, 173);
      this.movableTableLayout1.TabIndex = 0;
      // 
      // btnYes
      // 
      this.btnYes.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnYes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnYes.Location = new System.Drawing.Point(73, 8);
      this.btnYes.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
      this.btnYes.Name = "btnYes";
      this.btnYes.Size = new System.Drawing.Size(75, 24);
      this.btnYes.TabIndex = 0;
      this.btnYes.Text = "Yes";
      this.btnYes.UseVisualStyleBackColor = true;
      this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
      // 
      // btnNo
      // 
      this.btnNo.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnNo.Location = new System.Drawing.Point(178, 8);
      this.btnNo.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.btnNo.Name = "btnNo";
      this.btnNo.Size = new System.Drawing.Size(75, 24);
      this.btnNo.TabIndex = 1;
      this.btnNo.Text = "No";
      this.btnNo.UseVisualStyleBackColor = true;
      this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
      // 
      // txtComment
      // 
      this.txtComment.AcceptsReturn = true;
      this.movableTableLayout1.SetColumnSpan(this.txtComment, 2);
      this.txtComment.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtComment.Location = new System.Drawing.Point(8, 38);
      this.txtComment.Multiline = true;
      this.txtComment.Name = "txtComment";
      this.txtComment.Size = new System.Drawing.Size(310, 127);
      this.txtComment.TabIndex = 2;
      // 
      // frmLogDocument
      // 
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(326, 203);
      this.Controls.Add(this.movablePanel1);
      this.Controls.Add(this.statusBar_Main);
      this.KeyPreview = true;
      this.Name = "frmLogDocument";
      this.Text = "Log Complete?";
      this.Load += new System.EventHandler(this.frmLogDocument_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLogDocument_KeyDown);
      this.movablePanel1.ResumeLayout(false);
      this.movableTableLayout1.ResumeLayout(false);
      this.movableTableLayout1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private ZendeLiaToolStrip statusBar_Main;
    private MovablePanel movablePanel1;
    private MovableTableLayout movableTableLayout1;
    private System.Windows.Forms.Button btnYes;
    private System.Windows.Forms.Button btnNo;
    private System.Windows.Forms.TextBox txtComment;

  }
}
