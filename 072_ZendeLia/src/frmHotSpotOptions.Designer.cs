namespace ZendeLia
{
    partial class frmHotSpotOptions
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblDesc = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoDataView = new System.Windows.Forms.RadioButton();
            this.rdoChart = new System.Windows.Forms.RadioButton();
            this.rdoReportSet = new System.Windows.Forms.RadioButton();
            this.rdoExternalLocation = new System.Windows.Forms.RadioButton();
            this.lblLinkLocation = new System.Windows.Forms.Label();
            this.atbLinkLocation = new ZendeLia.ZendeLiaTextBox();
            this.lblImage = new System.Windows.Forms.Label();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.btnImage = new System.Windows.Forms.Button();
            this.lblImageSize = new System.Windows.Forms.Label();
            this.cmbImageSize = new System.Windows.Forms.ComboBox();
            this.chkbxShowImage = new System.Windows.Forms.CheckBox();
            this.chkbxShowDescription = new System.Windows.Forms.CheckBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Describe the function of this HotSpot";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(416, 30);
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
            this.movablePanel1.Size = new System.Drawing.Size(416, 306);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 8;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblDesc, 1, 1);
            this.movableTableLayout1.Controls.Add(this.label2, 1, 7);
            this.movableTableLayout1.Controls.Add(this.rdoDataView, 2, 8);
            this.movableTableLayout1.Controls.Add(this.rdoChart, 2, 9);
            this.movableTableLayout1.Controls.Add(this.rdoReportSet, 2, 10);
            this.movableTableLayout1.Controls.Add(this.rdoExternalLocation, 2, 11);
            this.movableTableLayout1.Controls.Add(this.lblLinkLocation, 2, 12);
            this.movableTableLayout1.Controls.Add(this.atbLinkLocation, 3, 12);
            this.movableTableLayout1.Controls.Add(this.lblImage, 1, 3);
            this.movableTableLayout1.Controls.Add(this.pbImage, 3, 3);
            this.movableTableLayout1.Controls.Add(this.btnImage, 4, 3);
            this.movableTableLayout1.Controls.Add(this.lblImageSize, 1, 4);
            this.movableTableLayout1.Controls.Add(this.cmbImageSize, 3, 4);
            this.movableTableLayout1.Controls.Add(this.chkbxShowImage, 2, 5);
            this.movableTableLayout1.Controls.Add(this.chkbxShowDescription, 2, 2);
            this.movableTableLayout1.Controls.Add(this.txtDesc, 3, 1);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 15;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(416, 306);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblDesc, 2);
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(13, 10);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(84, 27);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "Description:";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.label2, 2);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(13, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Link To:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoDataView
            // 
            this.rdoDataView.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoDataView, 3);
            this.rdoDataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoDataView.Location = new System.Drawing.Point(33, 174);
            this.rdoDataView.Name = "rdoDataView";
            this.rdoDataView.Size = new System.Drawing.Size(191, 17);
            this.rdoDataView.TabIndex = 3;
            this.rdoDataView.TabStop = true;
            this.rdoDataView.Text = "DataView";
            this.rdoDataView.UseVisualStyleBackColor = true;
            this.rdoDataView.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdoChart
            // 
            this.rdoChart.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoChart, 3);
            this.rdoChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoChart.Location = new System.Drawing.Point(33, 197);
            this.rdoChart.Name = "rdoChart";
            this.rdoChart.Size = new System.Drawing.Size(191, 17);
            this.rdoChart.TabIndex = 4;
            this.rdoChart.TabStop = true;
            this.rdoChart.Text = "Chart";
            this.rdoChart.UseVisualStyleBackColor = true;
            this.rdoChart.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdoReportSet
            // 
            this.rdoReportSet.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoReportSet, 3);
            this.rdoReportSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoReportSet.Location = new System.Drawing.Point(33, 220);
            this.rdoReportSet.Name = "rdoReportSet";
            this.rdoReportSet.Size = new System.Drawing.Size(191, 17);
            this.rdoReportSet.TabIndex = 5;
            this.rdoReportSet.TabStop = true;
            this.rdoReportSet.Text = "Report Set";
            this.rdoReportSet.UseVisualStyleBackColor = true;
            this.rdoReportSet.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdoExternalLocation
            // 
            this.rdoExternalLocation.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoExternalLocation, 3);
            this.rdoExternalLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoExternalLocation.Location = new System.Drawing.Point(33, 243);
            this.rdoExternalLocation.Name = "rdoExternalLocation";
            this.rdoExternalLocation.Size = new System.Drawing.Size(191, 17);
            this.rdoExternalLocation.TabIndex = 6;
            this.rdoExternalLocation.TabStop = true;
            this.rdoExternalLocation.Text = "External Location";
            this.rdoExternalLocation.UseVisualStyleBackColor = true;
            this.rdoExternalLocation.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lblLinkLocation
            // 
            this.lblLinkLocation.AutoSize = true;
            this.lblLinkLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLinkLocation.Location = new System.Drawing.Point(33, 263);
            this.lblLinkLocation.Name = "lblLinkLocation";
            this.lblLinkLocation.Size = new System.Drawing.Size(64, 27);
            this.lblLinkLocation.TabIndex = 7;
            this.lblLinkLocation.Text = "Link Target:";
            this.lblLinkLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbLinkLocation
            // 
            this.atbLinkLocation.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.movableTableLayout1.SetColumnSpan(this.atbLinkLocation, 3);
            this.atbLinkLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbLinkLocation.Location = new System.Drawing.Point(103, 266);
            this.atbLinkLocation.Name = "atbLinkLocation";
            this.atbLinkLocation.Size = new System.Drawing.Size(300, 21);
            this.atbLinkLocation.TabIndex = 8;
            this.atbLinkLocation.OnButtonClick += new System.EventHandler(this.atbLinkLocation_OnButtonClick);
            // 
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblImage, 2);
            this.lblImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImage.Location = new System.Drawing.Point(13, 60);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(84, 38);
            this.lblImage.TabIndex = 9;
            this.lblImage.Text = "Image:";
            this.lblImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(103, 63);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(32, 32);
            this.pbImage.TabIndex = 10;
            this.pbImage.TabStop = false;
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(141, 63);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(25, 23);
            this.btnImage.TabIndex = 11;
            this.btnImage.Text = "...";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // lblImageSize
            // 
            this.lblImageSize.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblImageSize, 2);
            this.lblImageSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImageSize.Location = new System.Drawing.Point(13, 98);
            this.lblImageSize.Name = "lblImageSize";
            this.lblImageSize.Size = new System.Drawing.Size(84, 27);
            this.lblImageSize.TabIndex = 12;
            this.lblImageSize.Text = "Image Size:";
            this.lblImageSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbImageSize
            // 
            this.movableTableLayout1.SetColumnSpan(this.cmbImageSize, 2);
            this.cmbImageSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbImageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImageSize.FormattingEnabled = true;
            this.cmbImageSize.Location = new System.Drawing.Point(103, 101);
            this.cmbImageSize.Name = "cmbImageSize";
            this.cmbImageSize.Size = new System.Drawing.Size(121, 21);
            this.cmbImageSize.TabIndex = 13;
            this.cmbImageSize.SelectedIndexChanged += new System.EventHandler(this.cmbImageSize_SelectedIndexChanged);
            // 
            // chkbxShowImage
            // 
            this.chkbxShowImage.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.chkbxShowImage, 3);
            this.chkbxShowImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxShowImage.Location = new System.Drawing.Point(33, 128);
            this.chkbxShowImage.Name = "chkbxShowImage";
            this.chkbxShowImage.Size = new System.Drawing.Size(191, 17);
            this.chkbxShowImage.TabIndex = 14;
            this.chkbxShowImage.Text = "Show Image on HotSpot";
            this.chkbxShowImage.UseVisualStyleBackColor = true;
            // 
            // chkbxShowDescription
            // 
            this.chkbxShowDescription.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.chkbxShowDescription, 3);
            this.chkbxShowDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxShowDescription.Location = new System.Drawing.Point(33, 40);
            this.chkbxShowDescription.Name = "chkbxShowDescription";
            this.chkbxShowDescription.Size = new System.Drawing.Size(191, 17);
            this.chkbxShowDescription.TabIndex = 15;
            this.chkbxShowDescription.Text = "Show Description on HotSpot";
            this.chkbxShowDescription.UseVisualStyleBackColor = true;
            // 
            // txtDesc
            // 
            this.movableTableLayout1.SetColumnSpan(this.txtDesc, 3);
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Location = new System.Drawing.Point(103, 13);
            this.txtDesc.MaxLength = 50;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(300, 21);
            this.txtDesc.TabIndex = 16;
            // 
            // frmHotSpotOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 336);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(432, 375);
            this.Name = "frmHotSpotOptions";
            this.Text = "Create HotSpot";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHotSpotOptions_FormClosing);
            this.Load += new System.EventHandler(this.frmHotSpotOptions_Load);
            this.Shown += new System.EventHandler(this.frmHotSpotOptions_Shown);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovablePanel movablePanel1;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdoDataView;
        private System.Windows.Forms.RadioButton rdoChart;
        private System.Windows.Forms.RadioButton rdoReportSet;
        private System.Windows.Forms.RadioButton rdoExternalLocation;
        private System.Windows.Forms.Label lblLinkLocation;
        public ZendeLia.ZendeLiaTextBox atbLinkLocation;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.Label lblImageSize;
        private System.Windows.Forms.ComboBox cmbImageSize;
        private System.Windows.Forms.CheckBox chkbxShowImage;
        private System.Windows.Forms.CheckBox chkbxShowDescription;
        private System.Windows.Forms.TextBox txtDesc;
    }
}
