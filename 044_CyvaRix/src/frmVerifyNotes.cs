/*
 * A Windows Forms dialog for editing a single notes text box that can be tied to the "Notes"
 * variable of an optional ReportMap. The constructor stores the map. Callers copy the variable
 * into the text box with LoadFromReportMap and write it back with SaveToReportMap; both do nothing
 * when there is no map or no such variable. A dialog built without a map gets an OK button at load
 * time, which closes it with DialogResult.OK. HasChanges is a plain flag that the form itself
 * never sets.
 */
namespace CyvaRix
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using combit.ListLabel20;
    using ZendeLia;
    using ZendeLia.SharedResources.Properties;

    /// <summary>
    /// Dialog for editing report notes.
    /// </summary>
    public class frmVerifyNotes : Form, IReportVerifyDialog
    {
        #region Private Members

        /// <summary>
        /// Null puts the dialog in standalone mode: Load then adds the OK button, and the load and
        /// save methods do nothing.
        /// </summary>
        private ReportMap _map = null;
        private bool _hasChanges = false;
        private System.ComponentModel.IContainer components = null;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private Label lblNotes;
        private ZendeLiaTextBoxMultiLineLimit txtNotes;

        #endregion

        #region IReportVerifyDialog Implementation

        /// <summary>
        /// Notes
        /// </summary>
        public string Notes
        {
            get
            {
                return this.txtNotes.Text;
            }
            set
            {
                this.txtNotes.Text = value;
            }
        }

        /// <summary>
        /// Has Changes
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return _hasChanges;
            }
            set
            {
                _hasChanges = value;
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Constructer
        /// </summary>
        public frmVerifyNotes()
            : this(null)
        {

        }

        /// <summary>
        /// Constructer
        /// </summary>
        /// <param name="Map"></param>
        public frmVerifyNotes(ReportMap Map)
        {
            InitializeComponent();

            // Starts as None so a caller sees OK only after btnOK_Click has run.
            this.DialogResult = DialogResult.None;

            _map = Map;
        }

        #endregion

        #region Events

        /// <summary>
        /// Form Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVerifyNotes_Load(object sender, EventArgs e)
        {
            // Only a map-less dialog gets an OK button, so with a map the dialog offers no button
            // of its own to confirm.
            if (_map == null)
            {
                this.statusBar_Main.Items.Add(
                    new ToolStripButton()
                    {
                        Name = "btnOK",
                        Image = Resources.OK_16x,
                        ImageAlign = System.Drawing.ContentAlignment.MiddleCenter,
                        Alignment = ToolStripItemAlignment.Right
                    }
                );

                // The lookup by name only works while this string matches the Name given to the
                // button just above.
                this.statusBar_Main.Items["btnOK"].Click += new EventHandler(btnOK_Click);

                // The designer sets Table layout; switching to HorizontalStackWithOverflow lets
                // the button's Right alignment push it to the far end of the strip.
                this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }


        /// <summary>
        /// OK button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that ShowDialog returns OK rather than Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// LoadFromReportMap
        /// </summary>
        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                // If the map has no "Notes" variable, the text box keeps whatever text it already
                // holds, for example text assigned through the Notes property.
                LLDataItem item = _map.GetVariable("Notes");

                if (item != null)
                {
                    this.txtNotes.Text = item.Value;
                }
            }
        }

        /// <summary>
        /// SaveToReportMap
        /// </summary>
        public void SaveToReportMap()
        {
            if (_map != null)
            {
                // Without a "Notes" variable in the map, the edited text is not stored anywhere
                // and the call returns quietly.
                LLDataItem item = _map.GetVariable("Notes");

                if (item != null)
                {
                    item.Value = this.txtNotes.Text;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base class disposes the child controls.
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
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtNotes = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit report notes";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(296, 30);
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
            this.movablePanel1.Size = new System.Drawing.Size(296, 87);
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
            this.movableTableLayout1.Controls.Add(this.lblNotes, 1, 1);
            this.movableTableLayout1.Controls.Add(this.txtNotes, 2, 2);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 5;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(296, 87);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblNotes, 2);
            this.lblNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotes.Location = new System.Drawing.Point(13, 10);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(270, 13);
            this.lblNotes.TabIndex = 0;
            this.lblNotes.Text = "Notes:";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNotes
            // 
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Location = new System.Drawing.Point(33, 26);
            this.txtNotes.MaxLines = 3;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(250, 48);
            this.txtNotes.TabIndex = 1;
            // 
            // frmVerifyNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 117);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.Name = "frmVerifyNotes";
            this.Text = "Verify Notes";
            this.Load += new System.EventHandler(this.frmVerifyNotes_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
