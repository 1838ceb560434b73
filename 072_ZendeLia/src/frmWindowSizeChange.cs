/*
 * Lets the user pick a container width and height, each from 100 to 2000 in steps of 10, and
 * reports them as integers through SelectedWidth and SelectedHeight. The constructor applies these
 * ranges after the designer setup. The load handler adds a Save button to the status strip, and
 * both that button and the Enter key set DialogResult to OK and close the form. Entering either
 * spin box selects its whole text so that a typed number replaces the old one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZendeLia
{
    public class frmWindowSizeChange : ZendeLiaForm
    {
        #region Enums
        #endregion

        #region Fields
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblHeight;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        #endregion

        #region Properties
        /// <summary>
        /// The getter converts the decimal spin value to int. The setter throws
        /// ArgumentOutOfRangeException outside 100 to 2000, so 50 fails, while 645 is accepted even
        /// though it is not a multiple of the increment.
        /// </summary>
        public int SelectedWidth
        {
            get
            {
                return Convert.ToInt32(this.numWidth.Value);
            }
            set
            {
                this.numWidth.Value = Convert.ToDecimal(value);
            }
        }
        public int SelectedHeight
        {
            get
            {
                return Convert.ToInt32(this.numHeight.Value);
            }
            set
            {
                this.numHeight.Value = Convert.ToDecimal(value);
            }
        }
        #endregion

        #region Constructors
        public frmWindowSizeChange()
        {
            InitializeComponent();

            // Determine the start position, if there is no parent or owner then use the default location.
            this.StartPosition = (this.Parent != null || this.Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.WindowsDefaultLocation;
            // These limits replace the NumericUpDown defaults of 0 to 100, which would otherwise
            // reject any size above 100.
            this.numWidth.Increment = 10;
            this.numWidth.Minimum = 100;
            this.numWidth.Maximum = 2000;
            this.numHeight.Increment = 10;
            this.numHeight.Minimum = 100;
            this.numHeight.Maximum = 2000;
        }
        #endregion

        #region Event Managers
        #region Form Events
        private void frmWindowSizeChange_Load(object sender, EventArgs e)
        {
            // Associate the form with a help file.
            help.SetHelpKeyword(this, "Dashboard_WindowSizeChange.htm");
            ToolStripButton btn = new ToolStripButton();
            btn.Name = "btnSave";
            btn.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            btn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btn.Alignment = ToolStripItemAlignment.Right;
            btn.Click += new System.EventHandler(this.btnSave_Click);
            this.statusBar_Main.Items.Add(btn);

            // Right alignment of the Save button takes effect only in HorizontalStackWithOverflow
            // layout, so the designer's Table layout is replaced after the button is added.
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // Move focus to the width field so the user can instantly adjust.
            numWidth.Focus();
        }
        /// <summary>
        /// Closing with OK is how this form signals acceptance; callers read the sizes from the
        /// properties afterwards.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter clicks the item found by the name given in the load handler, so renaming
            // btnSave there would make this lookup return null. The key is still passed on to the
            // base class afterwards.
            if (keyData == Keys.Enter || keyData == Keys.Return)
            { this.statusBar_Main.Items["btnSave"].PerformClick(); }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void numWidth_Enter(object sender, EventArgs e)
        {
            // Selecting the full text on entry means that typing 800 replaces the current value
            // instead of being inserted into it.
            this.numWidth.Select(0, this.numWidth.Text.Length);
        }
        private void numHeight_Enter(object sender, EventArgs e)
        {
            this.numHeight.Select(0, this.numHeight.Text.Length);
        }
        #endregion
        #endregion

        #region Methods
        #endregion

        #region Designer
        /// <summary>
        /// Releases the designer-created components before the base form disposes itself.
        /// </summary>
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
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.movablePanel1 = new MovablePanel();
            this.movableTableLayout1 = new MovableTableLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numWidth
            // 
            this.numWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numWidth.Location = new System.Drawing.Point(60, 13);
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(80, 20);
            this.numWidth.TabIndex = 0;
            this.numWidth.Enter += new System.EventHandler(this.numWidth_Enter);
            // 
            // numHeight
            // 
            this.numHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numHeight.Location = new System.Drawing.Point(60, 39);
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(80, 20);
            this.numHeight.TabIndex = 1;
            this.numHeight.Enter += new System.EventHandler(this.numHeight_Enter);
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWidth.Location = new System.Drawing.Point(13, 10);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(41, 26);
            this.lblWidth.TabIndex = 2;
            this.lblWidth.Text = "Width:";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeight.Location = new System.Drawing.Point(13, 36);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(41, 26);
            this.lblHeight.TabIndex = 3;
            this.lblHeight.Text = "Height:";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Enter values for container width and height.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(384, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 4;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(384, 72);
            this.movablePanel1.TabIndex = 5;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 5;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblWidth, 1, 1);
            this.movableTableLayout1.Controls.Add(this.numWidth, 2, 1);
            this.movableTableLayout1.Controls.Add(this.numHeight, 2, 2);
            this.movableTableLayout1.Controls.Add(this.lblHeight, 1, 2);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 5;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(384, 72);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // frmWindowSizeChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 102);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.Name = "frmWindowSizeChange";
            this.Text = "Container Size";
            this.Load += new System.EventHandler(this.frmWindowSizeChange_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
