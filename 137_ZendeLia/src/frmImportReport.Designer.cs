namespace ZendeLia
{
    partial class frmImportReport
    {
        private System.ComponentModel.IContainer components = null;
        private ZendeLiaToolStrip statusBar_Main;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ListView listViewReports;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.ComboBox cmbFacility;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.Button btnOFD;
        private System.Windows.Forms.ErrorProvider errorProvider;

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
            this.components = new System.ComponentModel.Container();
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFiles = new System.Windows.Forms.Label();
            this.listViewReports = new System.Windows.Forms.ListView();
            this.lblFacility = new System.Windows.Forms.Label();
            this.cmbFacility = new System.Windows.Forms.ComboBox();
            this.btnOFD = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Select the reports to import, then click Save.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(404, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.lblFiles, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.listViewReports, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblFacility, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.cmbFacility, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnOFD, 3, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(404, 280);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiles.Location = new System.Drawing.Point(13, 47);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(47, 27);
            this.lblFiles.TabIndex = 5;
            this.lblFiles.Text = "Files";
            this.lblFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewReports
            // 
            this.listViewReports.AllowColumnReorder = true;
            this.listViewReports.AutoArrange = false;
            this.tableLayoutPanel3.SetColumnSpan(this.listViewReports, 3);
            this.listViewReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewReports.FullRowSelect = true;
            this.listViewReports.GridLines = true;
            this.listViewReports.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewReports.HideSelection = false;
            this.listViewReports.LabelWrap = false;
            this.listViewReports.Location = new System.Drawing.Point(13, 77);
            this.listViewReports.MultiSelect = false;
            this.listViewReports.Name = "listViewReports";
            this.listViewReports.ShowGroups = false;
            this.listViewReports.Size = new System.Drawing.Size(368, 182);
            this.listViewReports.TabIndex = 4;
            this.listViewReports.UseCompatibleStateImageBehavior = false;
            this.listViewReports.View = System.Windows.Forms.View.List;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacility.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFacility.Location = new System.Drawing.Point(13, 10);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(47, 27);
            this.lblFacility.TabIndex = 0;
            this.lblFacility.Text = "Facility";
            this.lblFacility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFacility
            // 
            this.cmbFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacility.FormattingEnabled = true;
            this.cmbFacility.Location = new System.Drawing.Point(86, 13);
            this.cmbFacility.Name = "cmbFacility";
            this.cmbFacility.Size = new System.Drawing.Size(295, 21);
            this.cmbFacility.Sorted = true;
            this.cmbFacility.TabIndex = 1;
            this.cmbFacility.SelectionChangeCommitted += new System.EventHandler(this.cmbFacility_SelectionChangeCommitted);
            // 
            // btnOFD
            // 
            this.btnOFD.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOFD.Location = new System.Drawing.Point(282, 50);
            this.btnOFD.Name = "btnOFD";
            this.btnOFD.Size = new System.Drawing.Size(99, 21);
            this.btnOFD.TabIndex = 6;
            this.btnOFD.Text = "Select Reports";
            this.btnOFD.UseVisualStyleBackColor = true;
            this.btnOFD.Click += new System.EventHandler(this.btnOFD_Click);
            // 
            // ofd
            // 
            this.ofd.FileName = "openFileDialog1";
            this.ofd.Filter = "Report Files|*.rpt|All Files|*.*";
            this.ofd.Multiselect = true;
            this.ofd.ShowHelp = true;
            this.ofd.Title = "Select report file(s) to import";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmImportReport
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 310);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmImportReport";
            this.Text = "Import Reports";
            this.Load += new System.EventHandler(this.frmImportReport_Load);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
