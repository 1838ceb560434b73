/*
 * Provides a dialog for editing an overview page's hotspot color and line width. The caller sets
 * the properties before showing it, and the Load handler copies those values into the status
 * strip, the color combo and the track bar. User edits write straight back into the backing
 * fields. Save sets the OK result and closes the dialog, and the caller then reads the properties
 * back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;

namespace ZendeLia
{
    public class frmOverviewPageOptions : ZendeLiaForm
    {
        private System.ComponentModel.IContainer components = null;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblHotSpotColor;
        private System.Windows.Forms.Label lblHotSpotLineWidth;
        private System.Windows.Forms.ComboBox cmbHotSpotColor;
        private System.Windows.Forms.TrackBar trackBar;
        private System.Windows.Forms.ColorDialog colorDialog1;

        private String _pageName = String.Empty;
        private Color _hotSpotColor = Color.Empty;
        /// <summary>
        /// Kept within the track bar's range of 1 to 5, because Load assigns this value directly to
        /// the track bar.
        /// </summary>
        private int  _hotSpotLineWidth = 1;
        private Boolean _hotSpotsVisible = true;

        public String OverviewPageName
        {
            get
            {
                return _pageName;
            }
            set
            {
                _pageName = value;
            }
        }

        public Color HotSpotColor
        {
            get
            {
                return _hotSpotColor;
            }
            set
            {
                _hotSpotColor = value;
            }
        }

        public int HotSpotLineWidth
        {
            get
            {
                return _hotSpotLineWidth;
            }
            set
            {
                _hotSpotLineWidth = value;
            }
        }

        public bool HotSpotsVisible
        {
            get
            {
                return _hotSpotsVisible;
            }
            set
            {
                _hotSpotsVisible = value;
            }
        }

        #region Constructors

        public frmOverviewPageOptions()
        {
            InitializeComponent();

            // Only the Save button sets OK, so any other way of closing leaves a result the caller
            // can treat as "no change".
            DialogResult = DialogResult.None;
        }
        #endregion


        private void frmOverviewPageOptions_Load(object sender, EventArgs e)
        {
            this.Text = "Overview Page Options";

            help.SetHelpKeyword(this, "OverviewPageOptions.htm");

            statusBar_Main.ZendeLia_StatusText = _pageName;

            // The designer gives the strip Table layout, but a right-aligned item is only honored
            // in HorizontalStackWithOverflow, so the layout is switched before the Save button is
            // added.
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            System.Windows.Forms.ToolStripButton SaveButton = new System.Windows.Forms.ToolStripButton();

            SaveButton.Name = "btnSave";
            SaveButton.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            SaveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            SaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            SaveButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            SaveButton.Click += btnSave_Click;
            statusBar_Main.Items.Add(SaveButton);

            //Set the combos to current settings
            cmbHotSpotColor.BackColor = _hotSpotColor;

            // TrackBar throws ArgumentOutOfRangeException outside Minimum..Maximum, so a width of
            // 7 passed in would fail here. Setting the value also raises ValueChanged, which
            // writes the same value back.
            trackBar.Value = _hotSpotLineWidth;

            CenterToParent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The color dialog opens seeded with the current color. On Cancel, both the field and the
        /// combo's swatch stay unchanged.
        /// </summary>
        private void cmbHotSpotColor_MouseUp(object sender, MouseEventArgs e)
        {
            colorDialog1.Color = _hotSpotColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                _hotSpotColor = colorDialog1.Color;
                cmbHotSpotColor.BackColor = _hotSpotColor;
            }
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            _hotSpotLineWidth = trackBar.Value;
        }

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
        /// Builds a 5-by-5 table whose outer 10-pixel rows and columns act as padding. The labels
        /// sit in column 1 and the editors in column 2, on rows 1 and 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.movablePanel1 = new MovablePanel();
            this.movableTableLayout1 = new MovableTableLayout();
            this.lblHotSpotColor = new System.Windows.Forms.Label();
            this.lblHotSpotLineWidth = new System.Windows.Forms.Label();
            this.cmbHotSpotColor = new System.Windows.Forms.ComboBox();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(320, 70);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 5;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblHotSpotColor, 1, 1);
            this.movableTableLayout1.Controls.Add(this.lblHotSpotLineWidth, 1, 2);
            this.movableTableLayout1.Controls.Add(this.cmbHotSpotColor, 2, 1);
            this.movableTableLayout1.Controls.Add(this.trackBar, 2, 2);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 5;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(320, 70);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblHotSpotColor
            // 
            this.lblHotSpotColor.AutoSize = true;
            this.lblHotSpotColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHotSpotColor.Location = new System.Drawing.Point(13, 10);
            this.lblHotSpotColor.Name = "lblHotSpotColor";
            this.lblHotSpotColor.Size = new System.Drawing.Size(144, 25);
            this.lblHotSpotColor.TabIndex = 0;
            this.lblHotSpotColor.Text = "HotSpot Color:";
            this.lblHotSpotColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHotSpotLineWidth
            // 
            this.lblHotSpotLineWidth.AutoSize = true;
            this.lblHotSpotLineWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHotSpotLineWidth.Location = new System.Drawing.Point(13, 35);
            this.lblHotSpotLineWidth.Name = "lblHotSpotLineWidth";
            this.lblHotSpotLineWidth.Size = new System.Drawing.Size(144, 25);
            this.lblHotSpotLineWidth.TabIndex = 1;
            this.lblHotSpotLineWidth.Text = "HotSpot Line Width:";
            this.lblHotSpotLineWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbHotSpotColor
            // 
            this.cmbHotSpotColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbHotSpotColor.FormattingEnabled = true;
            this.cmbHotSpotColor.Location = new System.Drawing.Point(163, 13);
            this.cmbHotSpotColor.Name = "cmbHotSpotColor";
            this.cmbHotSpotColor.Size = new System.Drawing.Size(144, 21);
            this.cmbHotSpotColor.TabIndex = 2;
            this.cmbHotSpotColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmbHotSpotColor_MouseUp);
            // 
            // trackBar
            // 
            this.trackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar.LargeChange = 1;
            this.trackBar.Location = new System.Drawing.Point(163, 38);
            this.trackBar.Maximum = 5;
            this.trackBar.Minimum = 1;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(144, 19);
            this.trackBar.TabIndex = 3;
            this.trackBar.Value = 1;
            this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Ready.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(320, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            this.statusBar_Main.Text = "zendeLiaToolStrip1";
            // 
            // frmOverviewPageOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 100);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmOverviewPageOptions";
            this.Text = "frmOverviewPageOptions";
            this.Load += new System.EventHandler(this.frmOverviewPageOptions_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
