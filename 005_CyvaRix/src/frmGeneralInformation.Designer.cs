namespace CyvaRix
{
    partial class frmGeneralInformation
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
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblMonthsReported = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.cmbMonthsReported = new System.Windows.Forms.ComboBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.cmbGroupBy = new System.Windows.Forms.ComboBox();
            this.lblGroupBy = new System.Windows.Forms.Label();
            this.grpbxList = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectedItems = new System.Windows.Forms.Label();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.btnDeleteItem = new System.Windows.Forms.Button();
            this.listBoxItems = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.grpbxList.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information";
            // 
            // lblMonthsReported
            // 
            this.lblMonthsReported.AutoSize = true;
            this.lblMonthsReported.Location = new System.Drawing.Point(17, 103);
            this.lblMonthsReported.Name = "lblMonthsReported";
            this.lblMonthsReported.Size = new System.Drawing.Size(92, 13);
            this.lblMonthsReported.TabIndex = 12;
            this.lblMonthsReported.Text = "Months Reported:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(17, 134);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(94, 13);
            this.lblDecimal.TabIndex = 13;
            this.lblDecimal.Text = "Decimal Precision:";
            // 
            // cmbMonthsReported
            // 
            this.cmbMonthsReported.FormattingEnabled = true;
            this.cmbMonthsReported.Location = new System.Drawing.Point(115, 100);
            this.cmbMonthsReported.Name = "cmbMonthsReported";
            this.cmbMonthsReported.Size = new System.Drawing.Size(55, 21);
            this.cmbMonthsReported.TabIndex = 16;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(115, 132);
            this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 17;
            // 
            // cmbGroupBy
            // 
            this.cmbGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupBy.FormattingEnabled = true;
            this.cmbGroupBy.Location = new System.Drawing.Point(25, 64);
            this.cmbGroupBy.Name = "cmbGroupBy";
            this.cmbGroupBy.Size = new System.Drawing.Size(143, 21);
            this.cmbGroupBy.TabIndex = 19;
            // 
            // lblGroupBy
            // 
            this.lblGroupBy.AutoSize = true;
            this.lblGroupBy.Location = new System.Drawing.Point(17, 48);
            this.lblGroupBy.Name = "lblGroupBy";
            this.lblGroupBy.Size = new System.Drawing.Size(80, 13);
            this.lblGroupBy.TabIndex = 18;
            this.lblGroupBy.Text = "Group Data By:";
            // 
            // grpbxList
            // 
            this.grpbxList.Controls.Add(this.tableLayoutPanel1);
            this.grpbxList.Location = new System.Drawing.Point(20, 173);
            this.grpbxList.Name = "grpbxList";
            this.grpbxList.Size = new System.Drawing.Size(308, 306);
            this.grpbxList.TabIndex = 20;
            this.grpbxList.TabStop = false;
            this.grpbxList.Text = "BioSolid/Site";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblSelectedItems, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.listBoxItems, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnDeleteItem, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddItem, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(302, 287);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblSelectedItems
            // 
            this.lblSelectedItems.AutoSize = true;
            this.lblSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedItems.Location = new System.Drawing.Point(3, 0);
            this.lblSelectedItems.Name = "lblSelectedItems";
            this.lblSelectedItems.Size = new System.Drawing.Size(77, 29);
            this.lblSelectedItems.TabIndex = 0;
            this.lblSelectedItems.Text = "Selected Items";
            this.lblSelectedItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Location = new System.Drawing.Point(173, 3);
            this.btnAddItem.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(46, 23);
            this.btnAddItem.TabIndex = 1;
            this.btnAddItem.Text = "Add";
            this.btnAddItem.UseVisualStyleBackColor = true;
            // 
            // btnDeleteItem
            // 
            this.btnDeleteItem.Location = new System.Drawing.Point(239, 3);
            this.btnDeleteItem.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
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
            this.listBoxItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxItems.Size = new System.Drawing.Size(296, 252);
            this.listBoxItems.TabIndex = 3;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxList);
            this.Controls.Add(this.cmbGroupBy);
            this.Controls.Add(this.lblGroupBy);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.cmbMonthsReported);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblMonthsReported);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.grpbxList.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblMonthsReported;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.ComboBox cmbMonthsReported;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.ComboBox cmbGroupBy;
        private System.Windows.Forms.Label lblGroupBy;
        private System.Windows.Forms.GroupBox grpbxList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSelectedItems;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.Button btnDeleteItem;
        private System.Windows.Forms.ListBox listBoxItems;
    }
}
