using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZendeLia
{
    partial class frmAddData
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblFacLocPar = new System.Windows.Forms.Label();
            this.atbFacLocPar = new ZendeLia.ZendeLiaTextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.atbDate = new ZendeLia.ZendeLiaTextBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Add data values to the database";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(380, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(380, 95);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 9;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblFacLocPar, 1, 1);
            this.movableTableLayout1.Controls.Add(this.atbFacLocPar, 3, 1);
            this.movableTableLayout1.Controls.Add(this.lblDate, 1, 3);
            this.movableTableLayout1.Controls.Add(this.lblTime, 3, 3);
            this.movableTableLayout1.Controls.Add(this.lblValue, 5, 3);
            this.movableTableLayout1.Controls.Add(this.atbDate, 2, 4);
            this.movableTableLayout1.Controls.Add(this.txtValue, 6, 4);
            this.movableTableLayout1.Controls.Add(this.txtTime, 4, 4);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 7;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(380, 95);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblFacLocPar
            // 
            this.lblFacLocPar.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblFacLocPar, 2);
            this.lblFacLocPar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacLocPar.Location = new System.Drawing.Point(13, 10);
            this.lblFacLocPar.Name = "lblFacLocPar";
            this.lblFacLocPar.Size = new System.Drawing.Size(114, 26);
            this.lblFacLocPar.TabIndex = 0;
            this.lblFacLocPar.Text = "Fac/Loc/Par:";
            this.lblFacLocPar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbFacLocPar
            // 
            this.atbFacLocPar.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.movableTableLayout1.SetColumnSpan(this.atbFacLocPar, 4);
            this.atbFacLocPar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFacLocPar.Location = new System.Drawing.Point(133, 13);
            this.atbFacLocPar.Name = "atbFacLocPar";
            this.atbFacLocPar.Size = new System.Drawing.Size(240, 20);
            this.atbFacLocPar.TabIndex = 1;
            this.atbFacLocPar.OnButtonClick += new System.EventHandler(this.atbFacLocPar_OnButtonClick);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblDate, 2);
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Location = new System.Drawing.Point(13, 46);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(114, 13);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblTime, 2);
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTime.Location = new System.Drawing.Point(133, 46);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(120, 13);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "Time:";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblValue, 2);
            this.lblValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValue.Location = new System.Drawing.Point(259, 46);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(114, 13);
            this.lblValue.TabIndex = 6;
            this.lblValue.Text = "Value:";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbDate
            // 
            this.atbDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbDate.Location = new System.Drawing.Point(33, 62);
            this.atbDate.Name = "atbDate";
            this.atbDate.Size = new System.Drawing.Size(94, 20);
            this.atbDate.TabIndex = 3;
            this.atbDate.OnButtonClick += new System.EventHandler(this.atbDate_OnButtonClick);
            // 
            // txtValue
            // 
            this.txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtValue.Location = new System.Drawing.Point(279, 62);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(94, 20);
            this.txtValue.TabIndex = 7;
            this.txtValue.Validated += new System.EventHandler(this.txtValue_Validated);
            // 
            // txtTime
            // 
            this.txtTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTime.Location = new System.Drawing.Point(153, 62);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(100, 20);
            this.txtTime.TabIndex = 5;
            this.txtTime.Validated += new System.EventHandler(this.txtTime_Validated);
            // 
            // frmAddData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 125);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmAddData";
            this.Text = "Add Data";
            this.Load += new System.EventHandler(this.frmAddData_Load);
            this.Shown += new System.EventHandler(this.frmAddData_Shown);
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
        private Label lblFacLocPar;
        private ZendeLiaTextBox atbFacLocPar;
        private Label lblDate;
        private Label lblTime;
        private Label lblValue;
        private ZendeLiaTextBox atbDate;
        private TextBox txtValue;
        private TextBox txtTime;
    }
}
