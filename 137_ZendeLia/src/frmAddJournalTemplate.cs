/*
 * Asks the user for a facility and a new template name and returns them to the caller through
 * FacDir and TemplateName, without writing anything to the database. Picking or typing a facility
 * sets _facDir and checks the user's event journal permission; the name is checked against
 * JournalTemplates for the same facility. Each check puts its result in the ErrorProvider, and
 * SetSaveButtonEnable turns those results into the Save button state. Save only closes the form
 * with OK, and any other close reports Cancel.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ZendeLia
{
    public partial class frmAddJournalTemplate : ZendeLiaForm
    {
        private ToolStripButton btnSave;
        /// <summary>
        /// Holds the directory of the last facility that was picked or found to exist, and callers
        /// read it through FacDir after OK.
        /// </summary>
        private string _facDir = "";

        public string FacDir { get { return _facDir; } }
        /// <summary>
        /// Reads the text box directly, so the value is trimmed once txtTemplateName_Validated has
        /// run.
        /// </summary>
        public string TemplateName { get { return this.txtTemplateName.Text; } }

        public frmAddJournalTemplate()
        {
            InitializeComponent();
            this.DialogResult = System.Windows.Forms.DialogResult.None;
            this.StartPosition = (this.ParentForm == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent);
        }

        private void frmAddJournalTemplate_Load(object sender, EventArgs e)
        {
            help.SetHelpKeyword(this, "dataJournalTemplates.htm");

            this.btnSave = new ToolStripButton();
            this.btnSave.Name = "btnSave";
            this.btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            this.btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.btnSave.Alignment = ToolStripItemAlignment.Right;
            this.btnSave.Text = "Save";
            // Starts disabled because both fields are empty when the form opens.
            this.btnSave.Enabled = false;
            this.btnSave.Click += new EventHandler(btnSave_Click);
            this.toolStrip.Items.Add(btnSave);
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        private void frmAddJournalTemplate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The caller does the saving with FacDir and TemplateName; this handler only confirms the
        /// dialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void atbFacName_OnButtonClick(object sender, EventArgs e)
        {
            DataRow DataRow = new dataFacility().GetSelectedItem(this);
            if (DataRow != null)
            {
                this.atbFacName.Text = (string)DataRow["FacName"];
                // The picker row already has the directory, so no extra lookup is needed here,
                // unlike the typed-name path.
                _facDir = (string)DataRow["Directory"];

                bool blOK = dataUserSecurity.GetSecurityType(this.atbFacName.Text, SecuritySection.Pre_EventJournal) >= SecurityType.AddEdit;

                errorProvider.SetError(atbFacName, blOK ? null : "No permission");
            }

            SetSaveButtonEnable();
        }

        private void atbFacName_Validated(object sender, EventArgs e)
        {
            // Trimming first makes a name of only spaces count as empty, so no error is set for
            // it.
            this.atbFacName.Text = this.atbFacName.Text.Trim();

            errorProvider.SetError(atbFacName, null);

            if (!string.IsNullOrEmpty(atbFacName.Text))
            {
                if (!new dataFacility().ItemExists(this.atbFacName.Text))
                {
                    errorProvider.SetError(atbFacName, "Does not exist");
                }
                else
                {
                    // _facDir is set before the permission check, so it holds the facility's
                    // directory even when that check fails.
                    _facDir = dataFacility.FacilityDir(this.atbFacName.Text);

                    bool blOK = dataUserSecurity.GetSecurityType(this.atbFacName.Text, SecuritySection.Pre_EventJournal) >= SecurityType.AddEdit;

                    if (!blOK)
                    {
                        errorProvider.SetError(atbFacName, "No permission");
                    }
                }
            }

            SetSaveButtonEnable();
        }

        /// <summary>
        /// The name is checked per facility: the same name under a different FacDir gives no error.
        /// With no facility entered, the query is skipped.
        /// </summary>
        private void txtTemplateName_Validated(object sender, EventArgs e)
        {
            this.txtTemplateName.Text = this.txtTemplateName.Text.Trim();

            if (!string.IsNullOrEmpty(atbFacName.Text))
            {
                using (Sql Sql = new Sql())
                {
                    if (Sql != null && Sql.ConnectionOpen)
                    {
                        string facDir = dataFacility.FacilityDir(this.atbFacName.Text, Sql);

                        string stSql = "SELECT COUNT(*) FROM JournalTemplates WHERE FacDir = @facDir AND TemplateName = @templateName";

                        SqlParams SqlParams = new SqlParams()
                        {
                                new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@templateName", this.txtTemplateName.Text, SqlDbType.VarChar)
                        };

                        bool blExists = Sql.ReadInt(stSql, SqlParams) > 0;

                        errorProvider.SetError(txtTemplateName, (blExists ? "Name already exists" : null));
                    }
                }
            }

            SetSaveButtonEnable();
        }

        /// <summary>
        /// Save needs both fields filled and no error on either of them.
        /// </summary>
        private void SetSaveButtonEnable()
        {
            bool blEnable = true;

            blEnable &= !string.IsNullOrEmpty(atbFacName.Text);
            blEnable &= string.IsNullOrEmpty(errorProvider.GetError(atbFacName));
            blEnable &= !string.IsNullOrEmpty(txtTemplateName.Text);
            blEnable &= string.IsNullOrEmpty(errorProvider.GetError(txtTemplateName));

            btnSave.Enabled = blEnable;
        }
    }
}
