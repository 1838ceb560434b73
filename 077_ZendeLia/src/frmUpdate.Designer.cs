using System;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	partial class frmUpdate : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblHeader;
		private Label lblUpdateDescription;
		private Label lblReleaseNotes;
		private C1.Win.C1Editor.C1Editor c1Editor;
		private TableLayoutPanel tableLayoutPanel1;
		private ToolStrip toolStrip;
		private ToolStripButton tsbtnDownloadUpdate;
		private ToolStripButton tsbtnRemindLater;
		private ToolStripButton tsbtnSkipUpdate;
		private ToolStripButton tsbtnRequestKeycode;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdate));
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblUpdateDescription = new System.Windows.Forms.Label();
			this.lblReleaseNotes = new System.Windows.Forms.Label();
			this.c1Editor = new C1.Win.C1Editor.C1Editor();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tsbtnDownloadUpdate = new System.Windows.Forms.ToolStripButton();
			this.tsbtnRemindLater = new System.Windows.Forms.ToolStripButton();
			this.tsbtnSkipUpdate = new System.Windows.Forms.ToolStripButton();
			this.tsbtnRequestKeycode = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.c1Editor)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHeader.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblHeader.Location = new System.Drawing.Point(13, 10);
			this.lblHeader.MaximumSize = new System.Drawing.Size(560, 0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(560, 19);
			this.lblHeader.TabIndex = 5;
			this.lblHeader.Text = "Header...";
			// 
			// lblUpdateDescription
			// 
			this.lblUpdateDescription.AutoSize = true;
			this.lblUpdateDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblUpdateDescription.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblUpdateDescription.Location = new System.Drawing.Point(13, 29);
			this.lblUpdateDescription.MaximumSize = new System.Drawing.Size(550, 0);
			this.lblUpdateDescription.Name = "lblUpdateDescription";
			this.lblUpdateDescription.Size = new System.Drawing.Size(550, 15);
			this.lblUpdateDescription.TabIndex = 6;
			this.lblUpdateDescription.Text = "Update description...";
			// 
			// lblReleaseNotes
			// 
			this.lblReleaseNotes.AutoSize = true;
			this.lblReleaseNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblReleaseNotes.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblReleaseNotes.Location = new System.Drawing.Point(13, 49);
			this.lblReleaseNotes.Name = "lblReleaseNotes";
			this.lblReleaseNotes.Size = new System.Drawing.Size(617, 17);
			this.lblReleaseNotes.TabIndex = 7;
			this.lblReleaseNotes.Text = "Release Notes :";
			// 
			// c1Editor
			// 
			this.c1Editor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.c1Editor.DefaultTitle = "";
			this.c1Editor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1Editor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.c1Editor.KeyboardShortcutsEnabled = false;
			this.c1Editor.Location = new System.Drawing.Point(13, 74);
			this.c1Editor.MinimumSize = new System.Drawing.Size(233, 230);
			this.c1Editor.Name = "c1Editor";
			this.c1Editor.ReadOnly = true;
			this.c1Editor.Size = new System.Drawing.Size(617, 468);
			this.c1Editor.TabIndex = 9;
			this.c1Editor.Xml = resources.GetString("c1Editor.Xml");
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.Controls.Add(this.lblHeader, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.c1Editor, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblUpdateDescription, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblReleaseNotes, 1, 4);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 54);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 8;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(643, 555);
			this.tableLayoutPanel1.TabIndex = 10;
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDownloadUpdate,
            this.tsbtnRemindLater,
            this.tsbtnSkipUpdate,
            this.tsbtnRequestKeycode});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
			this.toolStrip.Size = new System.Drawing.Size(643, 54);
			this.toolStrip.TabIndex = 11;
			this.toolStrip.Text = "toolStrip1";
			// 
			// tsbtnDownloadUpdate
			// 
			this.tsbtnDownloadUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDownloadUpdate.Image")));
			this.tsbtnDownloadUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnDownloadUpdate.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsbtnDownloadUpdate.Name = "tsbtnDownloadUpdate";
			this.tsbtnDownloadUpdate.Size = new System.Drawing.Size(106, 51);
			this.tsbtnDownloadUpdate.Text = "Download Update";
			this.tsbtnDownloadUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbtnDownloadUpdate.ToolTipText = "Download the available update";
			this.tsbtnDownloadUpdate.Click += new System.EventHandler(this.tsbtnDownloadUpdate_Click);
			// 
			// tsbtnRemindLater
			// 
			this.tsbtnRemindLater.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRemindLater.Image")));
			this.tsbtnRemindLater.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnRemindLater.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsbtnRemindLater.Name = "tsbtnRemindLater";
			this.tsbtnRemindLater.Size = new System.Drawing.Size(101, 51);
			this.tsbtnRemindLater.Text = "Remind Me Later";
			this.tsbtnRemindLater.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbtnRemindLater.ToolTipText = "Set a reminder to this update later";
			this.tsbtnRemindLater.Click += new System.EventHandler(this.tsbtnRemindLater_Click);
			// 
			// tsbtnSkipUpdate
			// 
			this.tsbtnSkipUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSkipUpdate.Image")));
			this.tsbtnSkipUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnSkipUpdate.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsbtnSkipUpdate.Name = "tsbtnSkipUpdate";
			this.tsbtnSkipUpdate.Size = new System.Drawing.Size(99, 51);
			this.tsbtnSkipUpdate.Text = "Skip This Update";
			this.tsbtnSkipUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbtnSkipUpdate.ToolTipText = "Skip this update permanently";
			this.tsbtnSkipUpdate.Click += new System.EventHandler(this.tsbtnSkipUpdate_Click);
			// 
			// tsbtnRequestKeycode
			// 
			this.tsbtnRequestKeycode.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRequestKeycode.Image")));
			this.tsbtnRequestKeycode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnRequestKeycode.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsbtnRequestKeycode.Name = "tsbtnRequestKeycode";
			this.tsbtnRequestKeycode.Size = new System.Drawing.Size(101, 51);
			this.tsbtnRequestKeycode.Text = "Request Keycode";
			this.tsbtnRequestKeycode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbtnRequestKeycode.ToolTipText = "Request your Keycode from the ZendeLia server";
			this.tsbtnRequestKeycode.Click += new System.EventHandler(this.tsbtnRequestKeycode_Click);
			// 
			// frmUpdate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(643, 609);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpdate";
			this.Text = "ZendeLia Software Update";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUpdate_FormClosed);
			this.Load += new System.EventHandler(this.frmUpdate_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1Editor)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
