/*
 * Lets the user pick a server, database or facility from a server tree, shows details about it in
 * HTML panels, and enables ribbon commands from the selection's license, version and permission
 * state. On load it checks the current server for a license database. If none exists, it loops
 * through prompts to create an evaluation license with a sample database, create a new license, or
 * point to an existing license server. A release-mismatched keycode can be replaced on the spot.
 * Each tree selection temporarily switches userVars to the selected server and database while
 * checks run, and resets them when the handler reaches its end. Closing without OK reverts a
 * changed provider type, and the window layout is saved on close and restored once the form is
 * shown.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TheArtOfDev.HtmlRenderer.Core.Entities;
using TheArtOfDev.HtmlRenderer.WinForms;

namespace ZendeLia
{
	public partial class frmDatabase : RibbonForm
	{
		/// <summary>
		/// Provider type captured at construction; FormClosing puts it back into userVars if it
		/// changed and the dialog did not end with OK.
		/// </summary>
		private readonly DBProviderType _prevProvider;

		private bool _isNewDBFromBackup;

		/// <summary>
		/// Copied from the constructor argument and handed to the server tree's ShowAllDBTypes
		/// during Load.
		/// </summary>
		private bool _showAddDBTypes;

		/// <summary>
		/// Stays null in the designer because it is only created at runtime; Load uses it directly,
		/// while FormClosing disposes it with a null check.
		/// </summary>
		private ZendeLiaHelp _help;

		/// <summary>
		/// While true, closing the form without an OK result is refused with a message and the
		/// close is cancelled.
		/// </summary>
		private bool _migrationCompleted;

		private IContainer components;

		private RibbonControl ribbon;

		private RibbonPage rpageDatabase;

		private RibbonPageGroup rgrpOpenDB;

		private BarButtonItem rbtnOpenDatabase;

		private BarSubItem rmenuAddDatabase;

		private RibbonPageGroup rgrpDatabase;

		private RibbonPageGroup rgrpFacility;

		private BarButtonItem rbtnNewDB;

		private BarButtonItem rbtnNewDBFromBackup;

		private BarButtonItem rbtnNewSampleDB;

		private BarButtonItem rbtnDeleteDatabase;

		private BarButtonItem rbtnDatabaseProperties;

		private BarSubItem rmenuDatabaseTools;

		private BarButtonItem rbtnCreateBackup;

		private BarButtonItem rbtnAddCurrentUser;

		private BarButtonItem rbtnResetDatabase;

		private BarButtonItem rbtnResetLicense;

		private BarButtonItem rbtnCreateLicense;

		private BarButtonItem rbtnMigrate;

		private BarButtonItem rbtnChangeConnection;

		private BarButtonItem rbtnUpdateKeycode;

		private BarButtonItem rbtnAddFacility;

		private BarButtonItem rbtnDeleteFacility;

		private BarButtonItem rbtnFacilityProperties;

		private BarButtonItem rbtnFacilityImport;

		private BarButtonItem rbtnFacilityExport;

		private BarButtonItem rbtnRenameFacility;

		private TableLayoutPanel tableLayoutPanel_FullForm;

		private ZendeLiaTabControl tabControl;

		private TabPage tabPageDatabase;

		private TabPage tabPageFacility;

		private ZendeLiaServerTree zendeLiaServerTree;

		private HtmlPanel htmlPanelDatabase;

		private HtmlPanel htmlPanelFacility;

		/// <summary>
		/// HTML page template for the info panels; the CSS braces are doubled so that composite
		/// formatting leaves {0} inside the body as the only placeholder.
		/// </summary>
		private readonly string _baseInfo = "<html><head><style type=\"text/css\">a:link {{ color: #00c }} a:visited {{ color: #00c }} a:hover {{ color: #c00 }} a:active {{ color: #00c }} p {{ margin: 0px; }} ul {{ margin: 0px 0px 0px 20px; list-style-type: none; }} table {{ border: 1px; border-spacing: 3px; margin: 10px; }} td {{ border: 1px; border-spacing: 5px; font-size: 12px; padding: 2px; white-space: nowrap; }} tr {{ white-space: nowrap; }} </style></head><body style=\"font-size:12px;\">{0}</body></html>";

		/// <summary>
		/// Server that was current when the form opened; WndProc refreshes it. AfterSelect compares
		/// it with the selection so the database in use cannot be deleted.
		/// </summary>
		private string _contextServer = "";

		/// <summary>
		/// Database that was current when the form opened, used with _contextServer to block
		/// deletion of that database.
		/// </summary>
		private string _contextDatabase = "";

		/// <summary>
		/// Result read by the caller after an OK close; only the evaluation path below sets it, to
		/// localhost.
		/// </summary>
		public string NewServer = "";

		/// <summary>
		/// Name of the sample database created on the evaluation path, returned to the caller
		/// together with NewServer.
		/// </summary>
		public string NewDatabase = "";

		/// <summary>
		/// Opens the dialog with the server tree limited to its default set of database types.
		/// </summary>
		public frmDatabase()
			: this(ShowAllDBTypes: false)
		{
		}

		/// <summary>
		/// ShowAllDBTypes is only stored here; it takes effect in Load, after the tree control
		/// exists.
		/// </summary>
		public frmDatabase(bool ShowAllDBTypes)
		{
			InitializeComponent();
			// Starts as None so FormClosing treats any close as a cancel unless a path explicitly
			// sets OK.
			base.DialogResult = DialogResult.None;
			// With neither parent nor owner, Windows chooses the location; otherwise the form is
			// centred on its parent. LoadLayout may later replace this position.
			base.StartPosition = ((base.Parent == null && base.Owner == null) ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.CenterParent);
			_showAddDBTypes = ShowAllDBTypes;
			_prevProvider = userVars.providerType;
			_contextServer = userVars.serverName;
			_contextDatabase = userVars.dbName;
			// The help object is created only at runtime, so the form can still be opened in the
			// designer.
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				_help = new ZendeLiaHelp();
			}
		}

		/// <summary>
		/// Sets up the window and HTML panels, then makes sure the starting server has a license
		/// before any database buttons can be used.
		/// </summary>
		private void frmDatabase_Load(object sender, EventArgs e)
		{
			base.Icon = ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.Database_16x);
			SetTitleText();
			_help.SetHelpKeyword(this, "Database_Form.htm");
			// Tab headers are hidden; AfterSelect switches between the database and facility pages
			// in code.
			tabControl.HideTabs = true;
			zendeLiaServerTree.ShowAllDBTypes = _showAddDBTypes;
			ZendeLiaTheme.ApplyAppTheme();
			rbtnRenameFacility.Visibility = BarItemVisibility.Never;
			rbtnUpdateKeycode.Glyph = SharedResources.Properties.Resources.Key_16x;
			rbtnUpdateKeycode.LargeGlyph = SharedResources.Properties.Resources.Key_32x;
			// The HTML panels are built here rather than in InitializeComponent and are disposed
			// explicitly in FormClosing.
			htmlPanelDatabase = new HtmlPanel();
			htmlPanelDatabase.AvoidImagesLateLoading = true;
			htmlPanelDatabase.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			htmlPanelDatabase.Text = "";
			htmlPanelDatabase.Dock = DockStyle.Fill;
			htmlPanelDatabase.LinkClicked += htmlPanelDatabase_LinkClicked;
			tabPageDatabase.Controls.Add(htmlPanelDatabase);
			htmlPanelFacility = new HtmlPanel();
			htmlPanelFacility.AvoidImagesLateLoading = true;
			htmlPanelFacility.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			htmlPanelFacility.Text = "";
			htmlPanelFacility.Dock = DockStyle.Fill;
			htmlPanelFacility.LinkClicked += htmlPanelFacility_LinkClicked;
			tabPageFacility.Controls.Add(htmlPanelFacility);
			// Starts as the current server and is replaced whenever the user points to another
			// license server; the tree is positioned on it at the end.
			string serverName = _contextServer;
			DataTable licenseTable = new dataDbName(serverName, DatabaseType.License).FetchPatchedData();
			if (licenseTable.Rows.Count == 0)
			{
				// Repeats until the chosen server returns at least one license row; a cancelled
				// prompt closes the form instead of continuing.
				while (licenseTable.Rows.Count == 0)
				{
					using (frmCreateLicensePrompt frmCreateLicensePrompt = new frmCreateLicensePrompt())
					{
						if (FormEx.ShowDialog(frmCreateLicensePrompt, this) == DialogResult.OK)
						{
							switch (frmCreateLicensePrompt.LicenseType)
							{
							// Builds a local evaluation license: license database on localhost,
							// one License row holding the evaluation keycode, then a sample
							// database.
							case frmCreateLicensePrompt.CreateLicenseType.Evaluation:
							{
								Cursor.Current = Cursors.WaitCursor;
								string keyCode = ZendeLiaLicense.EvalKeyCode(ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
								string text2 = dataDbName.LicenseNumToDbLicenseName(ZendeLiaLicense.AppSplit("000000"));
								// text3 is the application's folder under CommonApplicationData
								// and is stored in the License row; its License subfolder holds
								// the license database files.
								string text3 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), $"ZendeLia\\Operator10\\{dataFacilityEx.ToStringAppName(ZendeLiaLicense.AppSplit(title: false))}");
								string path = Path.Combine(text3, "License");
								try
								{
									Directory.CreateDirectory(path);
								}
								catch (Exception ex2)
								{
									string text4 = "";
									if (ex2 is UnauthorizedAccessException)
									{
										text4 = $"User '{ZendeLiaLicense.UserName}' does not have the required permission\nto create a folder for the sample database.";
										ZendeLiaMessageBox.Show(this, text4, "Insufficient Permissions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									}
									else
									{
										ZendeLiaMessageBox.Show(this, "Failed to create a folder for the sample database.", "Directory Creation Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									}
									Close();
									return;
								}
								if (!Sql.CreateDatabase("localhost", text2, path, true))
								{
									string text5 = "Failed to create the evaluation license database.";
									ZendeLiaMessageBox.Show(this, text5, "Cannot Create License", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									Close();
									return;
								}
								using (Sql sql2 = new Sql("localhost", text2))
								{
									if (sql2 == null || !sql2.ConnectionOpen)
									{
										return;
									}
									if (!new DatabaseTables().CreateLicenseTables(sql2))
									{
										string text6 = $"Failed to create license database tables for '{text2}'";
										ZendeLiaMessageBox.Show(this, text6, "Failed to Create Data Structure", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										Close();
										return;
									}
									// Clearing the table first means License ends up holding
									// exactly the one row inserted next.
									sql2.Execute("DELETE FROM License");
									SqlParams param = new SqlParams(new ZendeLiaSqlParam("@keycode", keyCode, SqlDbType.VarChar, isMixed: false), new ZendeLiaSqlParam("@path", text3, SqlDbType.VarChar, isMixed: false));
									sql2.Execute("INSERT INTO License VALUES (@keycode, NULL, 0, @path)", param);
									// The new keycode is made current for the session before the
									// sample database is created.
									userVars.strKeyCode = keyCode;
								}
								string text7 = CreateSampleDatabase();
								// An empty name means the sample database was not created; Load
								// returns with localhost selected and no database, and the form
								// stays open.
								if (string.IsNullOrEmpty(text7))
								{
									userVars.serverName = "localhost";
									userVars.dbName = "";
									return;
								}
								// Success hands localhost and the sample database back through
								// NewServer and NewDatabase; setting OK before Close makes
								// FormClosing skip the provider revert.
								userVars.serverName = (NewServer = "localhost");
								userVars.dbName = (NewDatabase = text7);
								base.DialogResult = DialogResult.OK;
								Close();
								return;
							}
							case frmCreateLicensePrompt.CreateLicenseType.New:
							{
								// A license created through the first-run dialog is looked up
								// again on its server; continue re-tests the loop condition with
								// the new table.
								using (frmCreateLicense frmCreateLicense = new frmCreateLicense(isFirstRun: true))
								{
									if (FormEx.ShowDialog(frmCreateLicense, this) == DialogResult.OK)
									{
										serverName = frmCreateLicense.LicenseServer;
										licenseTable = new dataDbName(serverName, DatabaseType.License).FetchPatchedData();
										continue;
									}
									Close();
									return;
								}
							}
							// The user named a server that already has a license, so its license
							// table is read and the loop condition is checked again.
							case frmCreateLicensePrompt.CreateLicenseType.Existing:
								serverName = frmCreateLicensePrompt.LicenseServer;
								licenseTable = new dataDbName(serverName, DatabaseType.License).FetchPatchedData();
								continue;
							default:
								continue;
							}
						}
						// Reached when the prompt is not confirmed with OK; the form closes
						// without a selection.
						Close();
						return;
					}
				}
			}
			else if (licenseTable.Rows.Count == 1)
			{
				DataTable dataTable = new dataDbName(serverName, DatabaseType.AnyData).FetchPatchedData();
				// No data database is registered: either no rows, or a single row whose DbName is
				// DBNull.
				if (dataTable.Rows.Count == 0 || (dataTable.Rows.Count == 1 && dataTable.Rows[0]["DbName"] is System.DBNull))
				{
					string text8 = (string)licenseTable.Rows[0]["KeyCode"];
					// Only Bad_Release is handled here; any other validation result falls through
					// unchanged.
					if (ZendeLiaLicense.KeyCodeValidate(text8, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor).ValidationResult == ZendeLiaLicense.KeyCodeValidation.Bad_Release)
					{
						string caption = $"Current {dataFacilityEx.ToStringAppName(ZendeLiaLicense.AppSplit(title: false))} license is not valid for this release ({ZendeLiaLicense.ActualReleaseMajor}).";
						if (ZendeLiaMessageBox.Show(this, "Would you like to enter a new keycode now?", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// An empty or null keycode from the entry dialog leaves the stored
							// license untouched.
							text8 = new NewKeyCode().GetKeyCode();
							if (!string.IsNullOrEmpty(text8))
							{
								// The update goes to the license database named in the license row
								// on the same server.
								using (Sql sql4 = new Sql(serverName, (string)licenseTable.Rows[0]["DbName"]))
								{
									if (sql4 != null && sql4.ConnectionOpen && !sql4.Execute("UPDATE License SET KeyCode = @keycode", new SqlParams("@keycode", text8, SqlDbType.VarChar)))
									{
										ZendeLiaMessageBox.Show(this, "Attempt to update the license keycode failed.", "License Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									}
								}
							}
						}
					}
				}
			}
			zendeLiaServerTree.SetSelectedServer(serverName);
			// Every command starts disabled; AfterSelect enables them once a tree node has been
			// evaluated.
			rbtnOpenDatabase.Enabled = false;
			rbtnUpdateKeycode.Enabled = false;
			rbtnDeleteDatabase.Enabled = false;
			rbtnAddFacility.Enabled = false;
			rbtnFacilityImport.Enabled = false;
			rbtnDatabaseProperties.Enabled = false;
			rbtnAddCurrentUser.Enabled = false;
			rbtnCreateBackup.Enabled = false;
			rbtnMigrate.Enabled = false;
			rbtnChangeConnection.Enabled = false;
			rbtnResetDatabase.Enabled = false;
			rbtnResetLicense.Enabled = false;
			rbtnDeleteFacility.Enabled = false;
			rbtnFacilityExport.Enabled = false;
			rbtnFacilityProperties.Enabled = false;
			rbtnRenameFacility.Enabled = false;
			// Called again because the license handling above can change the current server.
			SetTitleText();
		}

		/// <summary>
		/// Runs after the form is visible, so the splash screen closes first and the saved bounds
		/// are applied to a shown window.
		/// </summary>
		private void frmDatabase_Shown(object sender, EventArgs e)
		{
			frmSplashScreen.CloseForm();
			LoadLayout();
		}

		private void frmDatabase_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Another handler already cancelled the close, so nothing is saved or disposed.
			if (e.Cancel)
			{
				return;
			}
			if (base.DialogResult != DialogResult.OK)
			{
				if (_migrationCompleted)
				{
					ZendeLiaMessageBox.Show(this, "No database has been selected.  Please select a database and click the Open Database button.", "No Database Selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					e.Cancel = true;
					return;
				}
				// Detaching AfterSelect before reverting stops later selection events from running
				// the database checks while the form shuts down.
				if (userVars.providerType != _prevProvider)
				{
					zendeLiaServerTree.AfterSelect -= zendeLiaServerTree_AfterSelect;
					userVars.providerType = _prevProvider;
					ZendeLiaMessageBox.Show(this, "Reverting to previous database provider type.");
				}
			}
			// Layout is saved on every close that reaches this point, including OK closes, before
			// the panels are disposed.
			SaveLayout();
			try
			{
				htmlPanelDatabase?.Dispose();
				htmlPanelFacility?.Dispose();
				_help?.Dispose();
			}
			catch (Exception ex)
			{
				ErrorHandler.LastError = ex;
				ErrorHandler.WriteError("Exception thrown during object disposal in frmDatabase:  " + ex);
			}
		}

		/// <summary>
		/// Saved layout is accepted only as a three-item array holding a bounds string and a
		/// FormWindowState. Otherwise the form is placed 20 pixels in from the top-left of a
		/// working area or its parent.
		/// </summary>
		private void LoadLayout()
		{
			object itemData = dataUserInfo.GetItemData(dataUserInfo.Category.FormLayout, base.Name);
			if (itemData is object[] && ((object[])itemData).Length == 3 && ((object[])itemData)[0] is string && ((object[])itemData)[1] is FormWindowState)
			{
				base.WindowState = (FormWindowState)((object[])itemData)[1];
				base.WindowState = base.WindowState;
				FormEx.SavedBounds(this, (string)((object[])itemData)[0]);
				return;
			}
			base.WindowState = FormWindowState.Normal;
			base.StartPosition = FormStartPosition.Manual;
			Rectangle desktopBounds = Rectangle.Empty;
			if (base.Parent == null)
			{
				Form form = Application.OpenForms[0];
				// While only the splash screen is open, the primary screen is used; otherwise the
				// screen showing the first open form is used.
				if (form == null || form is frmSplashScreen)
				{
					desktopBounds = new Rectangle(Screen.PrimaryScreen.WorkingArea.Left + 20, Screen.PrimaryScreen.WorkingArea.Top + 20, base.Width, base.Height);
				}
				else
				{
					Screen screen = Screen.FromControl(form);
					desktopBounds = new Rectangle(screen.WorkingArea.Left + 20, screen.WorkingArea.Top + 20, base.Width, base.Height);
				}
			}
			else
			{
				desktopBounds = new Rectangle(base.Parent.Location.X + 20, base.Parent.Location.Y + 20, base.Width, base.Height);
			}
			base.DesktopBounds = desktopBounds;
		}

		/// <summary>
		/// Writes the three-item array that LoadLayout expects; the third slot is always null.
		/// </summary>
		private void SaveLayout()
		{
			// A minimized window is restored first, so the form does not come back minimized next
			// time.
			if (base.WindowState == FormWindowState.Minimized)
			{
				base.WindowState = FormWindowState.Normal;
			}
			object data = new object[3]
			{
				FormEx.SavedBounds(this),
				base.WindowState,
				null
			};
			dataUserInfo.SetItemData(dataUserInfo.Category.FormLayout, base.Name, data);
		}

		/// <summary>
		/// For this one message number the form re-syncs with the current server and comes to the
		/// front; all other messages go to the default handler.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 41264)
			{
				zendeLiaServerTree.SetSelectedServer(userVars.serverName);
				_contextServer = userVars.serverName;
				// With an empty tree, a selection event without DBInfo is raised by hand so every
				// command ends up disabled.
				if (zendeLiaServerTree.Count == 0)
				{
					zendeLiaServerTree_AfterSelect(null, new ZendeLiaServerTreeEventArgs(null, TreeViewAction.Unknown));
				}
				BringToFront();
				Activate();
				// A non-zero result tells the sender the message was handled.
				m.Result = new IntPtr(1);
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// Evaluates the newly selected node: it may create the User table, may require a login,
		/// then shows the info page and enables commands.
		/// </summary>
		private void zendeLiaServerTree_AfterSelect(object sender, ZendeLiaServerTreeEventArgs e)
		{
			// Previous values are kept so they can be restored after the checks and on a failed
			// login.
			string serverName = userVars.serverName;
			string dbName = userVars.dbName;
			userVars.serverName = zendeLiaServerTree.SelectedServer;
			userVars.dbName = zendeLiaServerTree.SelectedDatabase;
			bool flag = false;
			// If the connection does not open, flag stays false, so Open Database stays disabled
			// below.
			using (Sql sql = new Sql(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase))
			{
				if (sql != null && sql.ConnectionOpen)
				{
					string strSql = "";
					if (!sql.TableExists("User"))
					{
						string text = "No 'User' table exists in the selected database, would you like to create one now?";
						if (ZendeLiaMessageBox.Show(this, text, "No User Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
						{
							return;
						}
						DatabaseTables databaseTables = new DatabaseTables();
						// When the second existence check fails, the stale table definition is
						// dropped before the table is recreated.
						if (!sql.TableExists("User", FileMustExist: true))
						{
							databaseTables.DropTableDef(sql, "User");
						}
						if (!databaseTables.CreateTableDef(sql, "User", null, AddDefaultRecords: true))
						{
							ZendeLiaMessageBox.Show(this, "Failed to create 'User' table.", "Table Create Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						DataTable dataTable = sql.ReadDataTable("SELECT Directory FROM Facility");
						// Gives the current user full rights in every facility, e.g. facilities A
						// and B with a row only for A: A is updated, B gets a new row. The first
						// failed statement stops the loop.
						foreach (DataRow row in dataTable.Rows)
						{
							strSql = "SELECT 1 FROM UserSecurity WHERE UserName = @userName AND FacDir = @facDir";
							SqlParams param = new SqlParams(new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, isMixed: false), new ZendeLiaSqlParam("@facDir", row["Directory"], SqlDbType.VarChar, isMixed: false));
							if (sql.ReadObject(strSql, param) != null)
							{
								strSql = "UPDATE UserSecurity SET GroupID=0, LocationParameter=7, ProcessSetup=7, ProcessHistory=7, Formula=7, Chemical=7, DataViews=7, Reports=7, Charts=7, SamplingEvents=7, Operator10Notes=7, OpcDde=7, Dataport=7, LockedData=7, Calculate=7, Import=7, Bio_OwnerList=7, Bio_Applications=7, Pre_LimitsSurcharges=7, Pre_IndustryList=7, Pre_EventJournal=7, LPSetupDataDefault=7, Septic_Hauling=7 WHERE UserName = @userName AND FacDir = @facDir";
								if (!sql.Execute(strSql, param))
								{
									break;
								}
							}
							else
							{
								strSql = "INSERT INTO UserSecurity VALUES (@facDir, @userName, 0,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7)";
								if (!sql.Execute(strSql, param))
								{
									break;
								}
							}
						}
					}
					// Login is required only when the database enables the UserLogin option and no
					// login is recorded for this server and database.
					if (Sql.GetOptionBoolean("UserLogin", sql) && !userVars.LoginList.LoginExists(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase))
					{
						using (frmUserLogin frmUserLogin = new frmUserLogin(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase))
						{
							if (FormEx.ShowDialog(frmUserLogin, this) != DialogResult.OK)
							{
								rbtnOpenDatabase.Enabled = false;
								rmenuAddDatabase.Enabled = false;
								rbtnUpdateKeycode.Enabled = false;
								rbtnDeleteDatabase.Enabled = false;
								rbtnAddFacility.Enabled = false;
								rbtnFacilityImport.Enabled = false;
								rbtnAddCurrentUser.Enabled = false;
								rbtnCreateBackup.Enabled = false;
								rbtnMigrate.Enabled = false;
								rbtnChangeConnection.Enabled = false;
								rbtnResetDatabase.Enabled = false;
								rbtnResetLicense.Enabled = false;
								rbtnDatabaseProperties.Enabled = false;
								rbtnFacilityProperties.Enabled = false;
								rbtnDeleteFacility.Enabled = false;
								rbtnFacilityExport.Enabled = false;
								ZendeLiaMessageBox.Show(this, "Login attempt was unsuccessful.", "Login Failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								// Cancelling the selection keeps the tree on the previous node,
								// and the previous server and database are restored.
								e.CancelSelect = true;
								userVars.serverName = serverName;
								userVars.dbName = dbName;
								return;
							}
						}
					}
					strSql = "SELECT COUNT(*) FROM \"User\" WHERE UserName = @userName";
					// flag is true only if the current user has a row in the User table; Open
					// Database requires it.
					flag = sql.ReadInt(strSql, new SqlParams("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar)) > 0;
				}
			}
			if (e.DBInfo != null)
			{
				// A database node, or an empty tree, shows the database page; a facility node
				// shows the facility page, using the node text as the facility name.
				if (zendeLiaServerTree.Count == 0 || zendeLiaServerTree.DatabaseIsSelected)
				{
					tabControl.SelectTab(tabPageDatabase);
					UpdateDatabaseInfo(e.DBInfo);
				}
				else
				{
					tabControl.SelectTab(tabPageFacility);
					if (e.Node != null)
					{
						UpdateFacilityInfo(e.DBInfo, e.Node.Text);
					}
				}
				// flag2: license older than the application; flag3: expired non-purchase license;
				// flag4: wrong provider; flag5: database schema older than required.
				bool flag2 = e.DBInfo.LicVersion < (double)e.DBInfo.AppVersion;
				bool flag3 = e.DBInfo.LicenseType != ZendeLiaLicense.ExpirationType.Purchase && e.DBInfo.Validation == ZendeLiaLicense.KeyCodeValidation.Expired;
				bool flag4 = e.DBInfo.Validation == ZendeLiaLicense.KeyCodeValidation.Wrong_Provider;
				bool flag5 = e.DBInfo.DbVersion < SharedResources.Properties.Resources.RequiredDbVersion;
				if (!zendeLiaServerTree.DatabaseIsSelected && e.Node != null)
				{
					dataUserSecurity.HasFacilityPermission(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase, e.Node.Text);
				}
				// Open needs a user row, a node, DbVersion above 0, and no outdated, expired or
				// wrong-provider license, e.g. DbVersion 0.0 alone keeps it disabled.
				rbtnOpenDatabase.Enabled = (flag && e.Node != null && e.DBInfo.DbVersion > 0.0 && !flag2 && !flag3 && !flag4);
				rmenuAddDatabase.Enabled = !flag3;
				// The database the form was opened with can never be deleted from here.
				rbtnDeleteDatabase.Enabled = ((_contextServer != zendeLiaServerTree.SelectedServer || _contextDatabase != zendeLiaServerTree.SelectedDatabase) && e.Node != null && e.DBInfo.UserIsDBAdmin && !flag3 && !flag4);
				rbtnDatabaseProperties.Enabled = (e.DBInfo.UserIsDBAdmin && !flag5 && !flag3 && !flag4);
				rmenuDatabaseTools.Enabled = !flag3;
				// Backup requires the database version to equal the required version exactly, not
				// just be at least that version.
				rbtnCreateBackup.Enabled = (e.DBInfo.UserIsDBAdmin && e.DBInfo.KeycodeIsAcceptable && e.DBInfo.DbVersion == (double)SharedResources.Properties.Resources.RequiredDbVersion);
				// Add Current User is offered only to non-administrators.
				rbtnAddCurrentUser.Enabled = (!e.DBInfo.UserIsDBAdmin && !flag2 && !flag5);
				rbtnResetDatabase.Enabled = (e.DBInfo.UserIsDBAdmin && e.DBInfo.KeycodeIsAcceptable && !flag5 && !flag4);
				rbtnResetLicense.Enabled = (e.DBInfo.UserIsDBAdmin && e.DBInfo.KeycodeIsAcceptable && !flag4);
				rbtnMigrate.Enabled = (e.DBInfo.UserIsDBAdmin && e.DBInfo.KeycodeIsAcceptable && !flag4);
				rbtnChangeConnection.Enabled = (e.DBInfo.UserIsDBAdmin && e.DBInfo.KeycodeIsAcceptable && !flag4);
				rbtnUpdateKeycode.Enabled = (e.DBInfo.UserIsDBAdmin && zendeLiaServerTree.DatabaseIsSelected && !flag4);
				rbtnAddFacility.Enabled = (e.Node != null && e.DBInfo.UserIsDBAdmin && !flag2 && !flag5 && !flag3 && !flag4);
				// Facility commands need a facility node, i.e. no database node selected.
				rbtnDeleteFacility.Enabled = (!zendeLiaServerTree.DatabaseIsSelected && e.DBInfo.UserIsDBAdmin && !flag5 && !flag3 && !flag4);
				rbtnFacilityProperties.Enabled = (!zendeLiaServerTree.DatabaseIsSelected && e.DBInfo.UserIsDBAdmin && !flag5 && !flag3 && !flag4);
				rbtnFacilityImport.Enabled = (e.Node != null && e.DBInfo.UserIsDBAdmin && !flag2 && !flag5 && !flag3 && !flag4);
				rbtnFacilityExport.Enabled = (!zendeLiaServerTree.DatabaseIsSelected && e.DBInfo.UserIsDBAdmin && !flag5 && !flag3 && !flag4);
				// Rename ignores flag3 and flag4 and stays hidden anyway, because Load sets it to
				// never visible.
				rbtnRenameFacility.Enabled = (!zendeLiaServerTree.DatabaseIsSelected && e.DBInfo.UserIsDBAdmin && !flag5);
			}
			else
			{
				// Without database info, for example from the empty-tree case in WndProc, every
				// command is disabled.
				rbtnOpenDatabase.Enabled = false;
				rmenuAddDatabase.Enabled = false;
				rbtnDeleteDatabase.Enabled = false;
				rbtnDatabaseProperties.Enabled = false;
				rbtnUpdateKeycode.Enabled = false;
				rbtnCreateBackup.Enabled = false;
				rbtnAddCurrentUser.Enabled = false;
				rbtnResetDatabase.Enabled = false;
				rbtnResetLicense.Enabled = false;
				rbtnMigrate.Enabled = false;
				rbtnChangeConnection.Enabled = false;
				rbtnAddFacility.Enabled = false;
				rbtnDeleteFacility.Enabled = false;
				rbtnFacilityProperties.Enabled = false;
				rbtnFacilityImport.Enabled = false;
				rbtnFacilityExport.Enabled = false;
				rbtnRenameFacility.Enabled = false;
			}
			// The userVars switch was only for these checks; the previous server and database
			// become current again.
			userVars.serverName = serverName;
			userVars.dbName = dbName;
		}
	}
}
