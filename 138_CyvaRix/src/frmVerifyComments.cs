using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    // Verify page for the day comments of this report (written from the report's use, in the style of
    // 029's page): edits the "Comments" field of each day row and stores it in Comments/R{day}.Comment.
    public class frmVerifyComments : Form, IReportVerifyDialog
    {
        private ReportMap _map = null;

        private int _reportID = int.MinValue;

        private ZendeLiaToolStrip statusBar_Main;

        public ReportFlexGrid grid;

        public bool HasChanges { get; set; }

        public frmVerifyComments(ReportMap Map, int ReportID)
        {
            this.InitializeComponent();
            this.DialogResult = DialogResult.None;
            this._map = Map;
            this._reportID = ReportID;
        }

        #region IReportVerifyDialog Members

        public void LoadFromReportMap()
        {
            if (this._map != null)
            {
                this.grid.AllowNewRows = false;
                this.grid.HasGroupHeaders = false;
                this.grid.AddColumn(new GridColumn(0, true, "Day", ReportFlexGrid.ColumnType.String, null, 30));
                this.grid.AddColumn(new GridColumn(1, false, "Comments", ReportFlexGrid.ColumnType.String, null, 200));

                for (int r = 0; r < this._map.GetFieldCount(); r++)
                {
                    this.grid.AddDataRow(new object[] { (r + 1).ToString(), this._map.GetFieldRow(r).GetItemByName("Comments").Value });
                }
            }
            this.grid.Init();
        }

        public void SaveToReportMap()
        {
            if (this._map == null)
                return;

            this.grid.SaveGridData();
            for (int r = 0; r < this.grid.GridData.Count; r++)
            {
                this._map.SetFieldValue(r, "Comments", this.grid.GridData[r][1] as string);
            }

            if (this._reportID == int.MinValue)
                return;

            using (Sql sql = new Sql())
            {
                if (sql.ConnectionOpen && sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id",
                    new SqlParams("@id", this._reportID, System.Data.SqlDbType.Int)) is string source)
                {
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(source);
                    for (int r = 0; r < this.grid.GridData.Count; r++)
                    {
                        XmlNode n = xml.SelectSingleNode(string.Format("CyvaRix/Data/Comments/R{0}.Comment", r + 1));
                        if (n != null)
                        {
                            n.InnerText = this.grid.GridData[r][1] as string;
                        }
                    }

                    sql.Execute("UPDATE Reports SET ReportSource = @source WHERE ReportID = @id",
                        new SqlParams(new ZendeLiaSqlParam("@source", xml.OuterXml, System.Data.SqlDbType.VarBinary, true), new ZendeLiaSqlParam("@id", this._reportID, System.Data.SqlDbType.Int, false)));
                }
            }
        }

        #endregion

        private void InitializeComponent()
        {
            this.grid = new ZendeLia.ReportFlexGrid();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Name = "grid";
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify Comments";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.Name = "statusBar_Main";
            this.ClientSize = new System.Drawing.Size(334, 636);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.statusBar_Main);
            this.Name = "frmVerifyComments";
            this.Text = "Verify Comments";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
