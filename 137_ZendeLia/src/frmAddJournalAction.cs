/*
 * Dialog that adds or edits one action of a journal event in the JournalActions table. The
 * constructor checks the event ID and stores the mode and IDs. Load adds the Save button and, when
 * an action ID is given, fills the fields from the stored row. Each field's Validated handler and
 * both picker buttons call SetSaveButtonEnable, which gates Save on a date and an action type.
 * Save runs an UPDATE or an INSERT depending on the mode and, on success, sets DialogResult to OK
 * and closes. Add modes also expose the new row's ID through AddedActionID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmAddJournalAction : ZendeLiaForm
    {
        /// <summary>
        /// Add mode with ActionID 0, so Load shows the "Add" text and starts with Save disabled.
        /// </summary>
        public frmAddJournalAction(int EventID) : this(MultiEdit.Mode.addMode, EventID, 0)
        {
        }

        public frmAddJournalAction(MultiEdit.Mode Mode, int EventID, int ActionID)
        {
            // Rejects an event ID below 1 before any controls are built.
            if (EventID < 1)
            {
                throw new ArgumentException("Parameter 'EventID' must be valid record ID greater than zero.", "EventID");
            }

            InitializeComponent();

            // Init Start position
            base.DialogResult = DialogResult.None;
            base.StartPosition = (this.ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            // Init private members
            _mode = Mode;
            _eventID = EventID;
            _actionID = ActionID;
        }

        private MultiEdit.Mode _mode = MultiEdit.Mode.addMode;
        private int _eventID;
        private int _actionID;
        private ToolStripButton btnSave;
        /// <summary>
        /// Reset to 0 on each add attempt and set to the identity value only after a successful
        /// insert; it stays 0 in edit mode.
        /// </summary>
        public int AddedActionID;

        /// <summary>
        /// The status text and the row loading below depend on _actionID, not on _mode, so the
        /// caller must pass a matching pair.
        /// </summary>
        private void frmAddJournalAction_Load(object sender, EventArgs e)
        {
            // Add toolstrip buttons and status display
            this.toolStrip.ZendeLia_StatusText = (_actionID == 0) ? "Add New Journal Action" : "Edit Journal Action";
            this.btnSave = new ToolStripButton();
            this.btnSave.Name = "btnSave";
            this.btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            this.btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.btnSave.Alignment = ToolStripItemAlignment.Right;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(btnSave_Click);
            this.toolStrip.Items.Add(btnSave);
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            if (_actionID > 0)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        var queryText = "SELECT ActionDate, ActionType, ByUser, Comments FROM JournalActions WHERE ActionID = @actionID AND EventID = @eventID";
                        var queryParams = new SqlParams(new[] {
                            new ZendeLiaSqlParam("@actionID", _actionID, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@eventID",  _eventID, SqlDbType.Int, false)});

                        var table = sql.ReadDataTable(queryText, queryParams);
                        // When no row matches both the action and the event, the fields stay
                        // empty.
                        if (table.Rows.Count > 0)
                        {
                            var row = table.Rows[0];
                            // TypedDateTime's Value is taken as DateTime ticks, and the result is
                            // shown in userVars.dateFormat.
                            this.atbActionDateTime.Text = (new DateTime(new TypedDateTime(row["ActionDate"]).Value)).ToString(userVars.dateFormat);
                            this.atbActionType.Text = row["ActionType"] as string;
                            this.atbByUser.Text = row["ByUser"] as string;
                            this.txtComments.Text = row["Comments"] as string;
                        }
                    }
                }
            }
            else
            {
                // A new action starts with Save disabled until the required fields are filled; an
                // edit starts enabled.
                this.btnSave.Enabled = false;
            }
        }

        private void frmAddJournalAction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close that did not come from a successful save, including the window's close
            // box, reports Cancel to the caller.
            if (this.DialogResult != DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string queryText;
                    if (_mode == MultiEdit.Mode.editMode)
                    {
                        queryText = "UPDATE JournalActions SET ActionDate = @actionDate, ActionType = @actionType, ByUser = @byUser, Comments = @comment WHERE ActionID = @actionID AND EventID = @eventID";
                    }
                    else
                    {
                        queryText = "INSERT INTO JournalActions (EventID, ActionDate, ActionType, ByUser, Comments) VALUES (@eventID, @actionDate, @actionType, @byUser, @comment)";
                    }
                    var queryParams = new SqlParams();
                    // Add modes bind @eventID first for the INSERT; edit mode binds @actionID and
                    // @eventID after the other values.
                    if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.addSimilarMode)
                    {
                        queryParams.Add("@eventID", _eventID, SqlDbType.Int, false);
                    }
                    // The date text is parsed when Save is clicked and stored as a YYYYMMDDHHMM
                    // string in a VarChar column.
                    queryParams.Add("@actionDate", atbActionDateTime.Text.ToDateTime().ToYYYYMMDDHHMM(), SqlDbType.VarChar, false);
                    queryParams.Add("@actionType", atbActionType.Text, SqlDbType.VarChar, false);
                    queryParams.Add("@byUser", atbByUser.Text, SqlDbType.VarChar, false);
                    queryParams.Add("@comment", txtComments.Text, SqlDbType.VarChar, false);
                    if (_mode == MultiEdit.Mode.editMode)
                    {
                        queryParams.Add("@actionID", _actionID, SqlDbType.Int, false);
                        queryParams.Add("@eventID", _eventID, SqlDbType.Int, false);
                    }

                    bool success = true;

                    // Add/AddSimilar
                    if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.addSimilarMode)
                    {
                        AddedActionID = 0;

                        // After the insert, the identity is read with GlobalVars.IdentitySQL on
                        // the same connection; an add counts as successful only if that ID is
                        // above zero.
                        success = success && sql.Execute(queryText, queryParams);

                        if (success)
                        {
                            // Success, query for the ID
                            AddedActionID = sql.ReadInt(GlobalVars.IdentitySQL);
                        }

                        // Check for success
                        success = success && (AddedActionID > 0);
                    }
                    // Edit
                    else
                    {
                        success = success && sql.Execute(queryText, queryParams);
                    }

                    // Check for full success
                    if (success)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }

        private void atbActionDateTime_Validated(object sender, EventArgs e)
        {
            SetSaveButtonEnable();
        }

        private void atbActionType_OnButtonClick(object sender, EventArgs e)
        {
            // GetSelectedItem returns null when nothing is chosen, and then the text is left
            // alone. The action type's default comments are copied only into an empty comments
            // box, so text already typed is kept.
            DataRow response = new dataJournalActionTypes().GetSelectedItem(this);
            if (response != null)
            {
                this.atbActionType.Text = response["ActionName"] as string;
                if (string.IsNullOrEmpty(this.txtComments.Text))
                {
                    this.txtComments.Text = response["Comments"] as string;
                }
            }
            SetSaveButtonEnable();
        }

        private void atbActionType_Validated(object sender, EventArgs e)
        {
            // Trimming happens before the check, so an action type of only spaces counts as empty.
            atbActionType.Text = atbActionType.Text.Trim();
            SetSaveButtonEnable();
        }

        private void atbByUser_OnButtonClick(object sender, EventArgs e)
        {
            DataRow response = new dataJournalUsers().GetSelectedItem(this);
            if (response != null)
            {
                this.atbByUser.Text = response["UserName"] as string;
            }
            SetSaveButtonEnable();
        }

        private void atbByUser_Validated(object sender, EventArgs e)
        {
            atbByUser.Text = atbByUser.Text.Trim();
            SetSaveButtonEnable();
        }

        private void txtComments_Validated(object sender, EventArgs e)
        {
            SetSaveButtonEnable();
        }

        /// <summary>
        /// Only the date and action type are required, matching the asterisked labels. The date is
        /// checked only for being non-empty; it is parsed when Save is clicked.
        /// </summary>
        private void SetSaveButtonEnable()
        {
            bool enabled = true;
            enabled = enabled && !string.IsNullOrEmpty(this.atbActionDateTime.Text);
            enabled = enabled && !string.IsNullOrEmpty(this.atbActionType.Text);
            this.btnSave.Enabled = enabled;
        }
    }
}
