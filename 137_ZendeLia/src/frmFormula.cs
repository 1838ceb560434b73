/*
 * Edits or adds a formula for a facility, or runs as a standalone calculator in ToolMode, and
 * previews the formula's value while it is typed. The mode given to the constructor decides which
 * controls exist and what Save does. `_newState` holds the location/parameter rows the formula is
 * attached to; the pick-list handlers rewrite it, and `AddAttached` writes it to the LP table on
 * Save. Edits restart a one-second timer whose tick calls `DoRefresh`, so the preview runs once
 * typing pauses. Test settings, font size and calculator state are read from the current user's
 * registry MRU key on Load and written back on closing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Drawing;
using ZendeLia.SharedResources.Properties;
using Microsoft.Win32;

namespace ZendeLia
{
    /// <summary>
    /// Definition to add or edit Formulas in a specified Location and Parameters.
    /// </summary>
    public partial class frmFormula : ZendeLiaForm
    {
		/// <summary>
		/// How the form behaves: EditMode changes the formula named by `FormulaName`, AddMode
		/// creates a new one, and ToolMode is a calculator with no Save button and no attachment
		/// box.
		/// </summary>
		public enum Mode
		{
			EditMode,
			AddMode,
            ToolMode
		}

        /// <summary>
        /// Read by almost every handler to choose its behaviour. The constructor sets it, and Load
        /// depends on it, so it must not change after the form is shown.
        /// </summary>
        public Mode currentMode;
        private bool _internalFormula;
        /// <summary>
        /// Set only when the function help opens without error. FormClosing reads it to make a
        /// further call to the help system.
        /// </summary>
        private bool _helpShown;
        /// <summary>
        /// Created in Load outside ToolMode, so it stays null in ToolMode; `Verify` checks for null
        /// before it enables or disables the button.
        /// </summary>
        private ToolStripButton _btnSave;

        public string FormulaText
        {
            get { return this.txtFormula.Text; }
            set { this.txtFormula.Text = value; }
        }

        /// <summary>
        /// The facility name is the text of the read-only facility box, so code that reads
        /// `FacName` reads that box; the facility picker is the only handler here that changes it.
        /// </summary>
        public string FacName
        {
            get { return this.txtFacName.Text; }
            set { this.txtFacName.Text = value; }
        }

        public string Remark
        {
            get { return this.txtRemark.Text; }
            set { this.txtRemark.Text = value; }
        }

        /// <summary>
        /// Callers set this before Load. In EditMode it selects which LP rows load and which old
        /// links `AddAttached` clears; in AddMode it is only filled on Save.
        /// </summary>
        public string FormulaName = string.Empty;
        /// <summary>
        /// When a caller sets this, Load shows it as the attachment text instead of building the
        /// text from `_newState`.
        /// </summary>
        public string AssignedTo = string.Empty;
        /// <summary>
        /// The pending set of location/parameter rows attached to the formula. Load fills it, the
        /// pick list replaces it, and Save writes it to the database.
        /// </summary>
        private DataTable _newState = new DataTable();
        /// <summary>
        /// Existing formula names in the chosen facility, used by `CheckDuplicate`. Only
        /// `GenerateFormulaNameList` fills it, and only after a facility is picked.
        /// </summary>
        private List<string> _formulaNameList = new List<string>();

        public frmFormula(Mode mode, bool isInternal)
        {
            this.InitializeComponent();

            this.DialogResult = DialogResult.None;
            // Picks centring on the parent or owner when one is already set, and otherwise centres
            // on the screen.
            this.StartPosition = (this.Parent != null || this.Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            this.currentMode = mode;
            this._internalFormula = isInternal;

            // The calculator can run beside the main window, so it shows in the taskbar and can be
            // minimised.
            if (this.currentMode == Mode.ToolMode)
            {
                this.ShowInTaskbar = true;
                this.MinimizeBox = true;
            }

            btnZoomOut.Image = ZendeLiaImaging.GetOffice2013Image16("ZoomOut");
            btnZoomIn.Image = ZendeLiaImaging.GetOffice2013Image16("ZoomIn");

            // The wheel handler is attached here so that Ctrl plus the wheel changes the formula
            // font size.
            this.txtFormula.MouseWheel += new MouseEventHandler(this.txtFormula_MouseWheel);

            // The function drop-down lists each entry of `dataFormula.FunctionArray` as given.
            // `cmbFunctions_SelectionChangeCommitted` expects each entry to hold a ';'.
            foreach (string function in dataFormula.FunctionArray)
            {
                this.cboFunctions.Items.Add(function); 
            }
        }

        private void frmFormula_Load(object sender, EventArgs e)
        {

            if (this.currentMode == Mode.ToolMode)
            {
                this.Icon = ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.CalculateNow_16x);
                this.help.SetHelpKeyword(this, "Calculator.htm");
            }
            else
            {
                this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("summary"));
                this.help.SetHelpKeyword(this, "Formula.htm");
            }

            this.toolStrip.ZendeLia_StatusText = SharedResources.Properties.Resources.grd_Default_FacName + ": " + (string.IsNullOrEmpty(this.FacName) ? SharedResources.Properties.Resources.dataFormula_NotSelected : this.FacName);

            #region Save Toolstrip Button
            // Save is added at run time only outside ToolMode. Its click handler writes the
            // attachments and the formula, then closes the form with OK.
            if (this.currentMode != Mode.ToolMode)
            {
                this._btnSave = new ToolStripButton();
                this._btnSave.Name = "btnSave";
                this._btnSave.Alignment = ToolStripItemAlignment.Right;
                this._btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this._btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
                this._btnSave.Text = "Save";
                this._btnSave.Click += new System.EventHandler(this.btnSave_Click);
                this.toolStrip.Items.Add(this._btnSave);
                this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
            #endregion

            dataLP dataLP = new dataLP(this.FacName, dataLocation.LocType.All);

            // EditMode loads the LP rows already linked to this formula name and locks the name
            // and facility. The name is escaped with `SqlSafe` because it is joined straight into
            // the query text.
            if (this.currentMode == Mode.EditMode)
            {
                dataLP.SqlSuper = dataLP.sqlContent(dataLocation.LocType.All) + " AND FormulaName = '" + StringEx.SqlSafe(this.FormulaName) + "'";
                this._newState = dataLP.FetchPatchedData();
                this.txtFormulaName.ReadOnly = true;
                this.btnFacName.Enabled = false;
            }
            else
            {
                // Add and Tool modes start with an empty table of the same shape, so rows merged
                // in later from the pick list match its columns.
                this._newState = dataLP.GetSchema();
                dataLP.dt_Patch(this._newState, dataLP.Argument);
                this.txtFormulaName.SelectAll();
            }

            if (string.IsNullOrEmpty(this.AssignedTo))
            {
                // Zero rows leave the box empty, one row shows "LocName:ParName", and more than
                // one row shows "[Multiple]".
                this.txtAttachedLP.Text = this._newState.Rows.Count > 0 ?
                                         this._newState.Rows.Count > 1 ?
                                         "[Multiple]" :
                                         string.Format("{0}:{1}", this._newState.Rows[0]["LocName"], this._newState.Rows[0]["ParName"]) :
                                         null;
            }
            else
            {
                this.txtAttachedLP.Text = this.AssignedTo;
            }

            // Italics are applied only when the text equals the shared "multiple" resource string,
            // the same text that `AttachedLP_FormClosing` writes.
            if (this.txtAttachedLP.Text == SharedResources.Properties.Resources.grd_Default_Multiple)
            {
                this.txtAttachedLP.Font = new System.Drawing.Font(txtAttachedLP.Font, FontStyle.Italic);
            }

            this.txtFormulaName.Text = this.FormulaName;

            // Without a facility there is nothing to pick locations from, so the three picker
            // buttons are turned off until `btnFacName_Click` turns them on again.
            if (this.currentMode == Mode.AddMode && this.FacName == null)
            {
               this.btnLocationParameter.Enabled = this.btnDefaultLoc.Enabled = this.btnAttachedLP.Enabled = false;
            }

            // The calculator hides the name/attachment group. It moves the controls below it up by
            // the group's height and shrinks the form by the same amount, so no empty band is
            // left.
            if(this.currentMode == Mode.ToolMode)
            {
                int heightDiff = this.groupBox1.Bottom - this.groupBox1.Top;
                int leftDiff = this.txtFacName.Left - this.cboFunctions.Left;
                this.Text = "Calculator Tool";
                this.toolStrip.ZendeLia_StatusText = SharedResources.Properties.Resources.txt_Formula_Calculator;
                this.groupBox1.Visible = false;
                this.txtFacName.Left = this.txtFacName.Left - leftDiff;
                this.btnFacName.Left = this.btnFacName.Left - leftDiff;
                this.lblLocationParameter.Top = this.lblLocationParameter.Top - heightDiff;
                this.lblFunctions.Top = this.lblFunctions.Top - heightDiff;
                this.btnLocationParameter.Top = this.btnLocationParameter.Top - heightDiff;
                this.btnFunctionHelp.Top = this.btnFunctionHelp.Top - heightDiff;
                this.cboFunctions.Top = this.cboFunctions.Top - heightDiff;
                this.btnZoomIn.Top = this.btnZoomIn.Top - heightDiff;
                this.btnZoomOut.Top = this.btnZoomOut.Top - heightDiff;
                this.grpFormulaTest.Top = this.grpFormulaTest.Top - heightDiff;
                this.Height = this.Height - heightDiff;
            }

            // `CreateSubKey` opens the per-user MRU key and creates it if it does not exist. The
            // same key path is built again in FormClosing and `txtTestLP_TextChanged`.
            string keyName = string.Format(@"Software\ZendeLiaSoftware\{0}\MRU_", ZendeLiaLicense.AppSplit("Operator10"));
            using (RegistryKey rkMRU = Registry.CurrentUser.CreateSubKey(keyName))
            {
                if (rkMRU != null)
                {
                    this.txtDate.Text = rkMRU.GetValue("FormulaTest_Date") as string;
                    this.txtDefaultLoc.Text = rkMRU.GetValue("FormulaTest_LP") as string;
                    // The closing handler stores "1" or "0". A missing value gives a null string,
                    // which `Convert.ToInt32` turns into 0, so the test-data option starts
                    // unchecked.
                    this.rdoTestData.Checked = Convert.ToInt32(rkMRU.GetValue("FormulaTest_Radio") as string) == 0 ? false : true;
                    this.txtLPFirst.Text = rkMRU.GetValue("TestLP1") as string;
                    this.txtLPSecond.Text = rkMRU.GetValue("TestLP2") as string;
                    this.txtLPThird.Text = rkMRU.GetValue("TestLP3") as string;
                    this.txtLPFourth.Text = rkMRU.GetValue("TestLP4") as string;
                    float fontSize = 0;
                    // A saved size is applied only if it parses and lies within 8–26 points, the
                    // same range the zoom buttons work in; a missing or bad value keeps the
                    // designer font.
                    if (float.TryParse(rkMRU.GetValue("Formula_FontSize") as string, out fontSize))
                    {
                        if (fontSize >= 8 && fontSize <= 26)
                        {
                            this.txtFormula.Font = new Font(this.txtFormula.Font.FontFamily, fontSize);
                        }
                    }

                    // The calculator restores its last facility and equation. The stored facility
                    // name is turned into a directory and back into a name through `dataFacility`.
                    if (this.currentMode == Mode.ToolMode)
                    {
                        this.FacName = dataFacility.FacilityName(dataFacility.FacilityDir(rkMRU.GetValue("ToolCalculator_FacName") as string));
                        this.txtFormula.Text = rkMRU.GetValue("ToolCalculator_Equation") as string;
                    }
                }
            }

            // The two option buttons sit in different group boxes, so Windows does not make them
            // exclusive; this line keeps exactly one of them checked.
            this.rdoDatabase.Checked = !this.rdoTestData.Checked;
            this.Verify();
        }

		private void frmFormula_Shown(object sender, System.EventArgs e)
        {
            // The calculator is opened from a thread-pool thread (see `ThreadProc`), so it
            // activates itself to come to the front.
            if (this.currentMode == Mode.ToolMode)
            {
                this.Activate();
            }

            this.LoadLayout(this.Name);
        }

		private void frmFormula_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Errors from this help call are swallowed, so closing the form never fails because of
            // help.
            if (this._helpShown)
            {
                try
                {
                    Help.ShowHelp(null, this.help.HelpNamespace, (HelpNavigator)18);
                }
                catch { }
            }

            string keyName = string.Format(@"Software\ZendeLiaSoftware\{0}\MRU_", ZendeLiaLicense.AppSplit("Operator10"));
            using (RegistryKey rkMRU = Registry.CurrentUser.CreateSubKey(keyName))
            {
                if (rkMRU != null)
                {
                    // `SetOrDeleteValue` is used for each setting. The font size is saved in
                    // points, which Load accepts again only if it is between 8 and 26.
                    RegistryKeyEx.SetOrDeleteValue(rkMRU, "FormulaTest_Date", this.txtDate.Text);
                    RegistryKeyEx.SetOrDeleteValue(rkMRU, "FormulaTest_LP", this.txtDefaultLoc.Text);
                    RegistryKeyEx.SetOrDeleteValue(rkMRU, "FormulaTest_Radio", this.rdoTestData.Checked == true ? "1" : "0");
                    RegistryKeyEx.SetOrDeleteValue(rkMRU, "Formula_FontSize", this.txtFormula.Font.SizeInPoints.ToString());

                    if (this.currentMode == Mode.ToolMode)
                    {
                        RegistryKeyEx.SetOrDeleteValue(rkMRU, "ToolCalculator_FacName", this.FacName);
                        RegistryKeyEx.SetOrDeleteValue(rkMRU, "ToolCalculator_Equation", this.txtFormula.Text);
                    }
                }
            }

            this.SaveLayout(this.Name);
            // Any close that Save did not mark OK, such as the window's close box, reports Cancel
            // to the caller.
            if(this.DialogResult != DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        #region Local_Event
        #region AttachedLP_Event
        /// <summary>
        /// Attached to the pick-list grid in place of its own refresh handler. When the grid asks
        /// to refresh from a result, it gets the pending `_newState` rows instead of a database
        /// read, so unsaved attachments stay visible.
        /// </summary>
        private void grid_RefreshFetchData(object sender, RefreshEventArgs e)
        {
            ZendeLiaGrid grid = (ZendeLiaGrid)sender;

            if (grid.ZendeLia_RefreshUseResult)
            {
                grid.ZendeLia_BindingSource.SuspendBinding();
                ((DataTable)grid.ZendeLia_BindingSource.DataSource).Clear();
                ((DataTable)grid.ZendeLia_BindingSource.DataSource).Merge(this._newState);
                grid.ZendeLia_BindingSource.ResumeBinding();
            }
        }

        private void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
        {
            // Returns false so the grid does not remove the rows itself; this handler removes them
            // from the bound table after asking the user to confirm.
            e.Response = false;

            ZendeLiaGrid grid = (ZendeLiaGrid)sender;

            if (ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.frm_Formula_Delete, this.Text, ((ZendeLiaGrid)sender).ZendeLia_SelectedRows.Count.ToString()), null, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (DataRowView row in grid.ZendeLia_SelectedRows)
                {
                    ((DataTable)((ZendeLiaGrid)sender).ZendeLia_BindingSource.DataSource).Rows.Remove(row.Row);
                }

                // After a removal, selection goes back to the first row if any selection is still
                // held.
                if(grid.SelectedRows.Count > 0)
                {
                    grid.SelectedRows.Add(0);
                }

                grid.ZendeLia_Dirty = true;
                var rows = grid.ZendeLia_SelectedRows;
                ((DataTable)grid.ZendeLia_BindingSource.DataSource).AcceptChanges();
            }
        }

        /// <summary>
        /// Only add and properties edits are allowed on the attachment grid. Add opens the
        /// location/parameter picker and merges its result into the grid's table.
        /// </summary>
        private void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (e.Mode != MultiEdit.Mode.addMode && e.Mode != MultiEdit.Mode.propertiesMode)
            {
                e.Response = false;
            }
            else
            {
                e.Response = true;
            }

            if (e.Mode == MultiEdit.Mode.addMode)
            {
                ZendeLiaGrid grid = (ZendeLiaGrid)sender;

                dataLP dataLP = new dataLP(this.FacName, dataLocation.LocType.All);
                DataRow[] rows = dataLP.GetSelectedItems();

                ArrayList alstArrayListSelectedRows = new ArrayList();

                // Setting FacName, LocName and ParName as the primary key lets `Rows.Contains`
                // below find rows that are already attached, so picking the same parameter twice
                // adds it only once.
                DataColumn[] pk = new DataColumn[3];
                pk[0] = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Columns["FacName"];
                pk[1] = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Columns["LocName"];
                pk[2] = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Columns["ParName"];
                ((DataTable)grid.ZendeLia_BindingSource.DataSource).PrimaryKey = pk;

                if (rows != null)
                {
                    grid.SelectedRows.Clear();
                    grid.ZendeLia_SelectedRows.Clear();
                    grid.ZendeLia_SelectedRowIDs.Clear();

                    // If the table is empty no duplicate check is needed, and every picked row is
                    // imported.
                    if (((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows.Count > 0)
                    {
                        foreach (DataRow dr in rows)
                        {
                            if (!((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows.Contains(new object[3] { dr["FacName"], dr["LocName"], dr["ParName"] }))
                            {
                                ((DataTable)grid.ZendeLia_BindingSource.DataSource).ImportRow(dr);
                                alstArrayListSelectedRows.Add(dr);
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow dr in rows)
                        {
                            ((DataTable)grid.ZendeLia_BindingSource.DataSource).ImportRow(dr);
                            alstArrayListSelectedRows.Add(dr);
                        }
                    }

                    ((DataTable)grid.ZendeLia_BindingSource.DataSource).AcceptChanges();

                    DataRowCollection drcRowCollection = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows;

                    // Looks up each newly imported row by key, then selects its index so the user
                    // sees what was added.
                    foreach (DataRow dr in alstArrayListSelectedRows)
                    {
                        for (int e1 = 0; e1 < drcRowCollection.Count; ++e1)
                        {
                            if (drcRowCollection[e1]["FacName"] == dr["FacName"] &&
                                drcRowCollection[e1]["LocName"] == dr["LocName"] &&
                                drcRowCollection[e1]["ParName"] == dr["ParName"])
                            {
                                grid.SelectedRows.Add(e1);
                            }
                        }
                    }

                    grid.ZendeLia_Dirty = true;
                    var rowsd = grid.ZendeLia_SelectedRows;
                    ((DataTable)grid.ZendeLia_BindingSource.DataSource).AcceptChanges(); 
                }
            }
        }
        #endregion

        /// <summary>
        /// ToolMode has no Save button; this branch keeps the method safe if it is ever called
        /// there.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if(this.currentMode == Mode.ToolMode)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }

            // In AddMode an empty or duplicate name stops the save before anything is written. The
            // links are written first, then the formula row is added.
            if (this.currentMode == Mode.AddMode && this.CheckDuplicate()) return;
            this.AddAttached();

            if (this.currentMode == Mode.AddMode)
            {
                this.FormulaName = this.txtFormulaName.Text;
                this.AddRow();
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// After a facility is picked, a new facility clears the pending attachments because they
        /// belong to the old one. The name list is reloaded for duplicate checks, and the security
        /// level is checked.
        /// </summary>
        private void btnFacName_Click(object sender, EventArgs e)
        {
            DataRow drSingleItem = new dataFacility().GetSelectedItem(null, this.FacName);
            if (drSingleItem != null)
            {
                if (this.FacName == null)
                {
                    this.txtFormulaName.Enabled = true;
                    this.btnLocationParameter.Enabled = this.btnDefaultLoc.Enabled = this.btnAttachedLP.Enabled = true;
                }

                if (!this.FacName.Equals(drSingleItem["FacName"] as string))
                {
                    this._newState.Clear();
                    this.txtAttachedLP.Text = "";
                }

                this.errorProvider.SetError(this.btnFacName, null);

                this.FacName = drSingleItem["FacName"] as string;

                if (!string.IsNullOrEmpty(FacName))
                {
                    // Marks the button with a "No permission" error when the numeric security type
                    // for formulas in this facility is below 3. Saving is still governed by
                    // `Verify`.
                    if ((int)dataUserSecurity.GetSecurityType(this.FacName, SecuritySection.Formula) < 3)
                    {
                        this.errorProvider.SetError(this.btnFacName, "No permission");
                    }
                }

                this.toolStrip.ZendeLia_StatusText = SharedResources.Properties.Resources.grd_Default_FacName + ": " + this.FacName;

                this.GenerateFormulaNameList();
                this.Verify();
            }
        }

        private void txtFormulaName_TextChanged(object sender, System.EventArgs e)
        {
            this.Verify();
        }

        /// <summary>
        /// In AddMode with a facility, the database is asked whether the typed name exists, and an
        /// error icon is shown beside the name box if it does. This check does not block Save;
        /// `CheckDuplicate` does that.
        /// </summary>
        private void txtFormulaName_Validated(object sender, EventArgs e)
        {
            this.errorProvider.SetError(this.txtFormulaName, null);

            if (!string.IsNullOrEmpty(this.txtFacName.Text) && this.currentMode == Mode.AddMode)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null)
                    {
                        if (sql.ConnectionOpen)
                        {
                            string sqlCommandText = dataFacility.FacilitySql("SELECT 1 FROM {0}Formula WHERE EXISTS(SELECT * FROM {0}Formula WHERE FormulaName = @formulaName)", this.txtFacName.Text, sql);
                            int existFormulaName = sql.ReadInt(sqlCommandText, new SqlParams("@formulaName", this.txtFormulaName.Text, SqlDbType.VarChar));
                            if (existFormulaName > 0)
                            {
                                this.errorProvider.SetError(this.txtFormulaName, $"Formula already exists");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the association pick list for the facility. `d_OnPickListInit` then points the
        /// list at `_newState` so the user edits the pending set instead of the stored one.
        /// </summary>
        private void btnAttachedLP_Click(object sender, EventArgs e)
        {
            dataLP dataLP = new dataLP(this.FacName, dataLocation.LocType.All);

            dataLP.OnPickListInit += new System.EventHandler(this.d_OnPickListInit);
            dataLP.AdditionalText = SharedResources.Properties.Resources.grd_Default_FormulaName + ": " + this.FormulaName;
            dataLP.ShowAssociations(null, "Formula");
        }

        /// <summary>
        /// Fills the pick-list grid from `_newState` and swaps its refresh and remove handlers for
        /// this form's versions. It also hooks add edits and the pick list's closing, so on OK the
        /// edited rows come back to `_newState`. The refresh starts last, after the new handlers
        /// are in place.
        /// </summary>
        private void d_OnPickListInit(object sender, EventArgs e)
        {
            ((DataTable)((dataLP)sender).grid.ZendeLia_BindingSource.DataSource).Clear();
            ((DataTable)((dataLP)sender).grid.ZendeLia_BindingSource.DataSource).Merge(this._newState);

            ((dataLP)sender).grid.RefreshFetchData -= new System.EventHandler<RefreshEventArgs>(((dataLP)sender).grid.DataClass.grid_RefreshFetchData);
            ((dataLP)sender).grid.RefreshFetchData += new System.EventHandler<RefreshEventArgs>(this.grid_RefreshFetchData);
            ((dataLP)sender).grid.FindForm().FormClosing += new FormClosingEventHandler(AttachedLP_FormClosing);

            ((dataLP)sender).grid.SelectionEdit += new System.EventHandler<SelectionEditEventArgs>(grid_SelectionEdit);
            ((dataLP)sender).grid.OnRemoveSelectedRows -= new System.EventHandler<QuestionEventArgs>(((dataLP)sender).grid_OnRemoveSelectedRows);
            ((dataLP)sender).grid.OnRemoveSelectedRows += new System.EventHandler<QuestionEventArgs>(this.grid_OnRemoveSelectedRows);
            ((dataLP)sender).grid.ZendeLia_AllowAddRows = true;
            ((dataLP)sender).grid.RefreshBegin();
        }

        /// <summary>
        /// Only an OK close copies the grid back. Cancel leaves `_newState` and the box text as
        /// they were. The sender must be a `frmPickList`, or the cast fails.
        /// </summary>
        private void AttachedLP_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((ZendeLiaForm)sender).DialogResult == DialogResult.OK)
            {
                int count = 0;
                this._newState.Clear();
                this._newState.Merge((DataTable)((frmPickList)sender).c1TrueDBGrid1.ZendeLia_BindingSource.DataSource);
                count = this._newState.Rows.Count;

                // The box text follows the row count: empty for 0, "LocName:ParName" in regular
                // font for 1, and the "multiple" text in italics for more.
                if (count == 0)
                {
                    this.txtAttachedLP.Text = "";
                }
                else if (count == 1)
                {
                    this.txtAttachedLP.Font = new System.Drawing.Font(this.txtAttachedLP.Font, FontStyle.Regular);
                    this.txtAttachedLP.Text = (this._newState.Rows[0]["LocName"] as string) + ":" + this._newState.Rows[0]["ParName"];
                }
                else
                {
                    this.txtAttachedLP.Font = new System.Drawing.Font(this.txtAttachedLP.Font, FontStyle.Italic);
                    this.txtAttachedLP.Text = SharedResources.Properties.Resources.grd_Default_Multiple;
                }
            }
        }

        /// <summary>
        /// Turns the chosen help entry into a template and puts it in place of the current
        /// selection in the formula. Each entry must contain ';' or `Remove` throws.
        /// </summary>
        private void cmbFunctions_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(this.cboFunctions.Text))
            {
                // Keeps the part before ';', strips leading dots, and swaps each "[l:p]" for "
                // [~:~] ".
                string formulaToInsert = this.cboFunctions.Text.Remove(this.cboFunctions.Text.IndexOf(';')).TrimStart(new char[] { '.' }).Replace("[l:p]", " [~:~] ");
                char[] letter = "abcdmuvwxyz".ToCharArray();
                // Replaces every single letter from the set that has no letter or digit on either
                // side with "0". The first and last characters are never checked. Example:
                // "max(a,b)" becomes "max(0,0)", because the letters of "max" have letter
                // neighbours.
                for(int ix = 1; ix < formulaToInsert.Length - 1; ix++)
                {
                    if (letter.Contains(formulaToInsert[ix]) && !char.IsLetterOrDigit(formulaToInsert, ix - 1) && !char.IsLetterOrDigit(formulaToInsert, ix + 1))
                    {
                        formulaToInsert = formulaToInsert.Substring(0, ix) + "0" + formulaToInsert.Substring(ix + 1);
                    }
                }
                this.txtFormula.Text = this.txtFormula.Text.Remove(this.txtFormula.SelectionStart, this.txtFormula.SelectionLength).Insert(this.txtFormula.SelectionStart, formulaToInsert);
            }
        }

        /// <summary>
        /// Records that help was shown only when the call succeeds, so FormClosing makes its help
        /// call only in that case.
        /// </summary>
        private void btnFunctionHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Help.ShowHelp(this, this.help.HelpNamespace, HelpNavigator.Topic, "Functions.htm");
                this._helpShown = true;
            }
            catch
            {
                ZendeLiaMessageBox.Show(this, "Operator10 was unable to display help file.", "No Help Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this._helpShown = false;
            }
        }

        /// <summary>
        /// Inserts a reference at the caret, in place of any selection. The picked row's facility
        /// is added only when it differs from the form's own. Example: for Plant2, Tank and Level
        /// picked from a form on Plant1, the text becomes "[Plant2:Tank:Level]"; from Plant2 itself
        /// it is "[Tank:Level]".
        /// </summary>
        private void btnLocationParameter_Click(object sender, EventArgs e)
        {
            DataRow drLPSingleItem = new dataLP(this.FacName, dataLocation.LocType.All).GetSelectedItem(this, null);
            if (drLPSingleItem != null)
            {
                string lpName = drLPSingleItem["FacName"].ToString();
                string insertText = "[";
                if (!lpName.Equals(this.txtFacName.Text))
                {
                    insertText = insertText + lpName + ":";
                }

                insertText = insertText + (drLPSingleItem["LocName"] as string) + ":" + drLPSingleItem["ParName"] + "]";
                this.txtFormula.Text = this.txtFormula.Text.Remove(this.txtFormula.SelectionStart, this.txtFormula.SelectionLength).Insert(this.txtFormula.SelectionStart, insertText);
            }
        }

        /// <summary>
        /// Shrinks the font by 2 points, but only while it is above 8. For example 10 goes to 8,
        /// and 8 stays 8.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            float sizeInPoints = this.txtFormula.Font.SizeInPoints;
            if (sizeInPoints > 8.0f)
                this.txtFormula.Font = new System.Drawing.Font(this.txtFormula.Font.FontFamily, sizeInPoints - 2.0f);
        }

        /// <summary>
        /// Enlarges the font by 2 points, but only while it is below 26. For example 24 goes to 26,
        /// and 26 stays 26.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            float sizeInPoints = this.txtFormula.Font.SizeInPoints;
            if (sizeInPoints < 26.0f)
                this.txtFormula.Font = new System.Drawing.Font(this.txtFormula.Font.FontFamily, sizeInPoints + 2.0f);
        }

        /// <summary>
        /// Restarting the one-second timer on each keystroke means `DoRefresh` runs only after a
        /// pause in typing. `Verify` runs at once so Save follows the text right away.
        /// </summary>
        private void txtFormula_TextChanged(object sender, EventArgs e)
        {
            this.tmrFormula.Stop();
            this.Verify();
            this.tmrFormula.Start();
        }

        /// <summary>
        /// A preview can cover only the selected text, so the timer is held while the mouse button
        /// is down and restarted when it is released.
        /// </summary>
        private void txtFormula_MouseUp(object sender, MouseEventArgs e)
        {
            this.tmrFormula.Stop();
            this.tmrFormula.Start();
        }

        private void txtFormula_MouseDown(object sender, MouseEventArgs e)
        {
            this.tmrFormula.Stop();
        }

        private void txtFormula_MouseWheel(object sender, MouseEventArgs e)
        {
            // With Ctrl held, wheel up calls the zoom-out handler and wheel down calls the zoom-in
            // handler. Without Ctrl, normal scrolling happens.
            if ((ModifierKeys & (Keys.Control)) != 0)
            {
                if (e.Delta > 0)
                {
                    this.btnZoomOut_Click(null, new EventArgs());
                }
                else if (e.Delta < 0)
                {
                    this.btnZoomIn_Click(null, new EventArgs());
                }
            }
        }

        /// <summary>
        /// `DoRefresh` stops the timer first, so each pause in editing causes exactly one refresh.
        /// </summary>
        private void tmrFormula_Tick(object sender, EventArgs e)
        {
            this.DoRefresh();
        }

        private void btnTestResult_Click(object sender, EventArgs e)
        {
            // In debug mode Shift alone (no other modifier) shows the parsed form of the selection
            // or the whole formula instead of its value.
            if (userVars.ModeDebug && ModifierKeys == Keys.Shift)
            {
                string formula = string.IsNullOrEmpty(this.txtFormula.SelectedText) ? this.txtFormula.Text : this.txtFormula.SelectedText;
                string parsedFormula = dataFormula.Parse(formula, false, int.MaxValue);
                ZendeLiaMessageBox.Show(parsedFormula, SharedResources.Properties.Resources.grd_Default_FormulaName);
            }
            else
            {
                this.DoRefresh();
            }        
        }

        /// <summary>
        /// Rewrites the typed date in the standard hourly format, so the preview and the saved MRU
        /// value use the same form.
        /// </summary>
        private void txtDate_Validated(object sender, EventArgs e)
        {
            this.tmrFormula.Stop();
            DateTime dtDate = StringEx.ToDateTime(this.txtDate.Text);
            this.txtDate.Text = DateTimeEx.ToStringHourly(dtDate);
            this.tmrFormula.Start();
        }

        /// <summary>
        /// Refreshes even if the calendar is cancelled, so the result always matches the date
        /// shown.
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            using (Calendar calendar = new Calendar())
            {
                calendar.DateTime = StringEx.ToDateTime(this.txtDate.Text);
                if (FormEx.ShowDialog(calendar) == DialogResult.OK)
                {
                    this.txtDate.Text = DateTimeEx.ToStringHourly(calendar.DateTime);
                }
            }

            this.DoRefresh();
        }

        /// <summary>
        /// Each option lives in its own group box, so both states are set here by hand; the same
        /// applies in `rdoDatabase_Click`.
        /// </summary>
        private void rdoTestData_Click(object sender, EventArgs e)
        {
            this.rdoDatabase.Checked = false;
            this.rdoTestData.Checked = true;
            this.DoRefresh();
        }

        /// <summary>
        /// Saves each test value to its own MRU entry as soon as it changes, rather than at close,
        /// then restarts the refresh timer.
        /// </summary>
        private void txtTestLP_TextChanged(object sender, EventArgs e)
        {
            this.tmrFormula.Stop();

            string keyName = string.Format(@"Software\ZendeLiaSoftware\{0}\MRU_", ZendeLiaLicense.AppSplit("Operator10"));
            using (RegistryKey rkMRU = Registry.CurrentUser.CreateSubKey(keyName))
            {
                if (rkMRU != null)
                {
                    if (sender == this.txtLPFirst) RegistryKeyEx.SetOrDeleteValue(rkMRU, "TestLP1", this.txtLPFirst.Text);
                    if (sender == this.txtLPSecond) RegistryKeyEx.SetOrDeleteValue(rkMRU, "TestLP2", this.txtLPSecond.Text);
                    if (sender == this.txtLPThird) RegistryKeyEx.SetOrDeleteValue(rkMRU, "TestLP3", this.txtLPThird.Text);
                    if (sender == this.txtLPFourth) RegistryKeyEx.SetOrDeleteValue(rkMRU, "TestLP4", this.txtLPFourth.Text);
                }
            }

            this.tmrFormula.Start();
        }

        private void rdoDatabase_Click(object sender, EventArgs e)
        {
            this.rdoTestData.Checked = false;
            this.rdoDatabase.Checked = true;
            this.DoRefresh();
        }

        /// <summary>
        /// `AllowNone` lets the user pick no location. A row with an empty LocName clears the
        /// default, and "LocName:ParName" in the box is split to preselect that row.
        /// </summary>
        private void btnDefaultLoc_Click(object sender, EventArgs e)
        {
            dataLP dataLP = new dataLP(this.FacName, dataLocation.LocType.All);
            dataLP.AllowNone = true;
            DataRow drSingleItem = dataLP.GetSelectedItem(this, this.txtDefaultLoc.Text.Contains(':') ? this.txtDefaultLoc.Text.Split(new char[] { ':' }) : null);
            if (drSingleItem != null)
                this.txtDefaultLoc.Text = !string.IsNullOrEmpty(drSingleItem["LocName"] as string) ? drSingleItem["LocName"] + ":" + drSingleItem["ParName"] : null;

            this.DoRefresh();
        }
        #endregion

        #region Local_Procedure
        /// <summary>
        /// Reloads every formula name of the current facility into `_formulaNameList` for
        /// `CheckDuplicate`. If the connection does not open, the list keeps its old contents.
        /// </summary>
        private void GenerateFormulaNameList()
        {
            using (Sql sql = new Sql())
            {
                if (sql != null)
                {
                    if (sql.ConnectionOpen)
                    {
                        this._formulaNameList.Clear();
                        string sqlCommandText = dataFacility.FacilitySql("SELECT * FROM {0}Formula", this.FacName, sql);
                        DataTable dataTable = sql.ReadDataTable(sqlCommandText);

                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            this._formulaNameList.Add(dataRow["FormulaName"] as string);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for an empty name or for a case-insensitive match, so "Flow" clashes with
        /// "FLOW". Both Save and `Verify` treat true as blocking.
        /// </summary>
        private bool CheckDuplicate()
        {
            if (string.IsNullOrEmpty(this.txtFormulaName.Text)) return true;
            if (this._formulaNameList.Count > 0)
            {
                foreach (string formulaName in this._formulaNameList)
                {

                    if (formulaName.Equals(this.txtFormulaName.Text, StringComparison.OrdinalIgnoreCase)) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the links to the LP table. In EditMode it first clears the formula flag and name
        /// on every row linked to the original `FormulaName`. It then sets them on each row in
        /// `_newState`, so a row left out of the pending set ends up unlinked.
        /// </summary>
        private void AddAttached()
        {
            string sqlCommandText = "";
            if (this.currentMode == Mode.EditMode)
            {
                sqlCommandText = new dataLP(this.FacName, dataLocation.LocType.All).sqlContent(dataLocation.LocType.All);
            }

            using (Sql sql = new Sql())
            {
                if (sql != null)
                {
                    if (sql.ConnectionOpen)
                    {
                        string facDir = dataFacility.FacilityDir(this.FacName, sql);

                        if (this.currentMode == Mode.EditMode)
                        {
                            sqlCommandText = sqlCommandText + " AND FormulaName = @formulaName";

                            DataTable dtLP = sql.ReadDataTable(sqlCommandText, new SqlParams("@formulaName", this.FormulaName, SqlDbType.VarChar));
                            foreach (DataRow row in dtLP.Rows)
                            {
                                sqlCommandText = "UPDATE LP SET Formula = 0, FormulaName = '' WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                                SqlParams parameters = new SqlParams(new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar, false),
                                                                   new ZendeLiaSqlParam("@locName", row["LocName"], SqlDbType.VarChar, false),
                                                                   new ZendeLiaSqlParam("@parName", row["ParName"], SqlDbType.VarChar, false));
                                sql.Execute(sqlCommandText, parameters);
                            }
                        }

                        // Each pending row is matched by facility directory, location and
                        // parameter, and gets the name from the name box. That box is read-only in
                        // EditMode, so it still holds the original name.
                        foreach (DataRow row in this._newState.Rows)
                        {
                            sqlCommandText = "UPDATE LP SET Formula = 1, FormulaName = @formulaName WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            SqlParams parameters = new SqlParams(new ZendeLiaSqlParam("@formulaName", this.txtFormulaName.Text, SqlDbType.VarChar, false),
                                                                new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar, false),
                                                                new ZendeLiaSqlParam("@locName", row["LocName"], SqlDbType.VarChar, false),
                                                                new ZendeLiaSqlParam("@parName", row["ParName"], SqlDbType.VarChar, false));
                            sql.Execute(sqlCommandText, parameters);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tag must hold the ZendeLiaGrid whose DataClass is a dataFormula. Otherwise the cast
        /// throws.
        /// </summary>
        private void AddRow()
        {
            // The item is added through the data class of the grid held in `Tag`, with the
            // facility, name, formula text and remark from the form.
            dataFormula dataFormula = new dataFormula(this.FacName, dataFormula.IncludeFormulaType.None, false);
            ((dataFormula)((ZendeLiaGrid)this.Tag).DataClass).AddItem(this.FacName, this.txtFormulaName.Text, this.txtFormula.Text, this.txtRemark.Text);
        }

        /// <summary>
        /// Enables Save only when the user has AddEdit rights for formulas in the facility and the
        /// formula is not blank. In AddMode the name must also be non-empty and not a duplicate,
        /// and a facility must be set. Does nothing in ToolMode.
        /// </summary>
        public void Verify()
        {
            if (this.currentMode == Mode.ToolMode) return;
            SecurityType security = dataUserSecurity.GetSecurityType(this.txtFacName.Text, SecuritySection.Formula);

            if (this._btnSave != null)
            {
                if (!EnumEx.ContainsFlag(security, SecurityType.AddEdit))
                {
                    this._btnSave.Enabled = false;
                }
                else if (string.IsNullOrEmpty(this.txtFormula.Text) || string.IsNullOrEmpty(this.txtFormula.Text.Trim()))
                {
                    this._btnSave.Enabled = false;
                }
                else if (this.currentMode == Mode.AddMode && (this.CheckDuplicate() || string.IsNullOrEmpty(this.FacName)))
                {
                    this._btnSave.Enabled = false;
                }
                else
                {
                    this._btnSave.Enabled = true;
                }
            }

            this.btnAttachedLP.Enabled = !string.IsNullOrEmpty(this.FacName);
        }

        /// <summary>
        /// Works out the preview value for the selection, or for the whole formula if nothing is
        /// selected, and shows it. Any exception clears the result instead of reaching the user.
        /// </summary>
        private void DoRefresh()
        {
            this.tmrFormula.Stop();
            try
            {
                if (!this.DesignMode && !string.IsNullOrEmpty(this.txtFormula.Text))
                {
                    string state = null, locName = null;

                    // The default location is held as "Loc:Par" and split at the first colon. For
                    // example "North:Flow" gives "North" and "Flow". Text without a colon makes
                    // `Substring` throw, which the catch turns into an empty result.
                    if (this.txtDefaultLoc.Text != string.Empty)
                    {
                        string location = this.txtDefaultLoc.Text;
                        state = location.Substring(0, location.IndexOf(':'));
                        location = location.Remove(0, state.Length + 1);
                        locName = location;
                    }

                    DateTime dtStart = userVars.ModeDebug && this.currentMode == Mode.ToolMode ? DateTime.Now : new DateTime();
                    string txtSingleLPData = string.IsNullOrEmpty(this.txtFormula.SelectedText) ? this.txtFormula.Text : this.txtFormula.SelectedText;
                    // Without a facility there is nothing to evaluate against, so the result is
                    // blank. The test-data option chooses whether the values typed into the test
                    // boxes are used instead of the database.
                    TypedData tdFormulaTest = string.IsNullOrEmpty(this.FacName) ?
                        TypedData.Blank :
                        dataFormula.GetValue(txtSingleLPData, this.FacName, state, locName, StringEx.ToDateTime(this.txtDate.Text), true, this.rdoTestData.Checked, TypedData.GenericMethod.Preserve, false);
                    DateTime dtEnd = userVars.ModeDebug && this.currentMode == Mode.ToolMode ? DateTime.Now : new DateTime();

                    string strFormulaTest = tdFormulaTest.ToString();
                    // A string `Tag` is added in brackets. For example a value "5" with tag "m3"
                    // shows "5 (m3)"; an empty value shows just "(m3)".
                    strFormulaTest += tdFormulaTest.Tag is string ? (string.IsNullOrEmpty(strFormulaTest) ? null : " ") + "(" + ((string)tdFormulaTest.Tag) + ")" : null;
                    string strTextSelected = !string.IsNullOrEmpty(strFormulaTest) && this.txtFormula.SelectedText != this.txtFormula.Text && !string.IsNullOrEmpty(this.txtFormula.SelectedText) ? "(Selected Text): " : null;

                    // Only the calculator in debug mode times the evaluation, adding for example "
                    // (0.125 sec)".
                    if (userVars.ModeDebug && this.currentMode == Mode.ToolMode)
                    {
                        strFormulaTest = strFormulaTest + " (" + (dtEnd - dtStart).TotalSeconds.ToString("F3") + " sec)";
                    }

                    this.txtTestResult.Text = strTextSelected + strFormulaTest;
                    return;
                }
            }
            catch { }

            this.txtTestResult.Text = null;
        }

        /// <summary>
        /// Runs `ThreadProc` on a thread-pool thread with the icon as its state object.
        /// </summary>
        public static void ShowAsTool(Icon Icon)
        {
            ThreadPool.QueueUserWorkItem(ThreadProc, Icon);
        }

        /// <summary>
        /// Finds an open calculator by the form name "Formula_Tool". If there is none, it creates
        /// one and shows it modally on this thread; that call blocks until it closes. If one
        /// exists, it brings it forward through a thread-safe activation.
        /// </summary>
        public static void ThreadProc(Object stateInfo)
        {
            frmFormula frmTool = System.Windows.Forms.Application.OpenForms["Formula_Tool"] as frmFormula;
            if (frmTool == null)
            {
                frmTool = new frmFormula(Mode.ToolMode, false);
                frmTool.Name = "Formula_Tool";
                frmTool.Icon = (Icon)stateInfo;
                frmTool.TopLevel = true;
                frmTool.StartPosition = FormStartPosition.CenterScreen;
                FormEx.ShowDialog(frmTool);
                frmTool.Close();
            }
            else
            {
                frmTool.ActivateThreadSafe();
            }
        }
        #endregion
    }
}
