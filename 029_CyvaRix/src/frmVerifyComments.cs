/*
 * Shows one comment per day of a report in a two-column grid and saves the edits in two places.
 * LoadFromReportMap fills the grid from the map's Remarks field, one row per field row.
 * SaveToReportMap writes the grid back to the map by row index, then calls SaveReportSource.
 * SaveReportSource rereads the report's XML from the Reports table, stores each comment under the
 * Comments node for the report month, and writes the XML back. The Load handler reads the report
 * date that picks that month and adds the clear-all button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public class frmVerifyComments : Form, IReportVerifyDialog
    {
        private ReportMap _map = null;

        private bool _hasChanges = false;

        private XmlDocument _reportSource;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ZendeLiaToolStrip statusBar_Main;

        public ReportFlexGrid grid;

        public bool HasChanges
        {
            get
            {
                return this._hasChanges;
            }
            set
            {
                this._hasChanges = value;
            }
        }

        public string reportName = "Verify Comments - GA Ground Water";

        /// <summary>
        /// int.MinValue means there is no report to save; SaveReportSource then returns without
        /// touching the database.
        /// </summary>
        private int _reportID = int.MinValue;

        /// <summary>
        /// Stays at the current time when there is no map. The Load handler replaces it with the
        /// map's ReportDate.
        /// </summary>
        private DateTime _reportDate = DateTime.Now;

        public frmVerifyComments()
            : this(null, int.MinValue)
        {
        }

        public frmVerifyComments(ReportMap Map, int ReportID)
        {
            this.InitializeComponent();
            // Starts as None, so a caller sees OK only if btnOK_Click ran.
            this.DialogResult = DialogResult.None;
            this._map = Map;
            this._reportID = ReportID;
        }

        private void frmVerifyComments_Load(object sender, EventArgs e)
        {
            ToolStripButton tsbClear = new ToolStripButton();
            tsbClear.Name = "btnClearComments";
            tsbClear.Image = ZendeLia.SharedResources.Properties.Resources.ClearPage_16x;
            tsbClear.ImageAlign = ContentAlignment.MiddleCenter;
            tsbClear.Alignment = ToolStripItemAlignment.Right;
            tsbClear.Click += new EventHandler(btnClearComments_Click);
            tsbClear.ToolTipText = "Clear All Comments";
            this.statusBar_Main.Items.Add(tsbClear);
            this.statusBar_Main.ZendeLia_StatusText = reportName;

            // Read only when there is a map, which must have a ReportDate variable. The month of
            // that date picks the Comments node used when saving.
            if (this._map != null)
            {
                LLDataItem dI = this._map.GetVariable("ReportDate");
                this._reportDate = dI.Value.ToDateTime();
            }

            this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.Flow;

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before saving. SaveGridData writes pending cell edits into
            // GridData, and Close then ends the dialog.
            this.DialogResult = DialogResult.OK;
            this.grid.SaveGridData();
            this.Close();
        }

        #region IReportVerifyDialog Members

        public void LoadFromReportMap()
        {
            if (this._map != null)
            {
                this.grid.AllowNewRows = false;
                this.grid.HasGroupHeaders = false;
                // Column 0 holds the day label and column 1 the comment text. The save code reads
                // only index 1 of each GridData row.
                this.grid.AddColumn(new GridColumn(0, true, "Day", ReportFlexGrid.ColumnType.String, null, 30));
                this.grid.AddColumn(new GridColumn(1, false, "Comments", ReportFlexGrid.ColumnType.String, null, 200));

                for (int r = 0; r < this._map.GetFieldCount(); r++)
                {
                    LLDataItemCollection fieldRow = this._map.GetFieldRow(r);
                    // Row r gets day label r + 1; for example, field row 0 becomes day "1".
                    // Without a map no rows are added, but Init still runs.
                    this.grid.AddDataRow(new object[]{(r + 1).ToString(), 
                    fieldRow.GetItemByName("Remarks").Value});
                }
            }
            this.grid.Init();
        }

        public void SaveToReportMap()
        {
            if (this._map != null)
            {
                this.grid.SaveGridData();
                // Grid row r goes back to map field row r, the same index LoadFromReportMap read
                // from. An exception for one row is discarded, and the loop goes on to the next
                // row.
                for (int r = 0; r < this.grid.GridData.Count; r++)
                {
                    try
                    {
                        this._map.SetFieldValue(r, "Remarks", this.grid.GridData[r][1] as string);
                    }
                    catch
                    {
                    }
                }
            }

            // Runs with or without a map, because the database copy is keyed only by _reportID.
            this.SaveReportSource();
        }

        private void SaveReportSource()
        {
            if (this._reportID != int.MinValue)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // Cleared first, so a failed read or a failed parse leaves it null and the
                        // update below is skipped.
                        this._reportSource = null;

                        string sqlQuery = "SELECT ReportSource FROM Reports WHERE ReportID = @id";
                        object result = sql.DeserializeObject(sqlQuery,
                            new SqlParams("@id", this._reportID, System.Data.SqlDbType.Int));

                        if (result is string)
                        {
                            try
                            {
                                XmlDocument xml = new XmlDocument();
                                xml.LoadXml(result as string);
                                if (xml != null)
                                {
                                    this._reportSource = xml;
                                }
                            }
                            catch
                            {
                            }
                        }

                        if (this._reportSource != null)
                        {
                            for (int r = 0; r < this.grid.GridData.Count; r++)
                            {
                                // Xml
                                XmlNode n = this._reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Comments/{0}/R{1}.Comment", (Months)this._reportDate.Month, r + 1));
                                if (n != null)
                                {
                                    n.InnerText = this.grid.GridData[r][1] as string;
                                }
                            }

                            sqlQuery = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The whole document, with every comment change, is written back in
                            // one UPDATE for this ReportID.
                            SqlParams p = new SqlParams(new ZendeLiaSqlParam("@source", this._reportSource.OuterXml, System.Data.SqlDbType.VarBinary, true), new ZendeLiaSqlParam("@id", this._reportID, System.Data.SqlDbType.Int, false));
                            sql.Execute(sqlQuery, p);
                        }
                    }
                }

            }
        }

        private void btnClearComments_Click(object sender, EventArgs e)
        {
            if (ZendeLiaMessageBox.Show("Are you sure you want to clear all comments?", "Confirm Clear Comments", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int r = 0; r < this.grid.GridData.Count; r++)
                {
                    // Only column 1 is emptied. The day labels stay, and Init redraws the grid
                    // from GridData.
                    this.grid.GridData[r][1] = "";
                }
                this.grid.Init();
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.grid = new ZendeLia.ReportFlexGrid();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 30);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(334, 606);
            this.grid.TabIndex = 3;
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify Comments - GA Ground Water";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(334, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 2;
            // 
            // frmVerifyComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 636);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyComments";
            this.Text = "Verify Comments";
            this.Load += new System.EventHandler(this.frmVerifyComments_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
