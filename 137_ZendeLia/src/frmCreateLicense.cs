/*
 * A dialog that collects a server, a license folder and a keycode, then creates a license database
 * and puts the keycode into its License table. The server and path boxes are checked as focus
 * leaves them: the server by a ping, the path by requiring an empty folder. A path, whether typed
 * or picked in a folder dialog, is turned into a Uri whose host also overwrites the server box.
 * SetOKEnable and SetInfoText are re-run after each change to gate the OK button and refresh the
 * status text. Closing any way but through a successful OK blanks the public properties, so a
 * caller reads empty strings after a cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.XPath;

using C1.Win.C1TrueDBGrid;


namespace ZendeLia
{
	public class frmCreateLicense : ZendeLiaForm
	{
		/// <summary>
		/// Only used in btnOK_Click, where it lets a Wrong_Provider keycode switch
		/// userVars.providerType.
		/// </summary>
		private bool				_isFirstRun;
		private ToolStripButton		btnOK;
		private IContainer			components;
		private ZendeLiaToolStrip		toolStrip;
		private TableLayoutPanel	tableLayoutPanel;
		private Label				lblServer;
		private Label				lblPath;
		private Label				lblKeycode;
		private ZendeLiaTextBox		atbServer;
		private ZendeLiaTextBox		atbPath;
		private ErrorProvider		errorProvider;
		private TextBox				txtKeycode;
		/// <summary>
		/// These read the controls live, so after a closing other than OK they return the empty
		/// values set in frmCreateLicense_FormClosing.
		/// </summary>
		public string LicenseServer		{ get { return atbServer.Text; } }
		public string LicenseName		{ get { return _licName; } }
		public string LicensePath		{ get { return atbPath.Text; } }
		public string Keycode			{ get { return txtKeycode.Text; } }

		public frmCreateLicense(bool isFirstRun)
			:	this("", isFirstRun)
		{ }

		private string _licName = "";
		/// <summary>
		/// Leave is raised before Validating, so atbServer_Leave stores the text as typed, and
		/// atbServer_Validating then compares the standardized name against it to decide whether
		/// the path must be cleared.
		/// </summary>
		private string _prevServer = "";
		public frmCreateLicense(string ServerName, bool isFirstRun)
		{
			InitializeComponent();

			// FormClosing treats any result other than OK as a cancel, so the result starts at
			// None until btnOK_Click succeeds.
			DialogResult = DialogResult.None;
			StartPosition = (Parent != null || Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

			atbServer.Text = Sql.StandardizedServerName(ServerName);
			atbPath.Text = "";
			txtKeycode.Text = "";
			_isFirstRun = isFirstRun;
		}

		private void frmCreateLicense_Load(object sender, EventArgs e)
		{
			help.SetHelpKeyword(this, "Initial_Setup.htm#Create_Lic");

			// The OK button is added at load time, so SetOKEnable must not run before this point.
			btnOK					= new ToolStripButton();
			btnOK.Name				= "btnOK";
			btnOK.Image				= ZendeLiaImaging.GetOffice2013Image16("CheckBox");
			btnOK.DisplayStyle		= ToolStripItemDisplayStyle.Image;
			btnOK.Alignment			= ToolStripItemAlignment.Right;
			btnOK.Click				+= btnOK_Click;
			toolStrip.Items.Add(btnOK);

			//	Fixup to get the default values to properly populate
			toolStrip.LayoutStyle	= ToolStripLayoutStyle.HorizontalStackWithOverflow;
			// When this call returns null for the current server text, a default path under the
			// common application data folder is proposed, such as
			// ...\ZendeLia\Operator10\<appName>\License. atbPath_Validated is then called directly
			// to normalize it as if the user had left the box.
			if (PervasiveDti.StandardizedServerName(atbServer.Text) == null)
			{
				string appName		= dataFacilityEx.ToStringAppName(ZendeLiaLicense.AppSplit(false));
				if (!string.IsNullOrEmpty(appName))
				{
					atbPath.Text	= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZendeLia\\Operator10\\" + appName + "\\License");
					atbPath_Validated(null, null);
				}
			}

			SetInfoText();
			SetOKEnable();
		}

		/// <summary>
		/// Clearing the name, server, path and keycode here is what makes the public properties
		/// empty for a caller after a cancel.
		/// </summary>
		private void frmCreateLicense_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
			{
				DialogResult		= DialogResult.Cancel;
				_licName			= "";
				atbServer.Text		= "";
				atbPath.Text		= "";
				txtKeycode.Text		= "";
			}
		}

		private void atbServer_OnButtonClick(object sender, EventArgs e)
		{
			dataServer ds = new dataServer();
			DataRow dr = ds.GetSelectedItem(this, null);
			if (dr != null)
			{
				string server = dr["Server"] as string;
				// A different server invalidates the old path, so the path is cleared; picking the
				// same server, ignoring case, leaves both boxes as they are.
				if (!server.Equals(atbServer.Text, StringComparison.OrdinalIgnoreCase))
				{
					atbServer.Text = server;
					atbPath.Text = "";
					SetInfoText();
				}
			}
		}

		private void atbServer_Leave(object sender, EventArgs e)
		{
			_prevServer = atbServer.Text;
		}

		/// <summary>
		/// Setting Cancel keeps focus in the server box while the ping error stands, and resetting
		/// _prevServer makes the next successful validation count as a change.
		/// </summary>
		private void atbServer_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateServer(atbServer.Text);
			if (!string.IsNullOrEmpty(errorProvider.GetError(atbServer)))
			{
				e.Cancel		= true;
				_prevServer		= "";
			}
			else
			{
				string standardizedServerName = Sql.StandardizedServerName(atbServer.Text);
				// Clearing the path whenever the standardized name differs keeps a path from
				// staying paired with another host.
				if (!standardizedServerName.Equals(_prevServer, StringComparison.OrdinalIgnoreCase))
				{
					atbPath.Text = "";
				}
				atbServer.Text = standardizedServerName;
				_prevServer = standardizedServerName;
			}

			SetInfoText();
		}

		private void atbPath_OnButtonClick(object sender, EventArgs e)
		{
			using (CenterWinDialog cwd = new CenterWinDialog(this))
			{
				using (FolderBrowserDialog dlg = new FolderBrowserDialog())
				{
					dlg.Description			= "Select the license destination folder";
					dlg.SelectedPath		= atbPath.Text;
					dlg.ShowNewFolderButton	= true;
					if (dlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dlg.SelectedPath))
					{
						// The folder is forced to end in License, ignoring case and trailing
						// backslashes: D:\Data becomes D:\Data\License, while D:\Data\license\ is
						// kept.
						if(!dlg.SelectedPath.TrimEnd('\\').EndsWith("license", StringComparison.OrdinalIgnoreCase))
						{
							dlg.SelectedPath = Path.Combine(dlg.SelectedPath, "License");
						}
						Uri uri				= ValidatePath(dlg.SelectedPath);
						if (uri != null)
						{
							// If a UNC share is found for the chosen folder, its Uri replaces the
							// local one, so the server box takes the share's host and the path box
							// takes the share-based path.
							string uncName	= UriEx.FindUncShare(uri, this);
							Uri uncUri		= null;
							if(!string.IsNullOrEmpty(uncName) && Uri.TryCreate(uncName, UriKind.Absolute, out uncUri))
							{
								uri = uncUri;
							}
							atbServer.Text	= Sql.StandardizedServerName(uri.Host);
							atbPath.Text	= uri.LocalPath;	//	Get 'C:\Lcl\License' from 'file:///C:/Lcl/License'
						}
					}
				}
			}
			SetOKEnable();
		}

		/// <summary>
		/// Validated is raised only when validation was not cancelled; a non-empty folder still
		/// fills the boxes, and only SetOKEnable refuses it.
		/// </summary>
		private void atbPath_Validated(object sender, EventArgs e)
		{
			string licensePath	= atbPath.Text;
			if (!string.IsNullOrEmpty(licensePath))
			{
				Uri uri			= ValidatePath(licensePath);
				if (uri != null)
				{
					atbServer.Text	= Sql.StandardizedServerName(uri.Host);
					atbPath.Text	= uri.LocalPath;	//	Get 'C:\Lcl\License' from 'file:///C:/Lcl/License'
					SetOKEnable();
				}
			}
		}

		private void txtKeycode_Validated(object sender, EventArgs e)
		{
			SetOKEnable();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			toolStrip.ZendeLia_StatusTextControl.Focus();	//	Force the ComboBox, if any, to set its text value

			string message	= "";

			// Old errors are cleared first, so only the failure found on this click is shown.
			errorProvider.SetError(atbServer,		null);
			errorProvider.SetError(atbPath,			null);
			errorProvider.SetError(txtKeycode,		null);

			//	Validate the keycode
			ZendeLiaLicense.KeyCodeMembers keyCodeMembers = ZendeLiaLicense.KeyCodeValidate(txtKeycode.Text, ZendeLiaLicense.ActualPackageType, (UInt16)ZendeLiaLicense.ActualReleaseMajor);
			// Bad_Release is accepted unless the keycode release is below 19 or more than three
			// above the running major release; with a major release of 20, release 23 passes and
			// 24 is refused.
			if (keyCodeMembers.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Bad_Release)
			{
				//	Big release differentials are suspect.
				if (keyCodeMembers.ReleaseNum < 19)
				{
					errorProvider.SetError(txtKeycode, "Release too old to create");
					btnOK.Enabled = false;
					return;
				}
				else if (keyCodeMembers.ReleaseNum > ZendeLiaLicense.ActualReleaseMajor + 3)
				{
					errorProvider.SetError(txtKeycode, "Release differential too great");
					btnOK.Enabled = false;
					return;
				}
			}
			else if (keyCodeMembers.ValidationResult != ZendeLiaLicense.KeyCodeValidation.Wrong_Provider && !keyCodeMembers.IsAcceptable)
			{
				errorProvider.SetError(txtKeycode, keyCodeMembers.ToString());
				btnOK.Enabled = false;
				return;
			}

			if (_isFirstRun && keyCodeMembers.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Wrong_Provider)
			{
				userVars.providerType	= keyCodeMembers.ProviderType;
			} 
			//	No else, since we might be creating a license database for a server we're not currently connected to and we need more provider info before using a provider type.
			
			string chassisName			= dataDbName.LicenseNumToDbLicenseName(ZendeLiaLicense.AppSplit(keyCodeMembers.LicenseNum));
			if (Sql.DatabaseExists(atbServer.Text, chassisName))
			{
				errorProvider.SetError(txtKeycode, "License database already exists");
				btnOK.Enabled = false;
				return;
			}

			// A directory is created only for the Pervasive provider, and a failure is shown on
			// the path box.
			if(userVars.providerType == DBProviderType.Pervasive)
			{
				try
				{
					Directory.CreateDirectory(atbPath.Text);
				}
				catch(Exception)
				{
					errorProvider.SetError(atbPath, "Failed to create license directory");
					btnOK.Enabled = false;
					return;
				}
			}

			if (!Sql.CreateDatabase(atbServer.Text, chassisName, atbPath.Text, true))
			{
				errorProvider.SetError(atbPath, "Failed to create license database");
				btnOK.Enabled = false;
				return;
			}
			// Table creation and the License row are written only when the new database's
			// connection is open.
			using (Sql sqlx = new Sql(atbServer.Text, chassisName))
			{
				if (sqlx != null && sqlx.ConnectionOpen)
				{
					if (!new DatabaseTables(null).CreateLicenseTables(sqlx))
					{
						message = string.Format("Failed to create license database tables for '{0}'", chassisName);
						ZendeLiaMessageBox.Show(this, message, "Failed to Create License Structure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						btnOK.Enabled = false;
						return;
					}

					//	Insert 'keycode' into the License table
					//	Delete all the rows
					sqlx.Execute("DELETE FROM License");

					//	Path string is valid, but we need to remove the 'License' directory name at the end since that's implied to the software 'License'
					string path				= atbPath.Text.Substring(0, atbPath.Text.TrimEnd('\\').LastIndexOf('\\'));

					//	Insert the new rows
					SqlParams parms			= new SqlParams(new ZendeLiaSqlParam("@keycode", keyCodeMembers.ValidatedKeyCode, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@path", path, SqlDbType.VarChar, false));
					// Columns are given by position. The stored path drops the last folder:
					// C:\Lcl\License and C:\Lcl\License\ both give C:\Lcl.
					sqlx.Execute("INSERT INTO License VALUES (@keycode, NULL, 0, @path)", parms);
				}
			}

			Cursor.Current = Cursors.Default;

			message = string.Format("License database '{0}' was created successfully.", chassisName);
			ZendeLiaMessageBox.Show(this, message, "License Creation Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
			// Setting OK before Close keeps frmCreateLicense_FormClosing from blanking the values
			// the caller reads.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Only an exception from Send, such as a name that cannot be resolved, sets the error. The
		/// reply status is never read, so a host that does not answer within 3000 ms still counts
		/// as valid.
		/// </summary>
		private void ValidateServer(string ServerName)
		{
			errorProvider.SetError(atbServer, null);
			if (!string.IsNullOrEmpty(ServerName))
			{
				try
				{
					Ping ping = new Ping();
					PingReply reply = ping.Send(ServerName, Convert.ToInt32(3000));
				}
				catch
				{
					errorProvider.SetError(atbServer, "Cannot ping server");
				}
			}
		}

		/// <summary>
		/// A non-empty folder only sets an error; the Uri is still returned, so callers fill the
		/// boxes anyway.
		/// </summary>
		private Uri ValidatePath(string LicensePath)
		{
			errorProvider.SetError(atbPath, null);
			Uri uri	= null;
			if (!string.IsNullOrEmpty(LicensePath))
			{
				uri	= new Uri(LicensePath);
				if (Directory.Exists(uri.LocalPath) && Directory.GetFiles(uri.LocalPath).Length > 0)
				{
					errorProvider.SetError(atbPath, "Directory is not empty");
				}
			}
			return uri;
		}

		/// <summary>
		/// The path counts only for the Pervasive provider; server and keycode are always required,
		/// and the keycode must give a non-null result from StripKeyCode.
		/// </summary>
		private void SetOKEnable()
		{
			bool enable = true;

			enable = enable && !string.IsNullOrEmpty(atbServer.Text) && string.IsNullOrEmpty(errorProvider.GetError(atbServer));
			if(userVars.providerType == DBProviderType.Pervasive)
			{
				enable = enable && !string.IsNullOrEmpty(atbPath.Text) && string.IsNullOrEmpty(errorProvider.GetError(atbPath));
			}
			enable = enable && !string.IsNullOrEmpty(txtKeycode.Text) && ZendeLiaLicense.StripKeyCode(txtKeycode.Text) != null;

			btnOK.Enabled = enable;
		}

		/// <summary>
		/// The status text names the server only when the box is filled and has no error.
		/// </summary>
		private void SetInfoText()
		{
			if (string.IsNullOrEmpty(atbServer.Text) || !string.IsNullOrEmpty(errorProvider.GetError(atbServer)))
			{
				toolStrip.ZendeLia_StatusText = "Create a new license database.";
			}
			else
			{
				toolStrip.ZendeLia_StatusText = string.Format("Create a new license database on '{0}'.", atbServer.Text);
			}
		}

		/// <summary>
		/// components owns errorProvider, so disposing it here releases the provider too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolStrip = new ZendeLia.ZendeLiaToolStrip();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lblServer = new System.Windows.Forms.Label();
			this.lblPath = new System.Windows.Forms.Label();
			this.lblKeycode = new System.Windows.Forms.Label();
			this.atbServer = new ZendeLia.ZendeLiaTextBox();
			this.atbPath = new ZendeLia.ZendeLiaTextBox();
			this.txtKeycode = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.ZendeLia_IsStatus = true;
			this.toolStrip.ZendeLia_StatusText = "Create License";
			this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
			this.toolStrip.Size = new System.Drawing.Size(414, 30);
			this.toolStrip.Stretch = true;
			this.toolStrip.TabIndex = 0;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 4;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel.Controls.Add(this.lblServer, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.lblPath, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.lblKeycode, 1, 3);
			this.tableLayoutPanel.Controls.Add(this.atbServer, 2, 1);
			this.tableLayoutPanel.Controls.Add(this.atbPath, 2, 2);
			this.tableLayoutPanel.Controls.Add(this.txtKeycode, 2, 3);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 30);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 6;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(414, 111);
			this.tableLayoutPanel.TabIndex = 1;
			// 
			// lblServer
			// 
			this.lblServer.AutoSize = true;
			this.lblServer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblServer.Location = new System.Drawing.Point(13, 10);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(52, 26);
			this.lblServer.TabIndex = 0;
			this.lblServer.Text = "Server:";
			this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPath
			// 
			this.lblPath.AutoSize = true;
			this.lblPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPath.Location = new System.Drawing.Point(13, 36);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(52, 26);
			this.lblPath.TabIndex = 1;
			this.lblPath.Text = "Location:";
			this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblKeycode
			// 
			this.lblKeycode.AutoSize = true;
			this.lblKeycode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblKeycode.Location = new System.Drawing.Point(13, 62);
			this.lblKeycode.Name = "lblKeycode";
			this.lblKeycode.Size = new System.Drawing.Size(52, 26);
			this.lblKeycode.TabIndex = 2;
			this.lblKeycode.Text = "Keycode:";
			this.lblKeycode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbServer
			// 
			this.atbServer.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbServer.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbServer.Location = new System.Drawing.Point(71, 13);
			this.atbServer.Name = "atbServer";
			this.atbServer.Size = new System.Drawing.Size(200, 20);
			this.atbServer.TabIndex = 3;
			this.atbServer.OnButtonClick += new System.EventHandler(this.atbServer_OnButtonClick);
			this.atbServer.Leave += new System.EventHandler(this.atbServer_Leave);
			this.atbServer.Validating += new System.ComponentModel.CancelEventHandler(this.atbServer_Validating);
			// 
			// atbPath
			// 
			this.atbPath.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atbPath.Location = new System.Drawing.Point(71, 39);
			this.atbPath.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
			this.atbPath.Name = "atbPath";
			this.atbPath.Size = new System.Drawing.Size(318, 20);
			this.atbPath.TabIndex = 4;
			this.atbPath.OnButtonClick += new System.EventHandler(this.atbPath_OnButtonClick);
			this.atbPath.Validated += new System.EventHandler(this.atbPath_Validated);
			// 
			// txtKeycode
			// 
			this.txtKeycode.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtKeycode.Location = new System.Drawing.Point(71, 65);
			this.txtKeycode.Name = "txtKeycode";
			this.txtKeycode.Size = new System.Drawing.Size(200, 20);
			this.txtKeycode.TabIndex = 5;
			this.txtKeycode.Validated += new System.EventHandler(this.txtKeycode_Validated);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// frmCreateLicense
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(414, 141);
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.toolStrip);
			this.KeyPreview = true;
			this.MaximumSize = new System.Drawing.Size(500, 250);
			this.MinimumSize = new System.Drawing.Size(430, 179);
			this.Name = "frmCreateLicense";
			this.Text = "Create License";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCreateLicense_FormClosing);
			this.Load += new System.EventHandler(this.frmCreateLicense_Load);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
