namespace ZendeLia
{
    partial class frmDischargeTypeAdd
    {
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label lblName;
        private ZendeLiaTextBox atbFacility;
        private ZendeLiaTextBox txtName;
        private System.Windows.Forms.Label lblFacility;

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
            this.components = new System.ComponentModel.Container();
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.movablePanel1 = new MovablePanel();
            this.movableTableLayout1 = new MovableTableLayout();
            this.atbFacility = new ZendeLiaTextBox();
            this.txtName = new ZendeLiaTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblFacility = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Add New Discharge Type.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(497, 30);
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
            this.movablePanel1.Size = new System.Drawing.Size(497, 73);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 2;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.Controls.Add(this.atbFacility, 1, 0);
            this.movableTableLayout1.Controls.Add(this.txtName, 1, 1);
            this.movableTableLayout1.Controls.Add(this.lblName, 0, 1);
            this.movableTableLayout1.Controls.Add(this.lblFacility, 0, 0);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.Padding = new System.Windows.Forms.Padding(5);
            this.movableTableLayout1.RowCount = 2;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout1.Size = new System.Drawing.Size(497, 73);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // atbFacility
            // 
            this.atbFacility.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbFacility.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.atbFacility.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFacility.Location = new System.Drawing.Point(56, 10);
            this.atbFacility.Name = "atbFacility";
            this.atbFacility.ReadOnly = true;
            this.atbFacility.Size = new System.Drawing.Size(432, 20);
            this.atbFacility.TabIndex = 1;
            this.atbFacility.OnButtonClick += new System.EventHandler(this.atbFacility_OnButtonClick);
            // 
            // txtName
            // 
            this.txtName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtName.Location = new System.Drawing.Point(56, 42);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(432, 20);
            this.txtName.TabIndex = 3;
            this.txtName.TextChanged += new System.EventHandler(this.txtDischargeTypeName_TextChanged);
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Location = new System.Drawing.Point(8, 36);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(42, 32);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFacility
            // 
            this.lblFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacility.Location = new System.Drawing.Point(8, 5);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 31);
            this.lblFacility.TabIndex = 4;
            this.lblFacility.Text = "Facility:";
            this.lblFacility.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmDischargeTypeAdd
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(497, 103);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmDischargeTypeAdd";
            this.Text = "Add Discharge Type";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDischargeTypeAdd_FormClosing);
            this.Load += new System.EventHandler(this.frmDischargeTypeAdd_Load);
            this.Shown += new System.EventHandler(this.frmDischargeTypeAdd_Shown);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
