namespace CyvaRix
{
    partial class frmSite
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
            this.lblSite = new System.Windows.Forms.Label();
            this.groupBoxSites = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectedItems = new System.Windows.Forms.Label();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.btnDeleteItem = new System.Windows.Forms.Button();
            this.listBoxItems = new System.Windows.Forms.ListBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.groupBoxInclusions = new System.Windows.Forms.GroupBox();
            this.cmbLessThanType = new System.Windows.Forms.ComboBox();
            this.lblTreatLessThanAs = new System.Windows.Forms.Label();
            this.grpbxNotInService = new System.Windows.Forms.GroupBox();
            this.rdoIgnore = new System.Windows.Forms.RadioButton();
            this.rdoStatusOnly = new System.Windows.Forms.RadioButton();
            this.rdoInclude = new System.Windows.Forms.RadioButton();
            this.grpbxLimitType = new System.Windows.Forms.GroupBox();
            this.chkbxQuarterSum = new System.Windows.Forms.CheckBox();
            this.chkbxSoilSample = new System.Windows.Forms.CheckBox();
            this.chkbxMonthSum = new System.Windows.Forms.CheckBox();
            this.chkbxYearSum = new System.Windows.Forms.CheckBox();
            this.chkbxAccumSum = new System.Windows.Forms.CheckBox();
            this.groupBoxSites.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.groupBoxInclusions.SuspendLayout();
            this.grpbxNotInService.SuspendLayout();
            this.grpbxLimitType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(12, 9);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(25, 13);
            this.lblSite.TabIndex = 0;
            this.lblSite.Text = "Site";
            // 
            // groupBoxSites
            // 
            this.groupBoxSites.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxSites.Location = new System.Drawing.Point(12, 35);
            this.groupBoxSites.Name = "groupBoxSites";
            this.groupBoxSites.Size = new System.Drawing.Size(308, 200);
            this.groupBoxSites.TabIndex = 2;
            this.groupBoxSites.TabStop = false;
            this.groupBoxSites.Text = "Selected Application Sites";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblSelectedItems, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddItem, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDeleteItem, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.listBoxItems, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(302, 181);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblSelectedItems
            // 
            this.lblSelectedItems.AutoSize = true;
            this.lblSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedItems.Location = new System.Drawing.Point(3, 0);
            this.lblSelectedItems.Name = "lblSelectedItems";
            this.lblSelectedItems.Size = new System.Drawing.Size(149, 29);
            this.lblSelectedItems.TabIndex = 0;
            this.lblSelectedItems.Text = "(Blank for all Application Sites)";
            this.lblSelectedItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Location = new System.Drawing.Point(194, 3);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(46, 23);
            this.btnAddItem.TabIndex = 1;
            this.btnAddItem.Text = "Add";
            this.btnAddItem.UseVisualStyleBackColor = true;
            // 
            // btnDeleteItem
            // 
            this.btnDeleteItem.Location = new System.Drawing.Point(246, 3);
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Size = new System.Drawing.Size(53, 23);
            this.btnDeleteItem.TabIndex = 2;
            this.btnDeleteItem.Text = "Delete";
            this.btnDeleteItem.UseVisualStyleBackColor = true;
            // 
            // listBoxItems
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.listBoxItems, 4);
            this.listBoxItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxItems.FormattingEnabled = true;
            this.listBoxItems.Location = new System.Drawing.Point(3, 32);
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.Size = new System.Drawing.Size(296, 146);
            this.listBoxItems.TabIndex = 3;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(113, 242);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 5;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(15, 244);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(94, 13);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal Precision:";
            // 
            // groupBoxInclusions
            // 
            this.groupBoxInclusions.Controls.Add(this.grpbxNotInService);
            this.groupBoxInclusions.Controls.Add(this.grpbxLimitType);
            this.groupBoxInclusions.Controls.Add(this.cmbLessThanType);
            this.groupBoxInclusions.Controls.Add(this.lblTreatLessThanAs);
            this.groupBoxInclusions.Location = new System.Drawing.Point(12, 268);
            this.groupBoxInclusions.Name = "groupBoxInclusions";
            this.groupBoxInclusions.Size = new System.Drawing.Size(348, 158);
            this.groupBoxInclusions.TabIndex = 6;
            this.groupBoxInclusions.TabStop = false;
            this.groupBoxInclusions.Text = "Report Inclusions";
            // 
            // cmbLessThanType
            // 
            this.cmbLessThanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLessThanType.FormattingEnabled = true;
            this.cmbLessThanType.Location = new System.Drawing.Point(190, 123);
            this.cmbLessThanType.Name = "cmbLessThanType";
            this.cmbLessThanType.Size = new System.Drawing.Size(125, 21);
            this.cmbLessThanType.TabIndex = 7;
            // 
            // lblTreatLessThanAs
            // 
            this.lblTreatLessThanAs.AutoSize = true;
            this.lblTreatLessThanAs.Location = new System.Drawing.Point(175, 107);
            this.lblTreatLessThanAs.Name = "lblTreatLessThanAs";
            this.lblTreatLessThanAs.Size = new System.Drawing.Size(104, 13);
            this.lblTreatLessThanAs.TabIndex = 6;
            this.lblTreatLessThanAs.Text = "Treat < > ~ Data As:";
            // 
            // grpbxNotInService
            // 
            this.grpbxNotInService.Controls.Add(this.rdoIgnore);
            this.grpbxNotInService.Controls.Add(this.rdoStatusOnly);
            this.grpbxNotInService.Controls.Add(this.rdoInclude);
            this.grpbxNotInService.Location = new System.Drawing.Point(178, 22);
            this.grpbxNotInService.Name = "grpbxNotInService";
            this.grpbxNotInService.Size = new System.Drawing.Size(130, 77);
            this.grpbxNotInService.TabIndex = 9;
            this.grpbxNotInService.TabStop = false;
            this.grpbxNotInService.Text = "Not In Service";
            // 
            // rdoIgnore
            // 
            this.rdoIgnore.AutoSize = true;
            this.rdoIgnore.Location = new System.Drawing.Point(15, 51);
            this.rdoIgnore.Name = "rdoIgnore";
            this.rdoIgnore.Size = new System.Drawing.Size(55, 17);
            this.rdoIgnore.TabIndex = 2;
            this.rdoIgnore.TabStop = true;
            this.rdoIgnore.Text = "Ignore";
            this.rdoIgnore.UseVisualStyleBackColor = true;
            // 
            // rdoStatusOnly
            // 
            this.rdoStatusOnly.AutoSize = true;
            this.rdoStatusOnly.Location = new System.Drawing.Point(15, 35);
            this.rdoStatusOnly.Name = "rdoStatusOnly";
            this.rdoStatusOnly.Size = new System.Drawing.Size(79, 17);
            this.rdoStatusOnly.TabIndex = 1;
            this.rdoStatusOnly.TabStop = true;
            this.rdoStatusOnly.Text = "Status Only";
            this.rdoStatusOnly.UseVisualStyleBackColor = true;
            // 
            // rdoInclude
            // 
            this.rdoInclude.AutoSize = true;
            this.rdoInclude.Location = new System.Drawing.Point(15, 19);
            this.rdoInclude.Name = "rdoInclude";
            this.rdoInclude.Size = new System.Drawing.Size(60, 17);
            this.rdoInclude.TabIndex = 0;
            this.rdoInclude.TabStop = true;
            this.rdoInclude.Text = "Include";
            this.rdoInclude.UseVisualStyleBackColor = true;
            // 
            // grpbxLimitType
            // 
            this.grpbxLimitType.Controls.Add(this.chkbxQuarterSum);
            this.grpbxLimitType.Controls.Add(this.chkbxSoilSample);
            this.grpbxLimitType.Controls.Add(this.chkbxMonthSum);
            this.grpbxLimitType.Controls.Add(this.chkbxYearSum);
            this.grpbxLimitType.Controls.Add(this.chkbxAccumSum);
            this.grpbxLimitType.Location = new System.Drawing.Point(6, 22);
            this.grpbxLimitType.Name = "grpbxLimitType";
            this.grpbxLimitType.Size = new System.Drawing.Size(129, 109);
            this.grpbxLimitType.TabIndex = 8;
            this.grpbxLimitType.TabStop = false;
            this.grpbxLimitType.Text = "Limit Type";
            // 
            // chkbxQuarterSum
            // 
            this.chkbxQuarterSum.AutoSize = true;
            this.chkbxQuarterSum.Location = new System.Drawing.Point(15, 83);
            this.chkbxQuarterSum.Name = "chkbxQuarterSum";
            this.chkbxQuarterSum.Size = new System.Drawing.Size(85, 17);
            this.chkbxQuarterSum.TabIndex = 4;
            this.chkbxQuarterSum.Text = "Quarter Sum";
            this.chkbxQuarterSum.UseVisualStyleBackColor = true;
            // 
            // chkbxSoilSample
            // 
            this.chkbxSoilSample.AutoSize = true;
            this.chkbxSoilSample.Location = new System.Drawing.Point(15, 67);
            this.chkbxSoilSample.Name = "chkbxSoilSample";
            this.chkbxSoilSample.Size = new System.Drawing.Size(81, 17);
            this.chkbxSoilSample.TabIndex = 3;
            this.chkbxSoilSample.Text = "Soil Sample";
            this.chkbxSoilSample.UseVisualStyleBackColor = true;
            // 
            // chkbxMonthSum
            // 
            this.chkbxMonthSum.AutoSize = true;
            this.chkbxMonthSum.Location = new System.Drawing.Point(15, 51);
            this.chkbxMonthSum.Name = "chkbxMonthSum";
            this.chkbxMonthSum.Size = new System.Drawing.Size(80, 17);
            this.chkbxMonthSum.TabIndex = 2;
            this.chkbxMonthSum.Text = "Month Sum";
            this.chkbxMonthSum.UseVisualStyleBackColor = true;
            // 
            // chkbxYearSum
            // 
            this.chkbxYearSum.AutoSize = true;
            this.chkbxYearSum.Location = new System.Drawing.Point(15, 35);
            this.chkbxYearSum.Name = "chkbxYearSum";
            this.chkbxYearSum.Size = new System.Drawing.Size(72, 17);
            this.chkbxYearSum.TabIndex = 1;
            this.chkbxYearSum.Text = "Year Sum";
            this.chkbxYearSum.UseVisualStyleBackColor = true;
            // 
            // chkbxAccumSum
            // 
            this.chkbxAccumSum.AutoSize = true;
            this.chkbxAccumSum.Location = new System.Drawing.Point(15, 19);
            this.chkbxAccumSum.Name = "chkbxAccumSum";
            this.chkbxAccumSum.Size = new System.Drawing.Size(83, 17);
            this.chkbxAccumSum.TabIndex = 0;
            this.chkbxAccumSum.Text = "Accum Sum";
            this.chkbxAccumSum.UseVisualStyleBackColor = true;
            // 
            // frmSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxInclusions);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.groupBoxSites);
            this.Controls.Add(this.lblSite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSite";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.groupBoxSites.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.groupBoxInclusions.ResumeLayout(false);
            this.groupBoxInclusions.PerformLayout();
            this.grpbxNotInService.ResumeLayout(false);
            this.grpbxNotInService.PerformLayout();
            this.grpbxLimitType.ResumeLayout(false);
            this.grpbxLimitType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.GroupBox groupBoxSites;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSelectedItems;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.Button btnDeleteItem;
        private System.Windows.Forms.ListBox listBoxItems;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.GroupBox groupBoxInclusions;
        private System.Windows.Forms.ComboBox cmbLessThanType;
        private System.Windows.Forms.Label lblTreatLessThanAs;
        private System.Windows.Forms.GroupBox grpbxNotInService;
        private System.Windows.Forms.RadioButton rdoIgnore;
        private System.Windows.Forms.RadioButton rdoStatusOnly;
        private System.Windows.Forms.RadioButton rdoInclude;
        private System.Windows.Forms.GroupBox grpbxLimitType;
        private System.Windows.Forms.CheckBox chkbxQuarterSum;
        private System.Windows.Forms.CheckBox chkbxSoilSample;
        private System.Windows.Forms.CheckBox chkbxMonthSum;
        private System.Windows.Forms.CheckBox chkbxYearSum;
        private System.Windows.Forms.CheckBox chkbxAccumSum;
    }
}
