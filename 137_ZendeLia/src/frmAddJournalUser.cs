/*
 * Adds or edits one JournalUsers row, which links a user name and comments to a facility. Load
 * adds the Save button at runtime and, for a positive user ID, fills the fields from the database.
 * The facility picker and the Validated handlers check that the facility exists, that the user has
 * permission, and that the name is not a duplicate. They record any problem in errorProvider and
 * then call SetSaveButtonEnable. Save runs an UPDATE in edit mode or an INSERT otherwise, and
 * closes with DialogResult.OK only when it succeeds.
 */
#region Using

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace ZendeLia
{
	public partial class frmAddJournalUser : ZendeLiaForm
	{
		#region Local Variables

		/// <summary>
		/// Edit mode means Save updates the row and no duplicate-name checks run. Every other mode,
		/// including addSimilarMode, inserts a new row.
		/// </summary>
		private MultiEdit.Mode _mode = MultiEdit.Mode.addMode;
		private int _userID;
		private System.Windows.Forms.ToolStripButton btnSave;

		/// <summary>
		/// Set only after an insert succeeds. It stays 0 if the insert or the identity read fails,
		/// and is untouched in edit mode.
		/// </summary>
		public int AddedUserID;

		#endregion

		public frmAddJournalUser()
			: this(MultiEdit.Mode.addMode, 0)
		{
		}

		public frmAddJournalUser(MultiEdit.Mode Mode, int UserID)
		{
			InitializeComponent();

			DialogResult = DialogResult.None;
			StartPosition = ParentForm == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

			_mode = Mode;
			_userID = UserID;
		}

		private void frmAddJournalUser_Load(object sender, EventArgs e)
		{
			// Chosen by _userID rather than _mode, so addSimilarMode with an existing ID still
			// shows "Edit Journal User".
			toolStrip.ZendeLia_StatusText = _userID == 0 ? "Add New Journal User" : "Edit Journal User";

			// The button is created here rather than in the designer, so btnSave is null until
			// Load runs. SetSaveButtonEnable relies on it existing.
			btnSave = new System.Windows.Forms.ToolStripButton();
			btnSave.Name = "btnSave";
			btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
			btnSave.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			btnSave.Text = "Save";
			btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.toolStrip.Items.Add(btnSave);

			toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

			// Any positive ID pre-fills the fields, so addSimilarMode starts from a copy of an
			// existing user.
			if(_userID > 0)
			{
				using (Sql sql = new Sql())
				{
					if (sql != null && sql.ConnectionOpen)
					{
						string qry = "SELECT t2.FacName, UserName, Comments FROM JournalUsers AS t1 INNER JOIN Facility AS t2 ON t2.Directory = t1.FacDir WHERE UserID = @userID";
						DataTable userTable = sql.ReadDataTable(qry,
							new SqlParams("@userID", _userID, SqlDbType.Int));

						if (userTable.Rows.Count > 0)
						{
							DataRow user = userTable.Rows[0];

							atbFacName.Text = user["FacName"] as string;
							txtUserName.Text = user["UserName"] as string;
							txtComments.Text = user["Comments"] as string;
						}
					}

					// Only edit mode locks the facility, by making it read-only and switching it
					// from Modal to Normal mode.
					if(_mode == MultiEdit.Mode.editMode)
					{
						atbFacName.ReadOnly = true;
						atbFacName.ZendeLia_Mode = ZendeLiaTextBoxMode.Normal;
					}
				}
			}

			// In edit mode Save starts enabled with the loaded values. In add modes it stays
			// disabled until validation enables it.
			btnSave.Enabled = _mode == MultiEdit.Mode.editMode;
		}

		private void frmAddJournalUser_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing by any route other than a successful save reports Cancel, so callers only
			// need to test for OK.
			if (DialogResult != DialogResult.OK)
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					string qry;

					if (_mode == MultiEdit.Mode.editMode)
						qry = "UPDATE JournalUsers SET UserName = @userName, Comments = @comments WHERE UserID = @userID";
					else
						qry = "INSERT INTO JournalUsers (FacDir, UserName, Comments) VALUES (@facDir, @userName, @comments)";

					SqlParams parms = new SqlParams();
					// @facDir is only bound for the INSERT, since the UPDATE never changes the
					// facility.
					if (_mode != MultiEdit.Mode.editMode)
						parms.Add("@facDir", dataFacility.FacilityDir(atbFacName.Text, sql), SqlDbType.VarChar, false);

					parms.Add("@userName", txtUserName.Text, SqlDbType.VarChar, false);
					parms.Add("@comments", txtComments.Text, SqlDbType.VarChar, false);

					if (_mode == MultiEdit.Mode.editMode)
						parms.Add("@userID", _userID, SqlDbType.Int, false);

					bool success = true;

					// Both add modes read back the new identity. A value of 0 or less counts as
					// failure even if the insert itself ran.
					if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.addSimilarMode)
					{
						AddedUserID = 0;

						success = success && sql.Execute(qry, parms);

						if (success)
							AddedUserID = sql.ReadInt(GlobalVars.IdentitySQL);

						success = success && AddedUserID > 0;
					}
					else
					{
						success = success && sql.Execute(qry, parms);
					}

					// On failure the dialog simply stays open, and this method shows no message.
					if (success)
					{
						DialogResult = DialogResult.OK;
						Close();
					}
				}
			}
		}

		private void atbFacName_OnButtonClick(object sender, EventArgs e)
		{
			// Both errors are cleared because a new facility changes the result of the
			// duplicate-name check.
			errorProvider.SetError(atbFacName, null);
			errorProvider.SetError(txtUserName, null);

			DataRow fac = new dataFacility("").GetSelectedItem(this);

			if (fac != null)
			{
				atbFacName.Text = (string)fac["FacName"];

				// A security level below Delete marks the facility as not permitted and skips the
				// duplicate check.
				if (dataUserSecurity.GetSecurityType(atbFacName.Text, SecuritySection.Pre_EventJournal) < SecurityType.Delete)
				{
					errorProvider.SetError(atbFacName, "No permission");
				}
				else if(_mode != MultiEdit.Mode.editMode)
				{
					using(Sql sql = new Sql())
					{
						if (sql != null && sql.ConnectionOpen)
						{
							// Returns 1 when any row already has this facility directory and user
							// name. No match gives a value other than 1.
							string qry = "SELECT 1 FROM JournalUsers WHERE EXISTS(SELECT * FROM JournalUsers WHERE FacDir = @facDir AND UserName = @userName)";
							SqlParams parms = new SqlParams(
								new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(atbFacName.Text, sql), SqlDbType.VarChar, false),
								new ZendeLiaSqlParam("@userName", txtUserName.Text, SqlDbType.VarChar, false));

							if (sql.ReadInt(qry, parms) == 1)
							{
								errorProvider.SetError(txtUserName, "User already exists");
							}
						}
					}
				}
			}

			SetSaveButtonEnable();
		}

		private void atbFacName_Validated(object sender, EventArgs e)
		{
			// Trimming happens first, so the existence, permission and duplicate checks all see
			// the trimmed name.
			atbFacName.Text = atbFacName.Text.Trim();

			errorProvider.SetError(atbFacName, null);
			errorProvider.SetError(txtUserName, null);

			if (!string.IsNullOrEmpty(atbFacName.Text))
			{
				// Existence is checked before permission, so an unknown facility shows only "Does
				// not exist".
				if (!new dataFacility("").ItemExists(atbFacName.Text))
				{
					errorProvider.SetError(atbFacName, "Does not exist");
				}
				else if (dataUserSecurity.GetSecurityType(atbFacName.Text, SecuritySection.Pre_EventJournal) < SecurityType.Delete)
				{
					errorProvider.SetError(atbFacName, "No permission");
				}
				else if (_mode != MultiEdit.Mode.editMode)
				{
					using (Sql sql = new Sql())
					{
						if (sql != null && sql.ConnectionOpen)
						{
							string qry = "SELECT 1 FROM JournalUsers WHERE EXISTS(SELECT * FROM JournalUsers WHERE FacDir = @facDir AND UserName = @userName)";
							SqlParams parms = new SqlParams(
								new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(atbFacName.Text, sql), SqlDbType.VarChar, false),
								new ZendeLiaSqlParam("@userName", txtUserName.Text, SqlDbType.VarChar, false));

							if (sql.ReadInt(qry, parms) == 1)
							{
								errorProvider.SetError(txtUserName, "User already exists");
							}
						}
					}
				}
			}

			SetSaveButtonEnable();
		}

		private void txtUserName_Validated(object sender, EventArgs e)
		{
			txtUserName.Text = txtUserName.Text.Trim();

			errorProvider.SetError(txtUserName, null);

			// An empty name, or edit mode, skips the duplicate check. The facility's error is left
			// as it was.
			if (!string.IsNullOrEmpty(txtUserName.Text) &&
				 _mode != MultiEdit.Mode.editMode)
			{
				using (Sql sql = new Sql())
				{
					if (sql != null && sql.ConnectionOpen)
					{
						string qry = "SELECT 1 FROM JournalUsers WHERE EXISTS(SELECT * FROM JournalUsers WHERE FacDir = @facDir AND UserName = @userName)";
						SqlParams parms = new SqlParams(
							new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(atbFacName.Text, sql), SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@userName", txtUserName.Text, SqlDbType.VarChar, false));

						if (sql.ReadInt(qry, parms) == 1)
						{
							errorProvider.SetError(txtUserName, "User already exists");
						}
					}
				}
			}

			SetSaveButtonEnable();
		}

		private void txtComments_Validated(object sender, EventArgs e)
		{
			SetSaveButtonEnable();
		}

		/// <summary>
		/// Save is enabled only if both fields are non-empty and neither shows an error. For
		/// example, facility "North" with user "" gives false at the third test.
		/// </summary>
		private void SetSaveButtonEnable()
		{
			bool enable = true;

			enable = enable && !string.IsNullOrEmpty(atbFacName.Text);
			enable = enable && string.IsNullOrEmpty(errorProvider.GetError(atbFacName));
			enable = enable && !string.IsNullOrEmpty(txtUserName.Text);
			enable = enable && string.IsNullOrEmpty(errorProvider.GetError(txtUserName));

			btnSave.Enabled = enable;
		}
	}
}
