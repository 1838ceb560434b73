/*
 * Shows a two-column grid of day numbers and comments and lets the user edit or clear the
 * comments. When the form is constructed with a ReportMap, Load fills the grid from the map's
 * field rows, and SaveToReportMap later writes the edited comments back by row index. When it is
 * constructed without a map, Load instead adds a Save button that stores the grid data and closes
 * the form with DialogResult.OK. In both cases Load ends with grid.Init, after any columns and
 * rows have been added.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmVerifyComments : Form, IReportVerifyDialog
    {
        #region Constructor
        public frmVerifyComments() : this(null) { }

		public string reportName = "Verify Comments - WV MOR 2";
        public frmVerifyComments(ReportMap Map)
        {
            InitializeComponent();
            // The result starts as None, so a caller sees OK only after the Save button has closed
            // the form.
            DialogResult = DialogResult.None;
            _map = Map;
        }
        #endregion

        private ReportMap _map;
        private bool _hasChanges;

        #region Properties
        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }
        #endregion

        #region Public Methods
        private void frmVerifyComments_Load(object sender, EventArgs e)
        {
            // The clear button is added in both modes; the Save button below is added only when
            // there is no map.
            ToolStripButton btn = new ToolStripButton();
            btn.Name = "btnClearComments";
            btn.Image = ZendeLia.SharedResources.Properties.Resources.ClearPage_16x;
            btn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btn.Alignment = ToolStripItemAlignment.Right;
            btn.Click += new EventHandler(btnClearComments_Click);
            btn.ToolTipText = "Clear All Comments";
            statusBar_Main.Items.Add(btn);

            if (_map == null)
            {
                ToolStripButton btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                btnOK.Image = ZendeLia.SharedResources.Properties.Resources.Save_16x;
                btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnOK.Alignment = ToolStripItemAlignment.Right;
                btnOK.ToolTipText = "Save Comments";
                btnOK.Click += new EventHandler(this.btnOK_Click);
                statusBar_Main.Items.Add(btnOK);

                this.statusBar_Main.ZendeLia_StatusText = string.Format("Verify Comments - {0}", this.reportName);
            }
            else
            {
                this.statusBar_Main.ZendeLia_StatusText = this.reportName;
                LoadFromReportMap();
            }

            // The layout changes from the designer's Table style to Flow after the buttons have
            // been added.
            this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.Flow;

            grid.Init();
        }

        /// <summary>
        /// OK is set before saving and closing, so a caller reading DialogResult after Close sees
        /// OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            grid.SaveGridData();
            this.Close();
        }

        /// <summary>
        /// Adds the Day and Comments columns, then one row per map field row, using that row's
        /// "Comments" item value as the text. Row index 0 becomes day "1", index 1 becomes day "2",
        /// and so on. Without a map, nothing happens.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                grid.AllowNewRows = false;
                grid.HasGroupHeaders = false;

                grid.AddColumn(new GridColumn(0, true, "Day", ReportFlexGrid.ColumnType.String, null, 30));
                grid.AddColumn(new GridColumn(1, false, "Comments", ReportFlexGrid.ColumnType.String, null, 200));

                for (int i = 0; i < _map.GetFieldCount(); i++)
                {
                    LLDataItemCollection col = _map.GetFieldRow(i);

                    grid.AddDataRow(new object[] { (i + 1).ToString(), col.GetItemByName("Comments").Value });
                }
            }
        }

        /// <summary>
        /// Calls grid.SaveGridData first, then copies column 1 of each grid row into the "Comments"
        /// field of the map row with the same index. A value that is not a string is passed as
        /// null. An exception on one row is swallowed, so the remaining rows are still written.
        /// </summary>
        public void SaveToReportMap()
        {
            if (_map != null)
            {
                grid.SaveGridData();

                for (int i = 0; i < grid.GridData.Count; i++)
                {
                    try
                    {
                        _map.SetFieldValue(i, "Comments", grid.GridData[i][1] as string);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// After a Yes answer, only column 1 of the grid's data is blanked, and grid.Init runs
        /// again. The map is not touched here.
        /// </summary>
        private void btnClearComments_Click(object sender, EventArgs e)
        {
            if (ZendeLiaMessageBox.Show("Are you sure you want to clear all comments?",
                                      "Confirm Clear Comments", 
                                      MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                for (int idx = 0; idx < grid.GridData.Count; idx++)
                {
                    grid.GridData[idx][1] = "";
                }

                grid.Init();
            }
        }

        #endregion
    }
}
