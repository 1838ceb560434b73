/*
 * Small dialog that shows and edits a number-of-days value in one text box. Given a ReportMap,
 * LoadFromReportMap and SaveToReportMap copy the text to and from the map's NumDays variable.
 * Without one, the Load handler adds an OK button to the status strip so the form can be closed
 * with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Dialog to verify the number of days of operation
    /// </summary>
    public class frmVerifyNumDays : Form, ZendeLia.IReportVerifyDialog
    {
        /// <summary>
        /// Null when the form is used without a map; every map access checks for that.
        /// </summary>
        private ZendeLia.ReportMap _map;
        /// <summary>
        /// Backing store for HasChanges; the form itself does not change it.
        /// </summary>
        private bool _hasChanges;

        /// <summary>
        /// Map-less mode, which makes frmVerifyNumDays_Load add the OK button.
        /// </summary>
        public frmVerifyNumDays() : this(null) { }

        public frmVerifyNumDays(ReportMap Map)
        {
            InitializeComponent();

            // Starts as None so a caller can tell an OK close from any other close.
            this.DialogResult = System.Windows.Forms.DialogResult.None;
            _map = Map;
        }


        public string NumDays
        {
            get { return this.txtNumDays.Text; }
            set { this.txtNumDays.Text = value; }
        }

        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }

        #region FormEvents
        private void frmVerifyNumDays_Load(object sender, EventArgs e)
        {
            if (null == _map)
            {
                // add a nav button to close the form
                ToolStripButton btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                btnOK.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                btnOK.ImageAlign = ContentAlignment.MiddleCenter;
                btnOK.Alignment = ToolStripItemAlignment.Right;
                btnOK.Click += new EventHandler(btnOK_Click);
                statusBar_Main.Items.Add(btnOK);
                // Switched from the designer's Table layout, where item Alignment has no effect,
                // so the OK button can sit at the right; the prompt text is also cleared.
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                statusBar_Main.ZendeLia_StatusText = "";
            }
        }

        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region IReportVerifyDialog
        public void LoadFromReportMap()
        {
            if (null != _map)
            {
                // If the map has no NumDays variable, the text box keeps its current text.
                LLDataItem mapitem = _map.GetVariable("NumDays");
                if (null != mapitem)
                    this.txtNumDays.Text = mapitem.Value;
            }
        }

        public void SaveToReportMap()
        {
            if (null != _map)
            {
                // The text is written unchanged; a missing NumDays variable means nothing is
                // saved.
                LLDataItem mapitem = _map.GetVariable("NumDays");
                if (null != mapitem)
                    mapitem.Value = this.txtNumDays.Text;
            }
        }

        #endregion // IReportVerifyDialog

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // Dispose

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtNumDays = new System.Windows.Forms.TextBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify number of days of operation.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(259, 49);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 49);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(259, 60);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 5;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblComments, 1, 1);
            this.movableTableLayout1.Controls.Add(this.txtNumDays, 2, 2);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 5;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(259, 60);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblComments, 2);
            this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComments.Location = new System.Drawing.Point(13, 10);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(143, 13);
            this.lblComments.TabIndex = 0;
            this.lblComments.Text = "Number of days of operation:";
            this.lblComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNumDays
            // 
            this.txtNumDays.AcceptsReturn = true;
            this.txtNumDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNumDays.Location = new System.Drawing.Point(33, 26);
            this.txtNumDays.Name = "txtNumDays";
            this.txtNumDays.Size = new System.Drawing.Size(123, 20);
            this.txtNumDays.TabIndex = 1;
            // 
            // frmVerifyNumDays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 109);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyNumDays";
            this.Text = "Verify Number of Days";
            this.Load += new System.EventHandler(this.frmVerifyNumDays_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovablePanel movablePanel1;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtNumDays;
    }
}
