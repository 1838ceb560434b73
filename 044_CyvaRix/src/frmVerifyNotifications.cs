/*
 * Shows and edits one notification text per row of a ReportMap in a two-column grid numbered by
 * day. With a map, the Load handler fills the grid from each row's "C13.Result" item, and
 * SaveToReportMap writes the grid's second column back to the same items by row index. Without a
 * map, the form adds a save button that commits the grid's data and closes the form with OK. In
 * both modes a clear button blanks every notification in the grid after the user confirms; this
 * form writes to the map only in SaveToReportMap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public class frmVerifyNotifications : Form, IReportVerifyDialog
    {
        #region Variables    //---Variable declarations

        /// <summary>
        /// Null when the form is built with the parameterless constructor, which makes the Load
        /// handler take the stand-alone branch.
        /// </summary>
        ReportMap _map;
        /// <summary>
        /// Changed only through the HasChanges setter in this class.
        /// </summary>
        bool _hasChanges;

        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private ReportFlexGrid grid;

        #endregion

        #region Properties  //---Class Properties
        /// <summary>  
        /// indicates that there are changes to save  
        /// </summary>
        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }
        #endregion

        #region Methods     //---Form methods

        /// <summary>
        /// This constructor is used to create a stand alone verification tool.
        /// </summary>
        public frmVerifyNotifications() : this(null)
        {
        }

        /// <summary>
        /// Shown in the status bar, and in stand-alone mode prefixed with "Verify Notifications -
        /// ".
        /// </summary>
        public string reportName = "Verify Notifications - Bellanex SWTR Disinfection";

        public frmVerifyNotifications(ZendeLia.ReportMap Map)
        {
            InitializeComponent();
            // Stays None unless the save button sets OK, so a caller can tell a save from any
            // other close.
            this.DialogResult = System.Windows.Forms.DialogResult.None;

            _map = Map;
        }

        private void frmVerifyNotifications_Load(object sender, EventArgs e)
        {
            // Built at load time and added in both modes, ahead of the save button when that
            // exists.
            System.Windows.Forms.ToolStripButton btnClear = new ToolStripButton();

            btnClear.Name = "btnClearNotifications";
            btnClear.Image = ZendeLia.SharedResources.Properties.Resources.ClearPage_16x;
            btnClear.ImageAlign = ContentAlignment.MiddleCenter;
            btnClear.Alignment = ToolStripItemAlignment.Right;
            btnClear.Text = "Clear Notifications";
            btnClear.ToolTipText = "Reset all notifications to blank";
            btnClear.Click += new EventHandler(btnClearNotification_Click);

            statusBar_Main.Items.Add(btnClear);

            // A null map selects stand-alone mode: a save button instead of loading from a map.
            if (_map == null)
            {
                System.Windows.Forms.ToolStripButton btnOK = new ToolStripButton();

                btnOK.Name = "btnOK";
                btnOK.Image = ZendeLia.SharedResources.Properties.Resources.Save_16x;
                btnOK.ImageAlign = ContentAlignment.MiddleCenter;
                btnOK.Alignment = ToolStripItemAlignment.Right;
                btnOK.ToolTipText = "Save Notifications";
                btnOK.Click += new EventHandler(btnOK_Click);

                statusBar_Main.Items.Add(btnOK);

                statusBar_Main.ZendeLia_StatusText = "Verify Notifications - " + reportName;
            }
            else
            {
                statusBar_Main.ZendeLia_StatusText = reportName;
                // Adds the columns and rows before grid.Init is called below.
                this.LoadFromReportMap();
            }

            // Replaces the Table layout set in InitializeComponent now that the buttons are in
            // place.
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            grid.Init();
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Commits the grid's edits before the form closes.
            grid.SaveGridData();
            this.Close();
        }

        #endregion


        #region IReportVerifyDialog Members     //---IReportVerifyDialog Members

        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                // Stops the user from adding rows, which would have no map row for
                // SaveToReportMap's index to address.
                grid.AllowNewRows  = false;
                grid.HasGroupHeaders = false;

                // Column 0 holds the day number and column 1 the notification text; index 1 is the
                // cell that SaveToReportMap and the clear handler use.
                grid.AddColumn(new GridColumn(0, true,  "Day", ReportFlexGrid.ColumnType.String, null,35));
                grid.AddColumn(new GridColumn(1, false, "Name and Time", ReportFlexGrid.ColumnType.String,null, 250));

                int count = _map.GetFieldCount();
                for (int c = 0; c < count; c++)
                {
                    LLDataItemCollection row = _map.GetFieldRow(c);
                    // Day is the 1-based row number: for a map with three rows the grid shows 1, 2
                    // and 3 beside each row's C13.Result value.
                    grid.AddDataRow(new object[] { (c + 1).ToString(), row.GetItemByName("C13.Result").Value });
                }
            }
        }

        /// <summary>
        /// This method loads the data in the form into the report map
        /// </summary>
        public void SaveToReportMap()
        {
            if (_map != null)
            {
                // Commits pending edits into GridData before it is read.
                grid.SaveGridData();
                for (int i = 0; i < grid.GridData.Count; i++)
                {
                    // A failure on one row is swallowed, so the remaining rows are still written.
                    try
                    {
                        // A cell that is not a string becomes null through the as cast.
                        _map.SetFieldValue(i, "C13.Result", grid.GridData[i][1] as string);
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
        }

        private void btnClearNotification_Click(object sender, EventArgs e)
        {
            // Nothing is changed unless the user answers Yes.
            if (ZendeLiaMessageBox.Show("Are you sure you want to clear all notifications?", "Confirm Clear Notifications", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int i = 0; i < grid.GridData.Count; i++)
                {
                    // Only the grid's copy is blanked; the map keeps its values until
                    // SaveToReportMap runs.
                    grid.GridData[i][1] = "";
                }
                // Re-initialised so that the blanked cells are shown.
                grid.Init();
            }
        }
        #endregion

        #region Designer Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the user interface for the current form
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.movablePanel1 = new MovablePanel();
            this.grid = new ReportFlexGrid();
            this.movablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Enter daily notifications";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(609, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add(this.grid);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(609, 271);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(609, 271);
            this.grid.TabIndex = 0;
            // 
            // frmVerifyNotifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 301);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.Name = "frmVerifyNotifications";
            this.Text = "Verify Notifications";
            this.Load += new EventHandler(frmVerifyNotifications_Load);
            this.movablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
