/*
 * Shows the biosolid locations of a facility in the top grid and lets the user edit the selected
 * one's general fields and its available-nitrogen settings, and view its applications. One form
 * instance exists at a time: Instance creates it on demand, and OnClosed clears the reference.
 * Load sets up the data classes and bindings, and Shown and FormClosed restore and save the
 * layout. Each grid selection change resets the detail panel and enables it by the row's Security
 * value. It then refreshes only the page that is showing; the tree view refreshes the others when
 * it switches to them. The nitrogen page reads one row from a per-facility table and writes it
 * back after each accepted edit. _IsNitrogenLoading stops the writes that filling the page would
 * otherwise trigger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmBioSolids : ZendeLiaForm
    {
        /// <summary>
        /// Stays true while LoadAvailableNitrogen fills the nitrogen boxes. Each assignment raises
        /// NitrogenPercent_TextChanged, and without this flag every box would be written back to
        /// the database while the others still hold cleared or stale text.
        /// </summary>
        private bool _IsNitrogenLoading = false;
        /// <summary>
        /// Facility passed to the data classes in Load and to the parameter lookup. FormClosing
        /// overwrites it with the grid data class's facility when that class allows facility
        /// changes, so FacName read after closing gives the facility last shown.
        /// </summary>
        private string _facName;
        public string FacName
        {
            get { return _facName; }
            set { _facName = value; }
        }

        #region Events

        public event EventHandler ZendeLiaForm_AddToStatusBar;
        public event EventHandler ZendeLiaForm_RemoveFromStatusBar;
        #endregion

        /// <summary>
        /// Lazily created single instance. It is reset in OnClosed, so the next Instance access
        /// builds a new form instead of returning the closed one.
        /// </summary>
        private static frmBioSolids _instance;
        public static frmBioSolids Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmBioSolids();
                }
                return _instance;
            }
        }

        protected override void OnClosed(System.EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }

        #region Routines
        /// <summary>
        /// First line of the status text; SetInfoText appends the grid's count item below it.
        /// </summary>
        private string _tsText1 = "Add new or edit existing BioSolids";
        /// <summary>
        /// LocName of the single selected row, or empty when zero or several rows are selected.
        /// Nitrogen load, nitrogen commit and the parameter lookup all key on it, and the two
        /// nitrogen routines do nothing while it is empty.
        /// </summary>
        private string _locName = "";

        /// <summary>
        /// Private so that only Instance can create the form. Tab headers are hidden, which leaves
        /// the tree view as the way to switch pages.
        /// </summary>
        private frmBioSolids()
        {
            InitializeComponent();
            tabControl.HideTabs = true;
        }

        private void frmBioSolids_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLia.SharedResources.Properties.Resources.Biosolids_16x);

            help.SetHelpKeyword(this, "dataLocation_BioSolid.htm");
            help.SetHelpKeyword(tabPageGeneral, "dataLocation_BioSolid.htm");
            help.SetHelpKeyword(tabPageNitrogen, "dataLocation_BioSolid_Nitrogen.htm");
            help.SetHelpKeyword(tabPageApplications, "dataLocation_BioSolid_Applications.htm");

            // The location data class is attached to the main grid, and the grid's ZendeLia_ID is
            // set to the class's BaseName before InitGrid runs. The applications grid gets its own
            // data class for the same facility.
            dataLocation data = new dataLocation(_facName, dataLocation.LocType.BioSolid);
            data.grid = this.grid;
            this.grid.ZendeLia_ID = data.BaseName;
            data.InitGrid(true);
            new dataBioApp(_facName) { grid = gridApplications }.InitGrid(false);

            // BioType is bound to SelectedIndex in SetDataBindings, so the list position of each
            // name acts as the stored value. Enum.GetValues returns the values sorted by their
            // underlying number, so item i is the member whose value sorts i-th.
            cmbBioSolidType.Items.Clear();
            foreach (Enum enu in Enum.GetValues(typeof(dataLocation.LocBioType)))
            {
                cmbBioSolidType.Items.Add(enu.ToString());
            }

            SetDataBindings();
        }

        private void frmBioSolids_Shown(object sender, System.EventArgs e)
        {
            // Each restore step can fail independently; a failure is only logged, and the form
            // still opens with its designer layout.
            try
            {
                this.LoadLayout(this.Name);
                SplitContainerEx.LoadPosition(splitContainer1);
                SplitContainerEx.LoadPosition(splitContainer2);
                // The top panel of splitContainer3 is fixed at 60 pixels. If the facility/biosolid
                // table needs more, the splitter moves to its preferred height plus 5; for
                // example, a preferred height of 66 gives a splitter distance of 71.
                if (this.tlpFLP.PreferredSize.Height > splitContainer3.Panel1.Height)
                    splitContainer3.SplitterDistance = this.tlpFLP.PreferredSize.Height + 5;
                this.grid.LoadLayout();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to load position of {0} controls ({1})", this.Name, ZendeLiaLicense.UserName));
            }
            // Kept in its own try block so that a layout failure does not stop the status bar icon
            // from being added.
            try
            {
                this.AddFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to set icon to status bar for {0} ({1}).", this.Name, ZendeLiaLicense.UserName));
            }
        }

        private void frmBioSolids_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs before FormClosed, while the grid's data class is still available.
            if (grid.DataClass != null && grid.DataClass.AllowFacChange)
            {
                _facName = grid.DataClass.FacName;
            }
        }

        private void frmBioSolids_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Mirrors the restore in Shown. splitContainer3 is not saved because Shown
                // recomputes it from the table's preferred size.
                this.SaveLayout(this.Name);
                SplitContainerEx.SavePosition(splitContainer1);
                SplitContainerEx.SavePosition(splitContainer2);
                this.grid.SaveLayout();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to save position of {0} controls ({1})", this.Name, ZendeLiaLicense.UserName));
            }
            try
            {
                this.RemoveFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to remove icon from status bar for {0} ({1})", this.Name, ZendeLiaLicense.UserName));
            }
        }

        private void SetDataBindings()
        {
            // OnPropertyChanged pushes each edit into the selected row as soon as the control's
            // property changes, not when the control loses focus.
            txtNotes.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "Notes", false, DataSourceUpdateMode.OnPropertyChanged);
            chkInService.DataBindings.Add("Checked", grid.ZendeLia_SelectedBindingSource, "InService", false, DataSourceUpdateMode.OnPropertyChanged);
            cmbBioSolidType.DataBindings.Add("SelectedIndex", grid.ZendeLia_SelectedBindingSource, "BioType", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void grid_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // Clearing first means that no selection, or several rows, leaves the read-only boxes
            // and _locName empty.
            txtFacility.Text = null;
            txtBioSolid.Text = null;
            _locName = string.Empty;
            if (grid.ZendeLia_SelectedRows.Count == 0 ||
                grid.ZendeLia_SelectedRows.Count > 1)
            {
                SetDetailControlsEnabled(false);
            }
            else if (grid.ZendeLia_SelectedRows.Count == 1)
            {
                // Editing is enabled only for a single row whose Security value is 3 or more. With
                // several rows selected the editors stay disabled even if every row would qualify.
                if ((int)((System.Data.DataRowView)grid.ZendeLia_SelectedRows[0])["Security"] >= 3)
                    SetDetailControlsEnabled(true);
                else
                    SetDetailControlsEnabled(false);

                txtFacility.Text = ((System.Data.DataRowView)grid.ZendeLia_SelectedRows[0])["FacName"] as string;

                _locName = ((System.Data.DataRowView)grid.ZendeLia_SelectedRows[0])["LocName"] as string;
                string desc = ((System.Data.DataRowView)grid.ZendeLia_SelectedRows[0])["Description"] as string;
                // For example, LocName "B1" with Description "Cake" shows "B1 - Cake", and an
                // empty or null description shows just "B1".
                txtBioSolid.Text = string.Format("{0}{1}", _locName, string.IsNullOrEmpty(desc) ? string.Empty : " - " + desc);
            }

            // Only the page that is showing is refreshed. treeView_AfterSelect reloads the
            // nitrogen and applications pages when they are opened, so hidden pages need no
            // refresh here.
            if (tabControl.SelectedTab == tabPageApplications)
                RefreshApplicationsGrid();
            if (tabControl.SelectedTab == tabPageNitrogen)
                LoadAvailableNitrogen();

            SetInfoText();
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Switching to the nitrogen or applications page always reloads it, because those
            // pages are not kept current while hidden.
            switch (e.Node.Name)
            {
                case "nodeGeneral":
                    tabControl.SelectTab(tabPageGeneral);
                    break;
                case "nodeNitrogen":
                    tabControl.SelectTab(tabPageNitrogen);
                    LoadAvailableNitrogen();
                    break;
                case "nodeApplications":
                    tabControl.SelectTab(tabPageApplications);
                    RefreshApplicationsGrid();
                    break;
            }
        }

        private void RefreshApplicationsGrid()
        {
            // The argument passed to RefreshBegin depends on the selection: null for no rows, a
            // single string for one row, and a string array for several. For example, selecting B1
            // and B2 passes {"B1","B2"}.
            object locNames = null;
            if (grid.ZendeLia_SelectedRows.Count > 0)
            {
                if (grid.ZendeLia_SelectedRows.Count == 1)
                    locNames = ((System.Data.DataRowView)grid.ZendeLia_SelectedRows[0])["LocName"] as string;
                else
                {
                    List<string> list = new List<string>();
                    for (int i = 0; i < grid.ZendeLia_SelectedRows.Count; i++)
                    {
                        list.Add(((System.Data.DataRowView)grid.ZendeLia_SelectedRows[i])["LocName"].ToString());
                    }
                    locNames = list.ToArray();
                }
            }

            gridApplications.RefreshBegin(locNames, false);
        }

        private void LoadAvailableNitrogen()
        {
            _IsNitrogenLoading = true;

            // Every box is cleared first, so that a location without a nitrogen row, or a
            // multi-row selection, does not keep the previous location's values.
            atbTKN.Text = "";
            atbAmmonia.Text = "";
            txtInjectedOrganic.Text = "";
            txtSurfaceOrganic.Text = "";
            atbAmmoniaNitrogen.Text = "";
            txtInjectedAmmoniaNitrogen.Text = "";
            txtSurfaceAmmoniaNitrogen.Text = "";
            atbAdditionalTKN.Text = "";
            txtInjectedAdditionalTKN.Text = "";
            txtSurfaceAdditionalTKN.Text = "";
            atbNitrate.Text = "";
            txtInjectedNitrate.Text = "";
            txtSurfaceNitrate.Text = "";
            atbNitrite.Text = "";
            txtInjectedNitrite.Text = "";
            txtSurfaceNitrite.Text = "";
            atbAdditional.Text = "";
            txtInjectedAdditional.Text = "";
            txtSurfaceAdditional.Text = "";

            if (!grid.isMultiSelected() &&
                !string.IsNullOrEmpty(_locName))
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // The table name is built from the facility text shown in txtFacility plus
                        // "_Nitrogen"; the location itself is passed as a parameter.
                        string tableName = dataFacility.FacilityDir(txtFacility.Text, sql);
                        string query = string.Format("SELECT TOP 1 * FROM {0}_Nitrogen WHERE LocName = @locName", tableName);
                        System.Data.DataTable data = sql.ReadDataTable(query, new SqlParams("@locName", _locName, System.Data.SqlDbType.VarChar));
                        if (data != null && data.Rows.Count > 0)
                        {
                            atbTKN.Text = data.Rows[0]["TKN_ParName"] as string;
                            atbAmmonia.Text = data.Rows[0]["Ammonia_ParName"] as string;
                            // Fractions are stored and shown as percentages; for example, a stored
                            // 0.25 appears as 25.
                            txtInjectedOrganic.Text = (new TypedData(data.Rows[0]["Organic_I"]) * 100).ToString();
                            txtSurfaceOrganic.Text = (new TypedData(data.Rows[0]["Organic_S"]) * 100).ToString();
                            atbAmmoniaNitrogen.Text = data.Rows[0]["AmmoniaNitro_ParName"] as string;
                            txtInjectedAmmoniaNitrogen.Text = (new TypedData(data.Rows[0]["AmmoniaNitro_I"]) * 100).ToString();
                            txtSurfaceAmmoniaNitrogen.Text = (new TypedData(data.Rows[0]["AmmoniaNitro_S"]) * 100).ToString();
                            atbAdditionalTKN.Text = data.Rows[0]["TKNAdd_ParName"] as string;
                            txtInjectedAdditionalTKN.Text = (new TypedData(data.Rows[0]["TKNAdd_I"]) * 100).ToString();
                            txtSurfaceAdditionalTKN.Text = (new TypedData(data.Rows[0]["TKNAdd_S"]) * 100).ToString();
                            atbNitrate.Text = data.Rows[0]["Nitrate_ParName"] as string;
                            txtInjectedNitrate.Text = (new TypedData(data.Rows[0]["Nitrate_I"]) * 100).ToString();
                            txtSurfaceNitrate.Text = (new TypedData(data.Rows[0]["Nitrate_S"]) * 100).ToString();
                            atbNitrite.Text = data.Rows[0]["Nitrite_ParName"] as string;
                            txtInjectedNitrite.Text = (new TypedData(data.Rows[0]["Nitrite_I"]) * 100).ToString();
                            txtSurfaceNitrite.Text = (new TypedData(data.Rows[0]["Nitrite_S"]) * 100).ToString();
                            atbAdditional.Text = data.Rows[0]["Add_ParName"] as string;
                            txtInjectedAdditional.Text = (new TypedData(data.Rows[0]["Add_I"]) * 100).ToString();
                            txtSurfaceAdditional.Text = (new TypedData(data.Rows[0]["Add_S"]) * 100).ToString();
                        }
                    }
                }
            }

            // Reset only at the end, after every box has been filled, so that the TextChanged
            // events raised above never commit.
            _IsNitrogenLoading = false;
        }

        private void CommitAvailablNitrogenChanges()
        {
            // Same guard as LoadAvailableNitrogen: only a single selected location is written.
            if (!grid.isMultiSelected() &&
                !string.IsNullOrEmpty(_locName))
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        string tableName = dataFacility.FacilityDir(txtFacility.Text, sql);
                        string query = string.Format("SELECT 1 FROM {0}_Nitrogen WHERE LocName = @locName", tableName);
                        // One parameter set serves both the UPDATE and the INSERT. Percent text is
                        // divided by 100 before storing; for example, "40" is written as 0.4.
                        SqlParams par = new SqlParams(
                                                        new ZendeLiaSqlParam("@locName", _locName, System.Data.SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@tknParName", atbTKN.Text, System.Data.SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@ammoniaParName", atbAmmonia.Text, System.Data.SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@organicInjected", (new TypedData(txtInjectedOrganic.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@organicSurface", (new TypedData(txtSurfaceOrganic.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@ammoniaNitroParName", atbAmmoniaNitrogen.Text, System.Data.SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@ammoniaNitroInjected", (new TypedData(txtInjectedAmmoniaNitrogen.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@ammoniaNitroSurface", (new TypedData(txtSurfaceAmmoniaNitrogen.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@tknAddParName", atbAdditionalTKN.Text, System.Data.SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@tknAddInjected", (new TypedData(txtInjectedAdditionalTKN.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@tknAddSurface", (new TypedData(txtSurfaceAdditionalTKN.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@nitrateParName", atbNitrate.Text, System.Data.SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@nitrateInjected", (new TypedData(txtInjectedNitrate.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@nitrateSurface", (new TypedData(txtSurfaceNitrate.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@nitriteParName", atbNitrite.Text, System.Data.SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@nitriteInjected", (new TypedData(txtInjectedNitrite.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@nitriteSurface", (new TypedData(txtSurfaceNitrite.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@addParName", atbAdditional.Text, System.Data.SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@addInjected", (new TypedData(txtInjectedAdditional.Text) / 100).ToDouble(), System.Data.SqlDbType.Float),
                                                        new ZendeLiaSqlParam("@addSurface", (new TypedData(txtSurfaceAdditional.Text) / 100).ToDouble(), System.Data.SqlDbType.Float)
                                                    );
                        // The existence check chooses the statement: if a row for the location
                        // exists it is updated, otherwise one is inserted with the same columns.
                        if (sql.ReadObject(query, par) != null)
                        {
                            query = string.Format("UPDATE {0}_Nitrogen SET TKN_ParName = @tknParName, Ammonia_ParName = @ammoniaParName, Organic_I = @organicInjected, Organic_S = @organicSurface, AmmoniaNitro_ParName = @ammoniaNitroParName, AmmoniaNitro_I = @ammoniaNitroInjected, AmmoniaNitro_S = @ammoniaNitroSurface, TKNAdd_ParName = @tknAddParName, TKNAdd_I = @tknAddInjected, TKNAdd_S = @tknAddSurface, Nitrate_ParName = @nitrateParName, Nitrate_I = @nitrateInjected, Nitrate_S = @nitrateSurface, Nitrite_ParName = @nitriteParName, Nitrite_I = @nitriteInjected, Nitrite_S = @nitriteSurface, Add_ParName = @addParName, Add_I = @addInjected, Add_S = @addSurface WHERE LocName = @locName", tableName);
                            sql.Execute(query, par);
                        }
                        else
                        {
                            query = string.Format("INSERT INTO {0}_Nitrogen (LocName, TKN_ParName, Ammonia_ParName, Organic_I, Organic_S, AmmoniaNitro_ParName, AmmoniaNitro_I, AmmoniaNitro_S, TKNAdd_ParName, TKNAdd_I, TKNAdd_S, Nitrate_ParName, Nitrate_I, Nitrate_S, Nitrite_ParName, Nitrite_I, Nitrite_S, Add_ParName, Add_I, Add_S) VALUES (@locName, @tknParName, @ammoniaParName, @organicInjected, @organicSurface, @ammoniaNitroParName, @ammoniaNitroInjected, @ammoniaNitroSurface, @tknAddParName, @tknAddInjected, @tknAddSurface, @nitrateParName, @nitrateInjected, @nitrateSurface, @nitriteParName, @nitriteInjected, @nitriteSurface, @addParName, @addInjected, @addSurface)", tableName);
                            sql.Execute(query, par);
                        }
                    }
                }
            }
        }

        private void NitrogenPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts control characters, digits and '.', and rejects every other key. A minus
            // sign is never accepted, but text such as "1.2.3" can still be typed; Validating
            // catches it.
            e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.');
        }

        private void NitrogenPercent_Validating(object sender, CancelEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            TypedData td = new TypedData(tb.Text);
            // Empty text is allowed through. Any other text that is not a number from 0 to 100 is
            // cleared, and Cancel keeps focus in the box. Clearing raises TextChanged with blank
            // text, which then commits.
            if (!string.IsNullOrEmpty(tb.Text))
            {
                if (!td.IsNumber() || td.ToDouble() < 0 || td.ToDouble() > 100)
                {
                    tb.Text = "";
                    e.Cancel = true;
                }
            }
        }

        private void NitrogenPercent_TextChanged(object sender, EventArgs e)
        {
            TypedData td = new TypedData(((TextBox)sender).Text);
            // Commits on each keystroke that leaves the box blank or holding a number from 0 to
            // 100. For example, typing "1", "12", "120" commits after "1" and "12", but not after
            // "120".
            if (td.IsBlank() ||
                (td.IsNumber() &&
                td.ToDouble() >= 0 &&
                td.ToDouble() <= 100))
            {
                if (!_IsNitrogenLoading)
                    CommitAvailablNitrogenChanges();
            }
        }

        private void ParName_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLiaTextBox atb = (ZendeLiaTextBox)sender;
            // Opens the parameter lookup restricted to the current location, with AllowNone set.
            // The location name is passed through StringEx.SqlSafe because it is placed in a
            // quoted SQL literal.
            dataLP dataLP = new dataLP(_facName, dataLocation.LocType.BioSolid) { AllowNone = true };
            dataLP.SqlSuper = dataLP.sqlContent(dataLP.Argument) + " AND t1.LocName = '" + StringEx.SqlSafe(_locName) + "'";
            dataLP.AdditionalText = ZendeLia.SharedResources.Properties.Resources.grd_Default_LocName + ": " + _locName;
            System.Data.DataRow drSelected = dataLP.GetSelectedItem(this, new object[] { _locName, atb.Text });

            // A null result leaves the box and the database unchanged; a picked row updates the
            // box and commits at once.
            if (drSelected != null)
            {
                atb.Text = drSelected["ParName"] as string;
                CommitAvailablNitrogenChanges();
            }
        }

        private void chkInService_Click(object sender, EventArgs e)
        {
            lblInService.Focus();
        }

        private void AddFormStatusBarIcon()
        {
            // Raised only when a handler is attached; Shown calls this method and FormClosed calls
            // the matching remove method.
            if (ZendeLiaForm_AddToStatusBar != null)
            {
                ZendeLiaForm_AddToStatusBar(this, new EventArgs());
            }
        }

        private void RemoveFormStatusBarIcon()
        {
            if (ZendeLiaForm_RemoveFromStatusBar != null)
            {
                ZendeLiaForm_RemoveFromStatusBar(this, new EventArgs());
            }
        }

        /// <summary>
        /// Covers the General editors and every nitrogen editor. The read-only facility and
        /// biosolid boxes and the applications grid are left as they are.
        /// </summary>
        private void SetDetailControlsEnabled(bool Enable)
        {
            lblNotes.Enabled = Enable;
            txtNotes.Enabled = Enable;
            lblBioSolidType.Enabled = Enable;
            cmbBioSolidType.Enabled = Enable;
            lblInService.Enabled = Enable;
            chkInService.Enabled = Enable;

            atbTKN.Enabled = Enable;
            atbAmmonia.Enabled = Enable;
            txtInjectedOrganic.Enabled = Enable;
            txtSurfaceOrganic.Enabled = Enable;
            atbAmmoniaNitrogen.Enabled = Enable;
            txtInjectedAmmoniaNitrogen.Enabled = Enable;
            txtSurfaceAmmoniaNitrogen.Enabled = Enable;
            atbAdditionalTKN.Enabled = Enable;
            txtInjectedAdditionalTKN.Enabled = Enable;
            txtSurfaceAdditionalTKN.Enabled = Enable;
            atbNitrate.Enabled = Enable;
            txtInjectedNitrate.Enabled = Enable;
            txtSurfaceNitrate.Enabled = Enable;
            atbNitrite.Enabled = Enable;
            txtInjectedNitrite.Enabled = Enable;
            txtSurfaceNitrite.Enabled = Enable;
            atbAdditional.Enabled = Enable;
            txtInjectedAdditional.Enabled = Enable;
            txtSurfaceAdditional.Enabled = Enable;
        }

        private void SetInfoText()
        {
            // Two lines of status text: the fixed prompt, then the grid's current count item.
            toolStrip.ZendeLia_StatusText = _tsText1 + "\r\n" + grid.ZendeLia_CountItem;
        }
        #endregion
    }
}
