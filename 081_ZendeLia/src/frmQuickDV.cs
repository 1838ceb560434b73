using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// New DataView dialog: the user picks the DataView type and the facility's locations/parameters
    /// that become its columns. On OK they are exposed through DVType and SelectedFLPs (each filled
    /// from the database by FLP.Init).
    /// </summary>
    public class frmQuickDV : ZendeLiaForm
    {
        private ZendeLiaToolStrip toolStrip_Main;
        private ComboBox cmbDVType;
        private ZendeLiaGrid gridFLP;
        private ErrorProvider errorProvider;
        private ToolStripButton btnOK;
        private readonly string _facName;
        private readonly List<FLP> _flps = new List<FLP>();

        public frmQuickDV(string FacName)
        {
            _facName = FacName;
            this.toolStrip_Main = new ZendeLiaToolStrip { ZendeLia_IsStatus = true, Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            this.cmbDVType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
            this.gridFLP = new ZendeLiaGrid { Dock = DockStyle.Fill };
            this.errorProvider = new ErrorProvider();
            this.Controls.Add(this.gridFLP);
            this.Controls.Add(this.cmbDVType);
            this.Controls.Add(this.toolStrip_Main);
            this.ClientSize = new Size(600, 450);
            this.Name = "frmQuickDV";
            this.Text = "New DataView";
            this.DialogResult = DialogResult.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += frmQuickDV_Load;
            this.FormClosing += (s, e) => { if (this.DialogResult != DialogResult.OK) this.DialogResult = DialogResult.Cancel; };
            this.cmbDVType.SelectionChangeCommitted += cmbDVType_SelectionChangeCommitted;
            this.gridFLP.SelectionChanged += (s, e) => { if (btnOK != null) ValidateData(); };
        }

        /// <summary>Follows the order of DataViewType, so the item index is the enum value.</summary>
        public DataViewType DVType => (DataViewType)cmbDVType.SelectedIndex;

        /// <summary>Filled only when OK is accepted.</summary>
        public List<FLP> SelectedFLPs => _flps;

        private void frmQuickDV_Load(object sender, EventArgs e)
        {
            this.btnOK = new ToolStripButton { Name = "btnOK", Text = "OK", Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox"), Alignment = ToolStripItemAlignment.Right };
            this.btnOK.Click += btnOK_Click;
            this.toolStrip_Main.Items.Add(this.btnOK);
            this.toolStrip_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            dataLP lp = new dataLP(_facName, dataLocation.LocType.All) { FilterEmptyLocs = true, LPFilter = dataLP.LPEntryTypeFilter.All };
            this.gridFLP.ZendeLia_AllowAddRows = false;
            this.gridFLP.ZendeLia_AllowEditRows = false;
            this.gridFLP.ZendeLia_AllowRemoveRows = false;
            lp.grid = this.gridFLP;
            lp.InitGrid(true);

            foreach (DataViewType item in Enum.GetValues(typeof(DataViewType)))
                cmbDVType.Items.Add(item.GetDescription());
            cmbDVType.SelectedIndex = (int)DataViewType.Daily;
            cmbDVType_SelectionChangeCommitted(cmbDVType, EventArgs.Empty);
        }

        private void cmbDVType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // An hourly DataView lists only hourly parameters.
            ((dataLP)gridFLP.DataClass).LPFilter = DVType == DataViewType.Hourly ? dataLP.LPEntryTypeFilter.HourlyOnly : dataLP.LPEntryTypeFilter.All;
            gridFLP.RefreshBegin(null, false);
            ValidateData();
        }

        private void ValidateData()
        {
            btnOK.Enabled = false;
            errorProvider.SetError(cmbDVType, null);
            if (cmbDVType.SelectedIndex < 0)
                errorProvider.SetError(cmbDVType, "Please select a DataView type");
            else if (gridFLP.ZendeLia_SelectedRows.Count == 0)
                errorProvider.SetError(cmbDVType, "Please select at least one FLP");
            else
                btnOK.Enabled = true;
            toolStrip_Main.ZendeLia_StatusText = string.Format("Select the DataView type and FLPs to show.\n{0} selected.", gridFLP.ZendeLia_SelectedRows.Count);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (DataRowView row in gridFLP.ZendeLia_SelectedRows)
            {
                FLP flp = new FLP(row["FacName"].ToString(), row["LocName"].ToString(), row["ParName"].ToString());
                flp.Init();
                _flps.Add(flp);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
