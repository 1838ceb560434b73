/*
 * Lets the user configure a scheduled database backup: a zip file name and folder, an optional
 * policy for keeping multiple backup copies, and a Task Scheduler job. On load, GetScheduleInfo
 * reads the Schedules row with SchedType 0. It fills the controls from the string dictionary
 * stored in LinkData, and it writes the LinkSchedule job bytes to a temp .job file so it can list
 * that job's triggers. The Schedule Setup button passes the job through the same temp file and the
 * scheduler property sheet, and it keeps the resulting bytes in _taskBytes. Most edits end in
 * ValidateForm, which enables Save; Save writes both columns back and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using TaskScheduler;

namespace ZendeLia
{
	public class frmScheduleBackup : ZendeLiaForm
	{
		#region Member Variables

		#region Static Variables

		#endregion

		#region Member Variables

		/// <summary>
		/// Server and database used to open every Sql connection this form makes.
		/// </summary>
		private string _serverName;
		private string _dbName;

		/// <summary>
		/// Raw bytes of the scheduled job file. btnSchedSetup_Click treats a length under 2, as
		/// with this one-byte initial array, as meaning no job has been loaded yet, so it fetches
		/// the stored job from the database instead.
		/// </summary>
		private byte[] _taskBytes = new byte[1];

		#endregion

		#region Components

		private System.ComponentModel.IContainer components;

		#region Misc Components

		private ZendeLiaToolStrip statusBar_Main;

		#endregion

		#region Layout Components

		#region Top-Level Controls

		private MovableTableLayout movableTableLayout1;

		#endregion

		#region File Controls

		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.Label lblFilePath;
		private System.Windows.Forms.TextBox txtFileName;
		private ZendeLiaTextBox atbFilePath;

		#endregion

		#region Multiple Backup Controls

		private System.Windows.Forms.GroupBox grpbxMultipleCopies;

		#endregion

		#region Scheduling Controls

		private System.Windows.Forms.GroupBox grpbxScheduling;
		private MovableTableLayout movableTableLayout2;
		private System.Windows.Forms.CheckBox chkbxMultipleCopies;
		private System.Windows.Forms.RadioButton rbDeleteAfterDays;
		private System.Windows.Forms.RadioButton rbDeleteAfterMonths;
		private System.Windows.Forms.TextBox txtDeleteAfterDays;
		private System.Windows.Forms.TextBox txtDeleteAfterMonths;
		private MovableTableLayout movableTableLayout3;
		private System.Windows.Forms.Label lblSchedDetails;
		private System.Windows.Forms.TextBox txtSchedDetails;
		private System.Windows.Forms.Button btnSchedSetup;
		private System.Windows.Forms.RadioButton rbKeepAllBackups;
		private System.Windows.Forms.Label lblDeleteAfterDays;
		private System.Windows.Forms.Label lblDeleteAfterMonths;

		#endregion

		#endregion

		#endregion

		#endregion

		/// <summary>
		/// Takes the server and database from the current user settings.
		/// </summary>
		public frmScheduleBackup()
		{
			InitializeComponent();

			// Starting with Cancel means any close that does not go through btnOK_Click reports
			// Cancel to the caller.
			this.DialogResult = DialogResult.Cancel;

			_serverName = userVars.serverName;
			_dbName = userVars.dbName;
		}

		/// <summary>
		/// Uses an explicit server and database instead of the user settings.
		/// </summary>
		public frmScheduleBackup(string Server, string Database)
		{
			InitializeComponent();

			this.DialogResult = DialogResult.Cancel;

			_serverName = Server;
			_dbName = Database;
		}

		#region Form Methods

		/// <summary>
		/// Retention controls start disabled; GetScheduleInfo or a click on the multiple-copies box
		/// enables them again.
		/// </summary>
		private void frmScheduleBackup_Load(object sender, EventArgs e)
		{
			rbKeepAllBackups.Enabled = false;
			rbDeleteAfterDays.Enabled = false;
			rbDeleteAfterMonths.Enabled = false;
			txtDeleteAfterDays.Enabled = false;
			txtDeleteAfterMonths.Enabled = false;
			lblDeleteAfterDays.Enabled = false;
			lblDeleteAfterMonths.Enabled = false;

			#region Set up the save button in the status bar

			ToolStripButton logButton = new ToolStripButton();
			// ValidateForm and both Validated handlers find the Save button by this key, so the
			// name must stay "btnSave".
			logButton.Name = "btnSave";
			logButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			logButton.Image = (Image)ZendeLiaImaging.GetOffice2013Image16("save");
			logButton.Alignment = ToolStripItemAlignment.Right;
			logButton.ToolTipText = "Click to save data and close.";
			logButton.Text = "Save";
			// Save starts disabled and is enabled only by ValidateForm.
			logButton.Enabled = false;
			logButton.Click += btnOK_Click;
			this.statusBar_Main.Items.Add(logButton);

			// ToolStripItem.Alignment only takes effect in HorizontalStackWithOverflow layout, so
			// this overrides the Table layout set in InitializeComponent to let Save sit on the
			// right.
			this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

			#endregion

			GetScheduleInfo();
		}

		private void frmScheduleBackup_Shown(object sender, EventArgs e)
		{
			// Load the layout
			LoadLayout(this.Name);
		}

		private void frmScheduleBackup_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveLayout(this.Name);
		}

		/// <summary>
		/// Any dot rejects the name, for example "Sales.zip", while "Sales" passes. An empty box
		/// skips this check, and ValidateForm then disables Save.
		/// </summary>
		private void txtFileName_Validated(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(txtFileName.Text))
			{
				if (txtFileName.Text.Contains('.'))
				{
					ZendeLiaMessageBox.Show(this, "Please do not include an extension in the file name."
						, "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					statusBar_Main.Items["btnSave"].Enabled = false;
					txtFileName.Focus();
					txtFileName.SelectAll();
					return;
				}
			}

			ValidateForm();
		}

		/// <summary>
		/// The folder must already exist. It is also rejected if it has an extension, so an
		/// existing folder such as "C:\data.old" fails the second test.
		/// </summary>
		private void atbFilePath_Validated(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(atbFilePath.Text))
			{
				if (!Directory.Exists(atbFilePath.Text))
				{
					ZendeLiaMessageBox.Show(this, "Path does not exist.", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					statusBar_Main.Items["btnSave"].Enabled = false;
					atbFilePath.Focus();
					atbFilePath.InnerBox.SelectAll();
					return;
				}

				if (Path.HasExtension(atbFilePath.Text))
				{
					ZendeLiaMessageBox.Show(this, "Path should not include a file name; enter that separately in the box above."
						, "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					atbFilePath.Focus();
					atbFilePath.InnerBox.SelectAll();
					return;
				}
			}

			ValidateForm();
		}

		/// <summary>
		/// The browser opens on the current path text, and a chosen folder replaces that text.
		/// </summary>
		private void atbFilePath_OnButtonClick(object sender, EventArgs e)
		{
			using (FolderBrowserDialog browse = new FolderBrowserDialog())
			{
				browse.Description = "Select the path where backup files should be stored.";
				browse.RootFolder = Environment.SpecialFolder.Desktop;
				browse.SelectedPath = atbFilePath.Text;
				browse.ShowNewFolderButton = true;

				if (browse.ShowDialog(this) == DialogResult.OK)
				{
					atbFilePath.Text = browse.SelectedPath;

					ValidateForm();
				}
			}
		}

		/// <summary>
		/// Both day and month boxes are enabled together here; choosing a radio button then narrows
		/// this to one.
		/// </summary>
		private void chkbxMultipleCopies_Click(object sender, EventArgs e)
		{
			rbKeepAllBackups.Enabled = chkbxMultipleCopies.Checked;
			rbDeleteAfterDays.Enabled = chkbxMultipleCopies.Checked;
			rbDeleteAfterMonths.Enabled = chkbxMultipleCopies.Checked;
			txtDeleteAfterDays.Enabled = chkbxMultipleCopies.Checked;
			txtDeleteAfterMonths.Enabled = chkbxMultipleCopies.Checked;

			// With neither delete option chosen, keep-all is selected, so ValidateForm sees a
			// valid choice rather than none.
			if (!(rbDeleteAfterDays.Checked || rbDeleteAfterMonths.Checked))
            {
				rbKeepAllBackups.Checked = true;
            }

			ValidateForm();
		}

		private void rbKeepAllBackups_Click(object sender, EventArgs e)
		{
			txtDeleteAfterDays.Enabled = false;
			txtDeleteAfterMonths.Enabled = false;

			ValidateForm();
		}

		private void rbDeleteAfterDays_Click(object sender, EventArgs e)
		{
			txtDeleteAfterDays.Enabled = true;
			txtDeleteAfterMonths.Enabled = false;

			ValidateForm();
		}

		private void rbDeleteAfterMonths_Click(object sender, EventArgs e)
		{
			txtDeleteAfterDays.Enabled = false;
			txtDeleteAfterMonths.Enabled = true;

			ValidateForm();
		}

		private void txtDays_Validated(object sender, EventArgs e)
		{
			ValidateForm();
		}

		private void txtMonths_Validated(object sender, EventArgs e)
		{
			ValidateForm();
		}

		/// <summary>
		/// Does nothing but revalidate if the connection fails to open.
		/// </summary>
		private void btnSchedSetup_Click(object sender, EventArgs e)
		{
			using (ScheduledTasks sTasks = new ScheduledTasks())
			using (Sql c = new Sql(_serverName, _dbName, true))
			{
				if (c != null && c.ConnectionOpen)
				{
					Task task = null;

					// GetScheduleInfo uses the same fixed temp path. The file is deleted first so
					// that File.Exists below reflects only what this call wrote.
					string sTempFile = Path.Combine(Path.GetTempPath(), "OP10BackupSched.job");
					File.Delete(sTempFile);

					// With no job in memory, the stored LinkSchedule bytes are used if a row
					// exists; otherwise no file is written and a new task is created.
					if (_taskBytes.Length < 2)
					{
						string sql = "SELECT COUNT(*) FROM Schedules WHERE SchedType = @schedType";

						if (c.ReadInt(sql, new SqlParams("@schedType", 0, SqlDbType.Int)) > 0)
						{
							sql = "SELECT LinkSchedule FROM Schedules WHERE SchedType = @schedType";
							object storedSchedule = c.DeserializeObject(sql, new SqlParams("@schedType", 0, SqlDbType.Int));
							if (storedSchedule != null && storedSchedule is byte[])
							{
								byte[] data = (byte[])storedSchedule;
								using (FileStream fs = new FileStream(sTempFile, FileMode.Create, FileAccess.ReadWrite))
								{
									fs.Write(data, 0, data.Length);
								}
							}
						}
					}
					else
					{
						using (FileStream fs = new FileStream(sTempFile, FileMode.Create, FileAccess.ReadWrite))
						{
							fs.Write(_taskBytes, 0, _taskBytes.Length);
						}
					}

					if (File.Exists(sTempFile))
						task = sTasks.OpenTask(sTempFile);
					else
						task = sTasks.CreateTask(sTempFile);

					// The property sheet is parented to the owner's window and icon handles, so
					// this form must be shown with an Owner that has an Icon. A true result means
					// the user accepted the dialog, and only then is the job saved and reread.
					if (task.DisplayPropertySheet(Task.PropPages.Schedule, "Operator10 Scheduled Backup", this.Owner.Handle, this.Owner.Icon.Handle))
					{
						task.Save();

						using (FileStream fs = new FileStream(sTempFile, FileMode.Open, FileAccess.ReadWrite))
						{
							byte[] data = new byte[fs.Length];
							fs.Read(data, 0, (Int32)fs.Length);

							// The saved file replaces _taskBytes, so a later click reopens this
							// version instead of the database copy.
							_taskBytes = new byte[fs.Length];
							data.CopyTo(_taskBytes, 0);

							string schedDetails = string.Empty;
							// Each trigger's text goes on its own line; for example, two triggers
							// give "first\r\nsecond".
							foreach (Trigger trigger in task.Triggers)
							{
								if (!string.IsNullOrEmpty(schedDetails))
									schedDetails += "\r\n";
								schedDetails += trigger.ToString();
							}

							txtSchedDetails.Text = schedDetails;
						}
					}
				}
			}

			ValidateForm();
		}

		/// <summary>
		/// The settings go into LinkData as a string dictionary and the job bytes go into
		/// LinkSchedule, both on the single row with SchedType 0.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (_taskBytes.Length > 0)
			{
				using (Sql sql = new Sql(_serverName, _dbName, true))
				{
					if (sql != null && sql.ConnectionOpen)
					{
						Dictionary<string, string> linkData = new Dictionary<string, string>();
						linkData.Add("ExeName", Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "BackupUtility.exe"));
						linkData.Add("DBPath", sql.DbPath);
						linkData.Add("ZipName", txtFileName.Text);
						linkData.Add("ZipPath", atbFilePath.Text);
						linkData.Add("MultipleFiles", chkbxMultipleCopies.Checked ? "1" : "0");
						// Only one of KeepAllBackups and ByDays can be "1". When MultipleFiles is
						// "1" and both are "0", months were chosen, which GetScheduleInfo rebuilds
						// the same way.
						linkData.Add("KeepAllBackups", chkbxMultipleCopies.Checked && rbKeepAllBackups.Checked ? "1" : "0");
						linkData.Add("ByDays", chkbxMultipleCopies.Checked && rbDeleteAfterDays.Checked ? "1" : "0");

						// For example: multiple copies with days chosen and "30" entered gives
						// "30"; with months and "6" gives "6"; keep-all or no multiple copies
						// gives "0".
						linkData.Add("NumDaysMonths", chkbxMultipleCopies.Checked
							? rbKeepAllBackups.Checked
								? "0"
								: rbDeleteAfterDays.Checked ? txtDeleteAfterDays.Text : txtDeleteAfterMonths.Text
							: "0");

						// If the row exists, LinkData is updated in place. Otherwise a row is
						// inserted and its new identity is read back through
						// GlobalVars.IdentitySQL, so the update can target it by SchedID.
						if (sql.ReadInt("SELECT COUNT(*) FROM Schedules WHERE SchedType = " + ((int)0).ToString()) > 0)
						{
							SqlParams sqlParams = new SqlParams(
								new ZendeLiaSqlParam("@schedType", (int)0, SqlDbType.Int, false),
								new ZendeLiaSqlParam("@linkData", linkData, SqlDbType.VarBinary, true));
							sql.Execute("UPDATE Schedules SET LinkData = @linkData WHERE SchedType = @schedType", sqlParams);
						}
						else
						{
							string sqlExp = "INSERT INTO Schedules (SchedName, SchedDesc, SchedType) VALUES ('Operator10 Backup', 'Operator10 Scheduled Backup', @schedType)";
							SqlParams sqlParams = new SqlParams("@schedType", (int)0, SqlDbType.Int);
							int newID = 0;
							if (sql.Execute(sqlExp, sqlParams))
								newID = sql.ReadInt(GlobalVars.IdentitySQL);

							if (newID > 0)
							{
								sqlParams = new SqlParams(
									new ZendeLiaSqlParam("@schedID", newID, SqlDbType.Int, false),
									new ZendeLiaSqlParam("@linkData", linkData, SqlDbType.VarBinary, true));
								sql.Execute("UPDATE Schedules SET LinkData = @linkData WHERE SchedID = @schedID", sqlParams);
							}
						}

						// The count is repeated here. Once the block above has inserted the row,
						// this normally takes the update branch.
						string q = "SELECT COUNT(*) FROM Schedules WHERE SchedType = @schedType";

						if (sql.ReadInt(q, new SqlParams("@schedType", 0, SqlDbType.Int)) > 0)
						{
							SqlParams sqlParams = new SqlParams(
								new ZendeLiaSqlParam("@schedType", (int)0, SqlDbType.Int, false),
								new ZendeLiaSqlParam("@linkSched", _taskBytes, SqlDbType.VarBinary, true));
							sql.Execute("UPDATE Schedules SET LinkSchedule = @linkSched WHERE SchedType = @schedType", sqlParams);
						}
						else
						{
							string sqlExp = "INSERT INTO Schedules (SchedName, SchedDesc, SchedType) VALUES ('Operator10 Backup', 'Operator10 Scheduled Backup', @schedType)";
							SqlParams sqlParams = new SqlParams("@schedType", (int)0, SqlDbType.Int);
							int newID = 0;
							if (sql.Execute(sqlExp, sqlParams))
								newID = sql.ReadInt(GlobalVars.IdentitySQL);

							if (newID > 0)
							{
								sqlParams = new SqlParams(
									new ZendeLiaSqlParam("@schedID", newID, SqlDbType.Int, false),
									new ZendeLiaSqlParam("@linkSched", _taskBytes, SqlDbType.VarBinary, true));
								sql.Execute("UPDATE Schedules SET LinkSchedule = @linkSched WHERE SchedID = @schedID", sqlParams);
							}
						}
					}
					else
					{
						// The form stays open with its Cancel result so the user can retry.
						ZendeLiaMessageBox.Show(this, "Could not connect to the database. The schedule was not saved."
							, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}
			}

			// The form closes with OK once the settings have been stored.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion

		#region Form-Specific Methods

		/// <summary>
		/// Save needs a file name, a path, a schedule with at least one trigger listed, and a
		/// complete retention choice when multiple copies is on. For example, "delete after days"
		/// with an empty days box keeps Save disabled. The day and month boxes are only checked for
		/// being non-empty, not for holding numbers.
		/// </summary>
		private void ValidateForm()
		{
			bool validForm = true;

			validForm = validForm && !string.IsNullOrEmpty(txtFileName.Text);
			validForm = validForm && !string.IsNullOrEmpty(atbFilePath.Text);
			if (chkbxMultipleCopies.Checked)
			{
				validForm = validForm && (rbKeepAllBackups.Checked
					|| ((rbDeleteAfterDays.Checked && !string.IsNullOrEmpty(txtDeleteAfterDays.Text))
					|| (rbDeleteAfterMonths.Checked && !string.IsNullOrEmpty(txtDeleteAfterMonths.Text))));
			}
			validForm = validForm && !string.IsNullOrEmpty(txtSchedDetails.Text);

			statusBar_Main.Items["btnSave"].Enabled = validForm;
		}

		/// <summary>
		/// Leaves the controls at their defaults when the connection fails or no SchedType 0 row
		/// exists.
		/// </summary>
		private void GetScheduleInfo()
		{
			using (Sql sql = new Sql(_serverName, _dbName, true))
			{
				if (sql != null && sql.ConnectionOpen)
				{
					string q = "SELECT COUNT(*) FROM Schedules WHERE SchedType = @schedType";

					if (sql.ReadInt(q, new SqlParams("@schedType", 0, SqlDbType.Int)) > 0)
					{
						q = "SELECT LinkData FROM Schedules WHERE SchedType = @schedType";
						object storedValue = sql.DeserializeObject(q, new SqlParams("@schedType", 0, SqlDbType.Int));
						if (storedValue != null && storedValue is Dictionary<string, string>)
						{
							Dictionary<string, string> linkData = (Dictionary<string, string>)storedValue;

							// An empty or missing stored name falls back to the user's database
							// name.
							txtFileName.Text = linkData.ContainsKey("ZipName") ? linkData["ZipName"] : null;
							if (string.IsNullOrEmpty(txtFileName.Text))
								txtFileName.Text = userVars.dbName;
							atbFilePath.Text = linkData.ContainsKey("ZipPath") ? linkData["ZipPath"] : null;
							chkbxMultipleCopies.Checked = linkData.ContainsKey("MultipleFiles") ? linkData["MultipleFiles"].Equals("1") : false;
							if (chkbxMultipleCopies.Checked)
							{
								rbKeepAllBackups.Enabled = true;
								rbDeleteAfterDays.Enabled = true;
								rbDeleteAfterMonths.Enabled = true;

								rbKeepAllBackups.Checked = linkData.ContainsKey("KeepAllBackups") ? linkData["KeepAllBackups"].Equals("1") : false;
								rbDeleteAfterDays.Checked = linkData.ContainsKey("ByDays") ? linkData["ByDays"].Equals("1") : false;
								// Months is chosen whenever neither flag is "1", matching how
								// btnOK_Click encodes the months option.
								rbDeleteAfterMonths.Checked = !rbKeepAllBackups.Checked && !rbDeleteAfterDays.Checked;

								if (rbDeleteAfterDays.Checked)
								{
									txtDeleteAfterDays.Enabled = true;
									txtDeleteAfterMonths.Enabled = false;
									lblDeleteAfterDays.Enabled = true;
									lblDeleteAfterMonths.Enabled = false;
									txtDeleteAfterDays.Text = linkData.ContainsKey("NumDaysMonths") ? linkData["NumDaysMonths"] : null;
									txtDeleteAfterMonths.Text = null;
								}
								else if (rbDeleteAfterMonths.Checked)
								{
									txtDeleteAfterDays.Enabled = false;
									txtDeleteAfterMonths.Enabled = true;
									lblDeleteAfterDays.Enabled = false;
									lblDeleteAfterMonths.Enabled = true;
									txtDeleteAfterDays.Text = null;
									txtDeleteAfterMonths.Text = linkData.ContainsKey("NumDaysMonths") ? linkData["NumDaysMonths"] : null;
								}
							}
							else
							{
								rbKeepAllBackups.Enabled = false;
								rbDeleteAfterDays.Enabled = false;
								rbDeleteAfterMonths.Enabled = false;
								txtDeleteAfterDays.Enabled = false;
								txtDeleteAfterMonths.Enabled = false;
								lblDeleteAfterDays.Enabled = false;
								lblDeleteAfterMonths.Enabled = false;
							}
						}

						// The job bytes are read even when LinkData could not be read as a
						// dictionary.
						q = "SELECT LinkSchedule FROM Schedules WHERE SchedType = @schedType";
						storedValue = sql.DeserializeObject(q, new SqlParams("@schedType", 0, SqlDbType.Int));
						if (storedValue != null && storedValue is byte[])
						{
							using (ScheduledTasks sTasks = new ScheduledTasks())
							{
								Task task = null;

								string sTempFile = Path.Combine(Path.GetTempPath(), "OP10BackupSched.job");
								File.Delete(sTempFile);

								byte[] data = (byte[])storedValue;
								using (FileStream fs = new FileStream(sTempFile, FileMode.Create, FileAccess.ReadWrite))
								{
									fs.Write(data, 0, data.Length);
								}

								if (File.Exists(sTempFile))
								{
									// Copying into _taskBytes, which is then longer than 1 byte,
									// lets btnSchedSetup_Click reopen this job without another
									// database read.
									_taskBytes = new byte[data.Length];
									data.CopyTo(_taskBytes, 0);

									task = sTasks.OpenTask(sTempFile);

									string schedDetails = string.Empty;
									foreach (Trigger trigger in task.Triggers)
									{
										if (!string.IsNullOrEmpty(schedDetails))
											schedDetails += "\r\n";
										schedDetails += trigger.ToString();
									}

									txtSchedDetails.Text = schedDetails;
								}
								task.Dispose();
							}
						}
					}
				}
			}
		}

		#endregion

		#region UI

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls inside nested table layouts; spacer rows and columns are fixed at 10
		/// pixels, and the percent-sized ones take up the remaining space.
		/// </summary>
		private void InitializeComponent()
		{
			this.statusBar_Main = new ZendeLiaToolStrip();
			this.movableTableLayout1 = new MovableTableLayout();
			this.lblFileName = new System.Windows.Forms.Label();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.atbFilePath = new ZendeLiaTextBox();
			this.grpbxMultipleCopies = new System.Windows.Forms.GroupBox();
			this.movableTableLayout2 = new MovableTableLayout();
			this.chkbxMultipleCopies = new System.Windows.Forms.CheckBox();
			this.txtDeleteAfterMonths = new System.Windows.Forms.TextBox();
			this.txtDeleteAfterDays = new System.Windows.Forms.TextBox();
			this.rbDeleteAfterMonths = new System.Windows.Forms.RadioButton();
			this.rbDeleteAfterDays = new System.Windows.Forms.RadioButton();
			this.rbKeepAllBackups = new System.Windows.Forms.RadioButton();
			this.lblDeleteAfterDays = new System.Windows.Forms.Label();
			this.lblDeleteAfterMonths = new System.Windows.Forms.Label();
			this.grpbxScheduling = new System.Windows.Forms.GroupBox();
			this.movableTableLayout3 = new MovableTableLayout();
			this.lblSchedDetails = new System.Windows.Forms.Label();
			this.txtSchedDetails = new System.Windows.Forms.TextBox();
			this.btnSchedSetup = new System.Windows.Forms.Button();
			this.movableTableLayout1.SuspendLayout();
			this.grpbxMultipleCopies.SuspendLayout();
			this.movableTableLayout2.SuspendLayout();
			this.grpbxScheduling.SuspendLayout();
			this.movableTableLayout3.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar_Main
			// 
			this.statusBar_Main.ZendeLia_IsStatus = true;
			this.statusBar_Main.ZendeLia_StatusText = "Schedule Automatic Backups";
			this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
			this.statusBar_Main.GripStyle = ToolStripGripStyle.Hidden;
			this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
			this.statusBar_Main.Name = "statusBar_Main";
			this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
			this.statusBar_Main.Size = new System.Drawing.Size(439, 30);
			this.statusBar_Main.Stretch = true;
			this.statusBar_Main.TabIndex = 0;
			// 
			// movableTableLayout1
			// 
			this.movableTableLayout1.ColumnCount = 5;
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.Controls.Add(this.lblFileName, 1, 1);
			this.movableTableLayout1.Controls.Add(this.lblFilePath, 1, 2);
			this.movableTableLayout1.Controls.Add(this.txtFileName, 2, 1);
			this.movableTableLayout1.Controls.Add(this.atbFilePath, 2, 2);
			this.movableTableLayout1.Controls.Add(this.grpbxMultipleCopies, 1, 4);
			this.movableTableLayout1.Controls.Add(this.grpbxScheduling, 1, 6);
			this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.movableTableLayout1.Location = new System.Drawing.Point(0, 30);
			this.movableTableLayout1.Name = "movableTableLayout1";
			this.movableTableLayout1.RowCount = 9;
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.Size = new System.Drawing.Size(439, 391);
			this.movableTableLayout1.TabIndex = 1;
			// 
			// lblFileName
			// 
			this.lblFileName.AutoSize = true;
			this.lblFileName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFileName.Location = new System.Drawing.Point(13, 10);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(57, 26);
			this.lblFileName.TabIndex = 0;
			this.lblFileName.Text = "File Name:";
			this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFilePath
			// 
			this.lblFilePath.AutoSize = true;
			this.lblFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFilePath.Location = new System.Drawing.Point(13, 36);
			this.lblFilePath.Name = "lblFilePath";
			this.lblFilePath.Size = new System.Drawing.Size(57, 26);
			this.lblFilePath.TabIndex = 1;
			this.lblFilePath.Text = "File Path:";
			this.lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(76, 13);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(150, 20);
			this.txtFileName.TabIndex = 2;
			this.txtFileName.Validated += new System.EventHandler(this.txtFileName_Validated);
			// 
			// atbFilePath
			// 
			this.atbFilePath.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
			this.atbFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atbFilePath.Location = new System.Drawing.Point(76, 39);
			this.atbFilePath.Name = "atbFilePath";
			this.atbFilePath.Size = new System.Drawing.Size(350, 20);
			this.atbFilePath.TabIndex = 3;
			this.atbFilePath.OnButtonClick += new System.EventHandler(this.atbFilePath_OnButtonClick);
			this.atbFilePath.Validated += new System.EventHandler(this.atbFilePath_Validated);
			// 
			// grpbxMultipleCopies
			// 
			this.movableTableLayout1.SetColumnSpan(this.grpbxMultipleCopies, 2);
			this.grpbxMultipleCopies.Controls.Add(this.movableTableLayout2);
			this.grpbxMultipleCopies.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpbxMultipleCopies.Location = new System.Drawing.Point(13, 75);
			this.grpbxMultipleCopies.Name = "grpbxMultipleCopies";
			this.grpbxMultipleCopies.Size = new System.Drawing.Size(413, 137);
			this.grpbxMultipleCopies.TabIndex = 4;
			this.grpbxMultipleCopies.TabStop = false;
			this.grpbxMultipleCopies.Text = "Multiple Backup Copies";
			// 
			// movableTableLayout2
			// 
			this.movableTableLayout2.ColumnCount = 6;
			this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout2.Controls.Add(this.chkbxMultipleCopies, 1, 1);
			this.movableTableLayout2.Controls.Add(this.txtDeleteAfterMonths, 3, 4);
			this.movableTableLayout2.Controls.Add(this.txtDeleteAfterDays, 3, 3);
			this.movableTableLayout2.Controls.Add(this.rbDeleteAfterMonths, 2, 4);
			this.movableTableLayout2.Controls.Add(this.rbDeleteAfterDays, 2, 3);
			this.movableTableLayout2.Controls.Add(this.rbKeepAllBackups, 2, 2);
			this.movableTableLayout2.Controls.Add(this.lblDeleteAfterDays, 4, 3);
			this.movableTableLayout2.Controls.Add(this.lblDeleteAfterMonths, 4, 4);
			this.movableTableLayout2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.movableTableLayout2.Location = new System.Drawing.Point(3, 16);
			this.movableTableLayout2.Name = "movableTableLayout2";
			this.movableTableLayout2.RowCount = 7;
			this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout2.Size = new System.Drawing.Size(407, 118);
			this.movableTableLayout2.TabIndex = 0;
			// 
			// chkbxMultipleCopies
			// 
			this.chkbxMultipleCopies.AutoSize = true;
			this.chkbxMultipleCopies.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.movableTableLayout2.SetColumnSpan(this.chkbxMultipleCopies, 4);
			this.chkbxMultipleCopies.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkbxMultipleCopies.Location = new System.Drawing.Point(13, 13);
			this.chkbxMultipleCopies.Name = "chkbxMultipleCopies";
			this.chkbxMultipleCopies.Size = new System.Drawing.Size(381, 17);
			this.chkbxMultipleCopies.TabIndex = 0;
			this.chkbxMultipleCopies.Text = "Create multiple backup copies (appends date to backup file name)";
			this.chkbxMultipleCopies.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkbxMultipleCopies.UseVisualStyleBackColor = true;
			this.chkbxMultipleCopies.Click += new System.EventHandler(this.chkbxMultipleCopies_Click);
			// 
			// txtDeleteAfterMonths
			// 
			this.txtDeleteAfterMonths.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDeleteAfterMonths.Location = new System.Drawing.Point(179, 85);
			this.txtDeleteAfterMonths.Name = "txtDeleteAfterMonths";
			this.txtDeleteAfterMonths.Size = new System.Drawing.Size(40, 20);
			this.txtDeleteAfterMonths.TabIndex = 4;
			this.txtDeleteAfterMonths.Validated += new System.EventHandler(this.txtMonths_Validated);
			// 
			// txtDeleteAfterDays
			// 
			this.txtDeleteAfterDays.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDeleteAfterDays.Location = new System.Drawing.Point(179, 59);
			this.txtDeleteAfterDays.Name = "txtDeleteAfterDays";
			this.txtDeleteAfterDays.Size = new System.Drawing.Size(40, 20);
			this.txtDeleteAfterDays.TabIndex = 3;
			this.txtDeleteAfterDays.Validated += new System.EventHandler(this.txtDays_Validated);
			// 
			// rbDeleteAfterMonths
			// 
			this.rbDeleteAfterMonths.AutoSize = true;
			this.rbDeleteAfterMonths.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbDeleteAfterMonths.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rbDeleteAfterMonths.Location = new System.Drawing.Point(33, 85);
			this.rbDeleteAfterMonths.Name = "rbDeleteAfterMonths";
			this.rbDeleteAfterMonths.Size = new System.Drawing.Size(140, 20);
			this.rbDeleteAfterMonths.TabIndex = 2;
			this.rbDeleteAfterMonths.TabStop = true;
			this.rbDeleteAfterMonths.Text = "Delete backup files after";
			this.rbDeleteAfterMonths.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbDeleteAfterMonths.UseVisualStyleBackColor = true;
			this.rbDeleteAfterMonths.Click += new System.EventHandler(this.rbDeleteAfterMonths_Click);
			// 
			// rbDeleteAfterDays
			// 
			this.rbDeleteAfterDays.AutoSize = true;
			this.rbDeleteAfterDays.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbDeleteAfterDays.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rbDeleteAfterDays.Location = new System.Drawing.Point(33, 59);
			this.rbDeleteAfterDays.Name = "rbDeleteAfterDays";
			this.rbDeleteAfterDays.Size = new System.Drawing.Size(140, 20);
			this.rbDeleteAfterDays.TabIndex = 1;
			this.rbDeleteAfterDays.TabStop = true;
			this.rbDeleteAfterDays.Text = "Delete backup files after";
			this.rbDeleteAfterDays.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbDeleteAfterDays.UseVisualStyleBackColor = true;
			this.rbDeleteAfterDays.Click += new System.EventHandler(this.rbDeleteAfterDays_Click);
			// 
			// rbKeepAllBackups
			// 
			this.rbKeepAllBackups.AutoSize = true;
			this.movableTableLayout2.SetColumnSpan(this.rbKeepAllBackups, 2);
			this.rbKeepAllBackups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rbKeepAllBackups.Location = new System.Drawing.Point(33, 36);
			this.rbKeepAllBackups.Name = "rbKeepAllBackups";
			this.rbKeepAllBackups.Size = new System.Drawing.Size(186, 17);
			this.rbKeepAllBackups.TabIndex = 5;
			this.rbKeepAllBackups.TabStop = true;
			this.rbKeepAllBackups.Text = "Keep all backup files";
			this.rbKeepAllBackups.UseVisualStyleBackColor = true;
			this.rbKeepAllBackups.Click += new System.EventHandler(this.rbKeepAllBackups_Click);
			// 
			// lblDeleteAfterDays
			// 
			this.lblDeleteAfterDays.AutoSize = true;
			this.lblDeleteAfterDays.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDeleteAfterDays.Location = new System.Drawing.Point(225, 56);
			this.lblDeleteAfterDays.Name = "lblDeleteAfterDays";
			this.lblDeleteAfterDays.Size = new System.Drawing.Size(169, 26);
			this.lblDeleteAfterDays.TabIndex = 6;
			this.lblDeleteAfterDays.Text = "Days";
			this.lblDeleteAfterDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDeleteAfterMonths
			// 
			this.lblDeleteAfterMonths.AutoSize = true;
			this.lblDeleteAfterMonths.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDeleteAfterMonths.Location = new System.Drawing.Point(225, 82);
			this.lblDeleteAfterMonths.Name = "lblDeleteAfterMonths";
			this.lblDeleteAfterMonths.Size = new System.Drawing.Size(169, 26);
			this.lblDeleteAfterMonths.TabIndex = 7;
			this.lblDeleteAfterMonths.Text = "Months";
			this.lblDeleteAfterMonths.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpbxScheduling
			// 
			this.movableTableLayout1.SetColumnSpan(this.grpbxScheduling, 2);
			this.grpbxScheduling.Controls.Add(this.movableTableLayout3);
			this.grpbxScheduling.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpbxScheduling.Location = new System.Drawing.Point(13, 228);
			this.grpbxScheduling.Name = "grpbxScheduling";
			this.grpbxScheduling.Size = new System.Drawing.Size(413, 150);
			this.grpbxScheduling.TabIndex = 5;
			this.grpbxScheduling.TabStop = false;
			this.grpbxScheduling.Text = "Scheduling";
			// 
			// movableTableLayout3
			// 
			this.movableTableLayout3.ColumnCount = 6;
			this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout3.Controls.Add(this.lblSchedDetails, 1, 1);
			this.movableTableLayout3.Controls.Add(this.txtSchedDetails, 1, 2);
			this.movableTableLayout3.Controls.Add(this.btnSchedSetup, 3, 2);
			this.movableTableLayout3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.movableTableLayout3.Location = new System.Drawing.Point(3, 16);
			this.movableTableLayout3.Name = "movableTableLayout3";
			this.movableTableLayout3.RowCount = 5;
			this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout3.Size = new System.Drawing.Size(407, 131);
			this.movableTableLayout3.TabIndex = 0;
			// 
			// lblSchedDetails
			// 
			this.lblSchedDetails.AutoSize = true;
			this.movableTableLayout3.SetColumnSpan(this.lblSchedDetails, 2);
			this.lblSchedDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSchedDetails.Location = new System.Drawing.Point(13, 10);
			this.lblSchedDetails.Name = "lblSchedDetails";
			this.lblSchedDetails.Size = new System.Drawing.Size(250, 13);
			this.lblSchedDetails.TabIndex = 1;
			this.lblSchedDetails.Text = "Schedule details:";
			this.lblSchedDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSchedDetails
			// 
			this.movableTableLayout3.SetColumnSpan(this.txtSchedDetails, 2);
			this.txtSchedDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSchedDetails.Location = new System.Drawing.Point(13, 26);
			this.txtSchedDetails.Multiline = true;
			this.txtSchedDetails.Name = "txtSchedDetails";
			this.txtSchedDetails.ReadOnly = true;
			this.movableTableLayout3.SetRowSpan(this.txtSchedDetails, 2);
			this.txtSchedDetails.Size = new System.Drawing.Size(250, 92);
			this.txtSchedDetails.TabIndex = 3;
			// 
			// btnSchedSetup
			// 
			this.btnSchedSetup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSchedSetup.Location = new System.Drawing.Point(269, 26);
			this.btnSchedSetup.Name = "btnSchedSetup";
			this.btnSchedSetup.Size = new System.Drawing.Size(100, 23);
			this.btnSchedSetup.TabIndex = 4;
			this.btnSchedSetup.Text = "Schedule Setup";
			this.btnSchedSetup.UseVisualStyleBackColor = true;
			this.btnSchedSetup.Click += new System.EventHandler(this.btnSchedSetup_Click);
			// 
			// frmScheduleBackup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(439, 421);
			this.Controls.Add(this.movableTableLayout1);
			this.Controls.Add(this.statusBar_Main);
			this.KeyPreview = true;
			this.Name = "frmScheduleBackup";
			this.Text = "Schedule Backup";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmScheduleBackup_FormClosing);
			this.Load += new System.EventHandler(this.frmScheduleBackup_Load);
			this.Shown += new System.EventHandler(this.frmScheduleBackup_Shown);
			this.movableTableLayout1.ResumeLayout(false);
			this.movableTableLayout1.PerformLayout();
			this.grpbxMultipleCopies.ResumeLayout(false);
			this.movableTableLayout2.ResumeLayout(false);
			this.movableTableLayout2.PerformLayout();
			this.grpbxScheduling.ResumeLayout(false);
			this.movableTableLayout3.ResumeLayout(false);
			this.movableTableLayout3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
