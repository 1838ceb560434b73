/*
 * A dialog that adds or edits one JournalActionTypes row for a facility. Load builds the Save
 * button and, for an ID above zero, fills the fields from the database. The Validated and picker
 * handlers on the facility and action name boxes write messages into the error provider, and
 * SetSaveButtonEnable reads those messages and the field texts to enable Save. btnSave_Click runs
 * an UPDATE in edit mode and an INSERT otherwise, and stores the new identity in
 * AddedActionTypeID. On success it closes with OK, and FormClosing turns every other close into
 * Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace ZendeLia {
    public partial class frmAddJournalActionType : ZendeLiaForm {
        #region Private Member Variables ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Key of the row to load and, in edit mode, to update; the parameterless constructor
        /// passes 0, and Load only queries when it is above zero.
        /// </summary>
        int _actionTypeID;
        #endregion //////////////////////////////////////////////////////////////////////////////////////////////////

        #region Constructors ////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Defaults to a blank add dialog: addMode with no row to load.
        /// </summary>
        public frmAddJournalActionType() : this(MultiEdit.Mode.addMode, 0) {
        }
        /// <summary>
        /// Picks the statement in btnSave_Click and decides whether the facility is locked and
        /// whether the duplicate-name checks run.
        /// </summary>
        private MultiEdit.Mode _mode = MultiEdit.Mode.addMode;
        public frmAddJournalActionType(MultiEdit.Mode Mode, int ActionTypeID) {
            InitializeComponent();

            this.DialogResult = DialogResult.None;
            // CenterParent is chosen when the form has no ParentForm at this point, CenterScreen
            // otherwise.
            this.StartPosition = (this.ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            _mode = Mode;
            _actionTypeID = ActionTypeID;
        }
        #endregion //////////////////////////////////////////////////////////////////////////////////////////////////

        #region Form Events /////////////////////////////////////////////////////////////////////////////////////////
        private void frmAddJournalActionType_Load(object sender, EventArgs e) {
            #region Initially Populate Form /////////////////////////////////////////////////////////////////////////
            // Follows the ID rather than the mode, so addSimilarMode with ID 12 shows the edit
            // caption.
            toolStrip.ZendeLia_StatusText = (_actionTypeID == 0) ? "Add New Journal Action Type" : "Edit Journal Action Type"; ;
            // btnSave exists only from here on; SetSaveButtonEnable writes btnSave.Enabled, so the
            // validation handlers rely on Load having run first.
            btnSave = new ToolStripButton();
            btnSave.Name = "btnSave";
            btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            btnSave.Alignment = ToolStripItemAlignment.Right;
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            toolStrip.Items.Add(btnSave);

            // ToolStripItem.Alignment takes effect only in a stack-with-overflow layout, so the
            // Table layout set by the designer is replaced so that Save sits on the right.
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            #endregion //////////////////////////////////////////////////////////////////////////////////////////////

            #region Populate Edit Mode Info /////////////////////////////////////////////////////////////////////////
            // Runs for any mode given an ID, so addSimilarMode with ID 12 prefills from row 12 but
            // leaves the facility editable, since only editMode locks it below.
            if (_actionTypeID > 0) {
                using (Sql sql = new Sql()) {
                    if ((sql != null) && (sql.ConnectionOpen)) {
                        // Joins Facility on Directory = FacDir so the box shows the facility name
                        // rather than its directory; only the first row is used, and with no row
                        // the fields stay blank.
                        const string SQL = "SELECT t2.FacName, ActionName, Comments FROM JournalActionTypes AS t1 INNER JOIN Facility AS t2 ON t2.Directory = t1.FacDir WHERE ActionTypeID = @actionTypeID";
                        DataTable dt = sql.ReadDataTable(SQL, new SqlParams("@actionTypeID", _actionTypeID, SqlDbType.Int));
                        if (dt.Rows.Count > 0) {
                            DataRow dr = dt.Rows[0];
                            // The as cast turns a DBNull column into null, which leaves the
                            // TextBox empty.
                            atbFacName.Text = dr["FacName"] as string;
                            txtActionName.Text = dr["ActionName"] as string;
                            txtComments.Text = dr["Comments"] as string;
                        }
                    }
                }

                // The facility cannot change in edit mode because the UPDATE never sets FacDir.
                if (_mode == MultiEdit.Mode.editMode) {
                    this.atbFacName.ReadOnly = true;
                    this.atbFacName.ZendeLia_Mode = ZendeLiaTextBoxMode.Normal;
                }
            }

            // In add modes Save starts disabled and is enabled only after SetSaveButtonEnable runs
            // following validation; in edit mode the loaded values are taken as valid.
            this.btnSave.Enabled = (_mode == MultiEdit.Mode.editMode);
            #endregion //////////////////////////////////////////////////////////////////////////////////////////////
        }

        private void frmAddJournalActionType_FormClosing(object sender, FormClosingEventArgs e) {
            // Keeps the OK set by a successful save; a close by any other route becomes Cancel, so
            // the caller never receives None.
            if (this.DialogResult != DialogResult.OK) {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            using (Sql sql = new Sql()) {
                if ((sql != null) && (sql.ConnectionOpen)) {
                    //Edit or Add
                    string SQL;
                    // editMode updates by ID; addMode, addSimilarMode and any other value insert.
                    switch (_mode) {
                        case MultiEdit.Mode.editMode:
                            SQL = "UPDATE JournalActionTypes SET ActionName = @actionName, Comments = @comments WHERE ActionTypeID = @actionTypeID";
                            break;
                        case MultiEdit.Mode.addMode:
                        default:
                            SQL = "INSERT INTO JournalActionTypes (FacDir, ActionName, Comments) VALUES (@facDir, @actionName, @comments)";
                            break;
                    }

                    #region SQL Parameters //////////////////////////////////////////////////////////////////////////
                    SqlParams sp = new SqlParams();
                    // The insert needs the facility directory, looked up from the facility name
                    // over this same connection.
                    if (_mode != MultiEdit.Mode.editMode) {
                        sp.Add("@facDir", dataFacility.FacilityDir(atbFacName.Text, sql), SqlDbType.VarChar, false);
                    }
                    sp.Add("@actionName", txtActionName.Text, SqlDbType.VarChar, false);
                    sp.Add("@comments", txtComments.Text, SqlDbType.VarChar, false);

                    // Only the UPDATE has a WHERE on the ID.
                    if (_mode == MultiEdit.Mode.editMode) {
                        //Not used in the add mode.
                        sp.Add("@actionTypeID", _actionTypeID, SqlDbType.Int, false);
                    }
                    #endregion //////////////////////////////////////////////////////////////////////////////////////

                    bool successful = true;
                    // The new identity is read over the same connection straight after the insert;
                    // the save counts as successful only if that ID is above zero.
                    if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.addSimilarMode) {
                        // Reset first so a failed insert does not leave an ID from an earlier
                        // save.
                        AddedActionTypeID = 0;
                        successful = successful && sql.Execute(SQL, sp);
                        if (successful) {
                            AddedActionTypeID = sql.ReadInt(GlobalVars.IdentitySQL);
                        }
                        successful = successful && (AddedActionTypeID > 0);
                    }
                    else {
                        successful = successful && sql.Execute(SQL, sp);
                    }

                    // On failure the dialog stays open and nothing is shown here.
                    if (successful) {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }
        #endregion //////////////////////////////////////////////////////////////////////////////////////////////////

        #region Text Box Validated Events ///////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Both errors are cleared because a new facility changes the outcome of the duplicate-name
        /// check as well as the facility check.
        /// </summary>
        private void atbFacName_OnButtonClick(object sender, EventArgs e) {
            this.errorProvider.SetError(this.atbFacName, null);
            this.errorProvider.SetError(this.txtActionName, null);

            // A null row leaves the text unchanged and both errors cleared before Save is
            // re-evaluated.
            DataRow dr = new dataFacility().GetSelectedItem(this, null);
            if (dr != null) {
                this.atbFacName.Text = (string)dr["FacName"];
                // Below AddEdit for Pre_EventJournal marks the facility and skips the duplicate
                // check; no existence check is made here because the name comes from the picker.
                if (dataUserSecurity.GetSecurityType(this.atbFacName.Text, SecuritySection.Pre_EventJournal) < SecurityType.AddEdit) {
                    this.errorProvider.SetError(this.atbFacName, "No permission");
                }
                else if (_mode != MultiEdit.Mode.editMode) {
                    using (Sql sql = new Sql()) {
                        if ((sql != null) && (sql.ConnectionOpen)) {
                            // Yields 1 when the facility already has this action name, for example
                            // typing Call where that facility already has Call.
                            string SQL = "SELECT 1 FROM JournalActionTypes WHERE EXISTS(SELECT * FROM JournalActionTypes WHERE FacDir = @facDir AND ActionName = @actionName)";
                            SqlParams sp = new SqlParams(
                                new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(atbFacName.Text, sql), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@actionName", txtActionName.Text, SqlDbType.VarChar, false)
                            );
                            if (sql.ReadInt(SQL, sp) == 1) {
                                this.errorProvider.SetError(this.txtActionName, "Action Type already exists");
                            }
                        }
                    }
                }
            }

            SetSaveButtonEnable();
        }
        /// <summary>
        /// Trims the text, then runs the existence, permission and duplicate checks in that order,
        /// stopping at the first that sets an error; an empty facility gets no error, but Save
        /// stays disabled because the text is empty.
        /// </summary>
        private void atbFacName_Validated(object sender, EventArgs e) {
            atbFacName.Text = atbFacName.Text.Trim();

            this.errorProvider.SetError(this.atbFacName, null);
            this.errorProvider.SetError(this.txtActionName, null);

            if (!string.IsNullOrEmpty(atbFacName.Text)) {
                if (!new dataFacility().ItemExists(atbFacName.Text)) {
                    errorProvider.SetError(this.atbFacName, "Does not exist");
                }
                else if (dataUserSecurity.GetSecurityType(atbFacName.Text, SecuritySection.Pre_EventJournal) < SecurityType.AddEdit) {
                    errorProvider.SetError(this.atbFacName, "No permission");
                }
                else if (_mode != MultiEdit.Mode.editMode) {
                    using (Sql sql = new Sql()) {
                        if ((sql != null) && (sql.ConnectionOpen)) {
                            string SQL = "SELECT 1 FROM JournalActionTypes WHERE EXISTS(SELECT * FROM JournalActionTypes WHERE FacDir = @facDir AND ActionName = @actionName)";
                            SqlParams sp = new SqlParams(
                                new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(atbFacName.Text, sql), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@actionName", txtActionName.Text, SqlDbType.VarChar, false)
                            );
                            if (sql.ReadInt(SQL, sp) == 1) {
                                this.errorProvider.SetError(this.txtActionName, "Action Type already exists");
                            }
                        }
                    }
                }
            }

            SetSaveButtonEnable();
        }
        /// <summary>
        /// Only the duplicate check runs here, and only outside edit mode; just the name error is
        /// cleared, so an existing facility error is kept.
        /// </summary>
        private void txtActionName_Validated(object sender, EventArgs e) {
            txtActionName.Text = txtActionName.Text.Trim();

            this.errorProvider.SetError(this.txtActionName, null);
            if (!string.IsNullOrEmpty(txtActionName.Text)) {
                if (_mode != MultiEdit.Mode.editMode) {
                    using (Sql sql = new Sql()) {
                        if ((sql != null) && (sql.ConnectionOpen)) {
                            string SQL = "SELECT 1 FROM JournalActionTypes WHERE EXISTS(SELECT * FROM JournalActionTypes WHERE FacDir = @facDir AND ActionName = @actionName)";
                            SqlParams sp = new SqlParams(
                                new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(atbFacName.Text, sql), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@actionName", txtActionName.Text, SqlDbType.VarChar, false)
                            );
                            if (sql.ReadInt(SQL, sp) == 1) {
                                this.errorProvider.SetError(this.txtActionName, "Action Type already exists");
                            }
                        }
                    }
                }
            }

            SetSaveButtonEnable();
        }
        private void txtComments_Validated(object sender, EventArgs e) {
            //No validation, but needs to be here to set the Save button.
            SetSaveButtonEnable();
        }
        #endregion //////////////////////////////////////////////////////////////////////////////////////////////////

        #region Private Helper Functions ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Save is enabled only when facility and action name are both non-empty and neither has
        /// error text, for example facility filled but name "Action Type already exists" gives
        /// false; comments never affect it.
        /// </summary>
        private void SetSaveButtonEnable() {
            bool canSave = true;
            canSave &= !string.IsNullOrEmpty(this.atbFacName.Text);
            canSave &= string.IsNullOrEmpty(this.errorProvider.GetError(this.atbFacName));
            canSave &= !string.IsNullOrEmpty(this.txtActionName.Text);
            canSave &= string.IsNullOrEmpty(this.errorProvider.GetError(this.txtActionName));
            btnSave.Enabled = canSave;
        }
        #endregion //////////////////////////////////////////////////////////////////////////////////////////////////
    }
}
