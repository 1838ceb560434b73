/*
 * Adds a journal event type for a facility, or edits the event name and comments of an existing
 * one, writing straight to the JournalEventTypes table. The constructor records the mode and the
 * event type ID, and Load then builds the Save button and, for an existing ID, fills the fields
 * from the database. Each field's Validated handler or the facility picker sets ErrorProvider
 * messages, then calls SetSaveButtonEnable, which uses those messages as the gate for saving. Save
 * runs an UPDATE or an INSERT by mode and closes with OK only if the write succeeds; every other
 * close leaves the dialog result as Cancel.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ZendeLia
{
    public partial class frmAddJournalEventType : ZendeLiaForm
    {
        /// <summary>
        /// The parameterless form opens in add mode with event type ID 0, so Load reads nothing
        /// from the database.
        /// </summary>
        public frmAddJournalEventType()
            : this(MultiEdit.Mode.addMode, 0)
        {
        }

        /// <summary>
        /// Zero means no existing row: Load skips the database read and shows the "Add New" status
        /// text.
        /// </summary>
        private int _eventTypeID = 0;
        private ToolStripButton btnSave;
        /// <summary>
        /// Set only after a successful insert to the ID read back on the same connection; it stays
        /// 0 after an edit or a failed insert.
        /// </summary>
        public int AddedEventTypeID;

        private MultiEdit.Mode _mode = MultiEdit.Mode.addMode;

        public frmAddJournalEventType(MultiEdit.Mode Mode, int EventTypeID)
        {
            InitializeComponent();
            // Starts at None so that FormClosing can tell a successful save (OK) from any other
            // close.
            this.DialogResult = System.Windows.Forms.DialogResult.None;
            this.StartPosition = (this.ParentForm == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent);

            _mode = Mode;
            _eventTypeID = EventTypeID;
        }

        /// <summary>
        /// Load runs after the constructor, so _mode and _eventTypeID are already set when the
        /// toolbar and fields are prepared.
        /// </summary>
        private void frmAddJournalEventType_Load(object sender, EventArgs e)
        {
            this.toolStrip.ZendeLia_StatusText = (_eventTypeID == 0 ? "Add New Journal Event Type" : "Edit Journal Event Type");

            this.btnSave = new ToolStripButton();
            this.btnSave.Name = "btnSave";
            this.btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            this.btnSave.Alignment = ToolStripItemAlignment.Right;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(btnSave_Click);
            this.toolStrip.Items.Add(btnSave);
            // The designer gives the strip a Table layout; switching to
            // HorizontalStackWithOverflow lets the right-aligned Save button sit at the far end.
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // Fields are filled for any positive ID, not only in edit mode, so add-similar mode
            // starts from a copy of an existing type.
            if (_eventTypeID > 0)
            {
                using (Sql Sql = new Sql())
                {
                    if (Sql != null && Sql.ConnectionOpen)
                    {
                        string stSql = "SELECT t2.FacName, EventName, Comments "
                                     + "FROM JournalEventTypes AS t1 INNER JOIN Facility AS t2 ON t2.Directory = t1.FacDir "
                                     + "WHERE EventTypeID = @eventTypeID";
                        // The inner join means a type whose FacDir has no Facility row returns no
                        // rows, and the fields stay empty.
                        DataTable DataTable = Sql.ReadDataTable(stSql, new SqlParams("@eventTypeID", _eventTypeID, SqlDbType.Int));

                        // The "as string" casts turn a database NULL into null, so the text box is
                        // left empty.
                        if (DataTable.Rows.Count > 0)
                        {
                            DataRow DataRow = DataTable.Rows[0];

                            atbFacName.Text = DataRow["FacName"] as string;
                            txtEventName.Text = DataRow["EventName"] as string;
                            txtComments.Text = DataRow["Comments"] as string;
                        }
                    }
                }

                // In edit mode the facility cannot be changed, because the UPDATE in btnSave_Click
                // writes only the name and comments.
                if (_mode == MultiEdit.Mode.editMode)
                {
                    this.atbFacName.ReadOnly = true;
                    this.atbFacName.ZendeLia_Mode = ZendeLiaTextBoxMode.Normal;
                }
            }

            this.btnSave.Enabled = (_mode == MultiEdit.Mode.editMode);        // For Add mode want Save disabled until the required fields are filled in.
        }

        /// <summary>
        /// Any close that is not a completed save, such as the window's close box, reports Cancel
        /// to the caller.
        /// </summary>
        private void frmAddJournalEventType_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            using (Sql Sql = new Sql())
            {
                if (Sql != null && Sql.ConnectionOpen)
                {
                    string stSql = "";

                    if (_mode == MultiEdit.Mode.editMode)
                    {
                        stSql = "UPDATE JournalEventTypes SET EventName = @eventName, Comments = @comments WHERE EventTypeID = @eventTypeID";
                    }
                    else
                    {
                        stSql = "INSERT INTO JournalEventTypes (FacDir, EventName, Comments) VALUES (@facDir, @eventName, @comments)";
                    }

                    SqlParams SqlParams = new SqlParams();

                    if (_mode != MultiEdit.Mode.editMode)
                    {
                        // The facility directory is looked up by name on the open connection,
                        // because the table stores FacDir and not the facility name.
                        SqlParams.Add("@facDir", dataFacility.FacilityDir(this.atbFacName.Text, Sql), SqlDbType.VarChar);
                    }
                    SqlParams.Add("@eventName", this.txtEventName.Text, SqlDbType.VarChar);
                    SqlParams.Add("@comments", this.txtComments.Text, SqlDbType.VarChar);

                    if (_mode == MultiEdit.Mode.editMode)
                    {
                        SqlParams.Add("@eventTypeID", _eventTypeID, SqlDbType.Int);
                    }

                    bool blOK = true;

                    // After an insert, the new ID is read back on the same connection, and the
                    // save counts as done only if that ID is positive. For example, if Execute
                    // succeeds but the read returns 0, blOK becomes false and the form stays open.
                    if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.addSimilarMode)
                    {
                        AddedEventTypeID = 0;
                        blOK &= Sql.Execute(stSql, SqlParams);

                        if (blOK)
                        {
                            AddedEventTypeID = Sql.ReadInt(GlobalVars.IdentitySQL);
                        }

                        blOK &= (AddedEventTypeID > 0);
                    }
                    else
                    {
                        blOK &= Sql.Execute(stSql, SqlParams);
                    }

                    // On failure the form stays open with its entries, so the user can try again.
                    if (blOK)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Both errors are cleared first, because choosing a new facility can change both the
        /// permission result and the duplicate check on the event name.
        /// </summary>
        private void atbFacName_OnButtonClick(object sender, EventArgs e)
        {
            errorProvider.SetError(atbFacName, null);
            errorProvider.SetError(txtEventName, null);

            DataRow DataRow = new dataFacility().GetSelectedItem(this);
            if (DataRow != null)
            {
                this.atbFacName.Text = (string)DataRow["FacName"];

                // Users below AddEdit rights for the event journal section of the chosen facility
                // get an error, and the duplicate check is skipped.
                if (dataUserSecurity.GetSecurityType(this.atbFacName.Text, SecuritySection.Pre_EventJournal) < SecurityType.AddEdit)
                {
                    errorProvider.SetError(atbFacName, "No permission");
                }
                else if (_mode != MultiEdit.Mode.editMode)
                {
                    using (Sql Sql = new Sql())
                    {
                        if (Sql != null && Sql.ConnectionOpen)
                        {
                            // The query returns 1 when the facility already has an event type with
                            // this name; the duplicate check applies only when adding.
                            string stSql = "SELECT 1 "
                                         + "FROM JournalEventTypes "
                                         + "WHERE EXISTS(SELECT * FROM JournalEventTypes WHERE FacDir = @facDir AND EventName = @eventName)";

                            SqlParams SqlParams = new SqlParams()
                            {
                                    new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(this.atbFacName.Text, Sql), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@eventName", this.txtEventName.Text, SqlDbType.VarChar)
                            };

                            if (Sql.ReadInt(stSql, SqlParams) == 1)
                            {
                                errorProvider.SetError(txtEventName, "Event Type already exists");
                            }
                        }
                    }
                }
            }

            // Always runs, even when the picker is cancelled, so the Save button matches whatever
            // errors are currently set.
            SetSaveButtonEnable();
        }

        /// <summary>
        /// Handles a typed facility name: it checks, in order, that the facility exists, the user's
        /// permission and then a duplicate name, and stops at the first error.
        /// </summary>
        private void atbFacName_Validated(object sender, EventArgs e)
        {
            // Trimming first means a name made only of spaces counts as empty and skips every
            // check.
            this.atbFacName.Text = this.atbFacName.Text.Trim();

            errorProvider.SetError(atbFacName, null);
            errorProvider.SetError(txtEventName, null);

            if (!string.IsNullOrEmpty(atbFacName.Text))
            {
                if (!new dataFacility().ItemExists(this.atbFacName.Text))
                {
                    errorProvider.SetError(atbFacName, "Does not exist");
                }
                else if (dataUserSecurity.GetSecurityType(this.atbFacName.Text, SecuritySection.Pre_EventJournal) < SecurityType.AddEdit)
                {
                    errorProvider.SetError(atbFacName, "No permission");
                }
                else if (_mode != MultiEdit.Mode.editMode)
                {
                    using (Sql Sql = new Sql())
                    {
                        if (Sql != null && Sql.ConnectionOpen)
                        {
                            string stSql = "SELECT 1 "
                                         + "FROM JournalEventTypes "
                                         + "WHERE EXISTS(SELECT * FROM JournalEventTypes WHERE FacDir = @facDir AND EventName = @eventName)";

                            SqlParams SqlParams = new SqlParams()
                            {
                                    new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(this.atbFacName.Text, Sql), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@eventName", this.txtEventName.Text, SqlDbType.VarChar)
                            };

                            if (Sql.ReadInt(stSql, SqlParams) == 1)
                            {
                                errorProvider.SetError(txtEventName, "Event Type already exists");
                            }
                        }
                    }
                }
            }

            SetSaveButtonEnable();
        }

        /// <summary>
        /// The event name's uniqueness depends on the facility currently entered, so the same query
        /// runs again whenever either field is validated.
        /// </summary>
        private void txtEventName_Validated(object sender, EventArgs e)
        {
            this.txtEventName.Text = this.txtEventName.Text.Trim();

            errorProvider.SetError(txtEventName, null);

            // An empty name skips the query, and edit mode skips it because the row being edited
            // already holds its own name.
            if (!string.IsNullOrEmpty(txtEventName.Text) && _mode != MultiEdit.Mode.editMode)
            {
                using (Sql Sql = new Sql())
                {
                    if (Sql != null && Sql.ConnectionOpen)
                    {
                        string stSql = "SELECT 1 "
                                     + "FROM JournalEventTypes "
                                     + "WHERE EXISTS(SELECT * FROM JournalEventTypes WHERE FacDir = @facDir AND EventName = @eventName)";

                        SqlParams SqlParams = new SqlParams()
                        { 
                            new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(this.atbFacName.Text, Sql), SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@eventName", this.txtEventName.Text, SqlDbType.VarChar)
                        };

                        if (Sql.ReadInt(stSql, SqlParams) == 1)
                        {
                            errorProvider.SetError(txtEventName, "Event Type already exists");
                        }
                    }
                }
            }

            SetSaveButtonEnable();
        }

        /// <summary>
        /// Comments carry no rules; the handler only refreshes the Save state.
        /// </summary>
        private void txtComments_Validated(object sender, EventArgs e)
        {
            SetSaveButtonEnable();
        }

        /// <summary>
        /// Save is enabled only when the facility and event name are both filled in and neither has
        /// an error. For example, with the facility "North" and no errors but an empty event name,
        /// blEnable ends false.
        /// </summary>
        private void SetSaveButtonEnable()
        {
            bool blEnable = true;

            blEnable &= !string.IsNullOrEmpty(atbFacName.Text);
            blEnable &= string.IsNullOrEmpty(errorProvider.GetError(atbFacName));
            blEnable &= !string.IsNullOrEmpty(txtEventName.Text);
            blEnable &= string.IsNullOrEmpty(errorProvider.GetError(txtEventName));

            this.btnSave.Enabled = blEnable;
        }
    }

}
