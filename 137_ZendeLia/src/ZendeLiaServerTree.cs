/*
 * Lets the user choose a server and browse its databases as root nodes, each with facility child
 * nodes. A server name comes in through the picker button, the Enter key, leaving the text box, or
 * SetSelectedServer. Each of these paths runs ValidateServer, standardizes the name and rebuilds
 * the tree through ListDatabases; all but SetSelectedServer then raise ServerChanged. Getters and
 * tree methods do their work inside InvokeEx and return results through captured locals. A
 * selection is reported through a two-step AfterSelect, and GetDBInfo reads license and version
 * details for a database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Threading;
using System.Drawing;

namespace ZendeLia {
    public partial class ZendeLiaServerTree : UserControl {

        #region "Public Properties"

        /// <summary>
        /// When true, ListDatabases shows every database with a 10-character LicenseNum. When
        /// false, it shows only those whose LicenseNum ends with the AppSplit value.
        /// </summary>
        public bool ShowAllDBTypes { get; set; }

		public string SelectedServer {
			get {
				string selectedServer = "";
				// The text is copied into the local inside the InvokeEx callback and returned
				// after it. Each accessor below follows the same pattern.
				atbServer.InvokeEx(x => selectedServer = atbServer.Text);
				return selectedServer;
			}
		}

		/// <summary>
		/// A selected root gives its own text, and a selected facility gives its parent's text. For
		/// example, selecting facility "North" under database "SALES" returns "SALES". With nothing
		/// selected, the result is empty.
		/// </summary>
		public string SelectedDatabase {
			get {
				string selectedDatabase = "";
				treeView.InvokeEx(x => {
					if (treeView.SelectedNode != null) {
						if (treeView.SelectedNode.Parent == null) {
							selectedDatabase = treeView.SelectedNode.Text;
						} else {
							selectedDatabase = treeView.SelectedNode.Parent.Text;
						}
					}
				});
				return selectedDatabase;
			}
		}

		/// <summary>
		/// Non-empty only when a child node, not a database root, is selected.
		/// </summary>
		public string SelectedFacility {
			get {
				string selectedFacility = "";
				treeView.InvokeEx(x => {
					if (treeView.SelectedNode != null && treeView.SelectedNode.Parent != null) {
						selectedFacility = treeView.SelectedNode.Text;
					}
				});
				return selectedFacility;
			}
		}

		/// <summary>
		/// True only for a selected root node, so a selected facility gives false.
		/// </summary>
		public bool DatabaseIsSelected {
			get {
				bool isSelected = false;
				treeView.InvokeEx(x => isSelected = (treeView.SelectedNode != null && treeView.SelectedNode.Parent == null));
				return isSelected;
			}
		}

		public TreeNode SelectedNode {
			get {
				TreeNode node = null;
				treeView.InvokeEx(x => node = treeView.SelectedNode);
				return node;
			}
		}

		public int Count {
			get {
				int count = 0;
				treeView.InvokeEx(x => count = treeView.Nodes.Count);
				return count;
			}
		}

		#endregion

		#region "Public Event Delegates"

		/// <summary>
		/// Raised twice for one selection: first without DBInfo, then with it unless a handler
		/// cancels (see treeView_AfterSelect).
		/// </summary>
		public event EventHandler<ZendeLiaServerTreeEventArgs> AfterSelect;
		/// <summary>
		/// Raised after a server passes validation and the tree is rebuilt, from the button, Enter
		/// and Validated paths. It is not raised by SetSelectedServer or RefreshTree.
		/// </summary>
		public event EventHandler ServerChanged;

		#endregion

		#region "Constructor"
        public ZendeLiaServerTree() {
            InitializeComponent();
			// Enter is caught on the inner text box so that pressing it commits the server
			// straight away.
			atbServer.InnerBox.KeyDown += atbServerInnerBox_KeyDown;
        }
        #endregion

        #region "Initialization and Disposal"

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
			base.Dispose(disposing);
        }

		#endregion

		#region "Private Methods"

		/// <summary>
		/// The picker returns a data row. A null row or a DBNull Server column leaves the control
		/// unchanged.
		/// </summary>
		private void atbServer_OnButtonClick(object sender, EventArgs e) {
			DataRow selectedServer = new dataServer().GetSelectedItem(this, null);
			if (selectedServer != null && !(selectedServer["Server"] is DBNull)) {
				Thread.Sleep(500);
				string server = selectedServer["Server"] as string;
				if (ValidateServer(server)) {
					// The box shows the standardized name, while the listing below uses the name
					// as the picker returned it.
					atbServer.Text = Sql.StandardizedServerName(server);
					ListDatabases(server);
					if (ServerChanged != null) {
						ServerChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private void atbServerInnerBox_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
				if (ValidateServer(atbServer.InnerBox.Text)) {
					atbServer.Text = Sql.StandardizedServerName(atbServer.InnerBox.Text);
					ListDatabases(atbServer.Text);
					if (ServerChanged != null) {
						ServerChanged(this, EventArgs.Empty);
					}
				}
				// These are set for every Enter press, even one that fails validation, so the
				// keystroke never reaches the text box.
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void atbServer_Validated(object sender, EventArgs e) {
			// A blank box is skipped, so clearing it leaves the current tree in place.
			if (!string.IsNullOrEmpty(atbServer.Text)) {
				if (ValidateServer(atbServer.Text)) {
					atbServer.Text = Sql.StandardizedServerName(atbServer.Text);
					ListDatabases(atbServer.Text);
					if (ServerChanged != null) {
						ServerChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Step one passes no DBInfo, so a handler can set CancelSelect before any database work is
		/// done. If the selection is not cancelled, GetSelectedDBInfo opens connections and the
		/// event is raised again with the result. Handlers tell the two calls apart by DBInfo being
		/// null. The sender is the inner tree view, not this control, and nothing is fetched when
		/// no one subscribes.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {
			if (AfterSelect != null) {
				ZendeLiaServerTreeEventArgs args = new ZendeLiaServerTreeEventArgs(e.Node, e.Action);
				AfterSelect((ZendeLiaTreeView)sender, args);
				if (!args.CancelSelect) {
					ZendeLiaServerTree.DBInfo dbInfo = GetSelectedDBInfo();
					AfterSelect((ZendeLiaTreeView)sender, new ZendeLiaServerTreeEventArgs(e.Node, e.Action, dbInfo));
				}
			}
		}

		/// <summary>
		/// Returns true only when a ping answers within 3000 ms and Sql.TestConnection succeeds for
		/// userVars.providerType. A null or empty name fails without pinging, and any exception,
		/// such as an unknown host, gives false.
		/// </summary>
		private bool ValidateServer(string Server) {
			if (!string.IsNullOrEmpty(Server)) {
				try {
					Ping pingSender = new Ping();
					PingReply reply = pingSender.Send(Server, 3000);
					int pingCheck = 1;
					if (@pingCheck != 0 && reply.Status == IPStatus.Success && Sql.TestConnection(userVars.providerType, Server)) {
						return true;
					}
				} catch { }
			}
			return false;
		}

		/// <summary>
		/// Rebuilds the tree from scratch. For each database name it opens a connection and reads
		/// the LicenseNum option, keeping only 10-character values. Unless ShowAllDBTypes is set,
		/// the value must also end with the AppSplit suffix. A kept database becomes a root node
		/// tagged with the last three characters; for example, "1234567XYZ" gives Tag "XYZ". Each
		/// row of its Facility table becomes a child node named by FacName.
		/// </summary>
		private void ListDatabases(string Server) {
            Cursor.Current = Cursors.WaitCursor;
			treeView.InvokeEx(x => {
				treeView.Nodes.Clear();
				string appSplit = ZendeLiaLicense.AppSplit("");
				foreach (string databaseName in Sql.GetDatabaseNamesList(Server, DatabaseType.AnyData)) {
					using (Sql sql = new Sql(Server, databaseName, false)) {
						// Databases whose connection does not open are skipped without a message.
						if (sql != null && sql.ConnectionOpen) {
                            try {
                                string licenseNum = Sql.GetOptionString("LicenseNum", sql);
                                if (licenseNum.Length == 10) {
                                    if (ShowAllDBTypes || (licenseNum.EndsWith(appSplit))) {
                                        TreeNode dbNode = AddDatabaseNode(databaseName);
                                        dbNode.Tag = licenseNum.Substring(licenseNum.Length - 3);
                                        foreach (DataRow facRow in sql.ReadDataTable("SELECT Directory, FacName FROM Facility").Rows) {
                                            AddFacilityNode(dbNode, facRow["FacName"] as string);
                                        }
                                    }
                                }
                            } catch (Exception ex) {
                                // The error is reported and the loop moves on to the next
                                // database, so one bad database does not stop the listing.
                                ErrorHandler.Show(string.Format("An error occurred while processing the database '{0}'.", databaseName), "Database Error", ex);
                            }
						}
					}
				}
				treeView.Sort();
				treeView.CollapseAll();
				// After a rebuild nothing is selected, so SelectedDatabase and SelectedFacility
				// return empty strings until the user picks a node.
				treeView.SelectedNode = null;
				treeView.Refresh();
			});
			Cursor.Current = Cursors.Default;
		}

		#endregion

		#region "Public Methods"
		/// <summary>
		/// Runs SetSelectedServer again on the current text, which re-pings the server and rebuilds
		/// the tree without raising ServerChanged.
		/// </summary>
		public void RefreshTree() {
			atbServer.InvokeEx(x => {
				if (!string.IsNullOrEmpty(atbServer.Text)) {
					this.SetSelectedServer(atbServer.Text);
				}
			});
		}

		/// <summary>
		/// The name is standardized before validation. If validation fails, the text box and the
		/// tree keep their earlier contents.
		/// </summary>
		public void SetSelectedServer(string Server) {
			Server = Sql.StandardizedServerName(Server);
			if (ValidateServer(Server)) {
				atbServer.Text = Server;
				ListDatabases(Server);
			}
		}

		/// <summary>
		/// Both the key and the text are upper-cased, so lookups by Name see the upper-case form.
		/// The node is shown bold when the server box and this database match userVars.serverName
		/// and userVars.dbName, ignoring case.
		/// </summary>
		public TreeNode AddDatabaseNode(string Database) {
			TreeNode node = null;
			treeView.InvokeEx(x => node = treeView.Nodes.Add(Database.ToUpper(), Database.ToUpper()));
			if (node != null) {
				if (SelectedServer.EqualsNoCase(userVars.serverName) && Database.EqualsNoCase(userVars.dbName)) {
					node.NodeFont = new Font(treeView.Font, FontStyle.Bold);
				}
                node.ToolTipText = "";
            }
            return node;
		}

		/// <summary>
		/// Adds the facility under every root whose Name matches, ignoring case. It returns the
		/// last node added, or null when no root matches.
		/// </summary>
		public TreeNode AddFacilityNode(string Database, string Facility) {
			TreeNode node = null;
			treeView.InvokeEx(x => {
				foreach (TreeNode dbNode in treeView.Nodes) {
					if (dbNode.Name.EqualsNoCase(Database)) {
						node = this.AddFacilityNode(dbNode, Facility);
					}
				}
			});
			return node;
		}

		public TreeNode AddFacilityNode(TreeNode DatabaseNode, string Facility) {
			TreeNode node = null;
			treeView.InvokeEx(x => {
				// The facility name is used unchanged as both key and text; unlike database names,
				// it is not upper-cased.
				node = DatabaseNode.Nodes.Add(Facility, Facility);
                node.ToolTipText = "";
            });
			return node;
		}

		public void Sort() {
			treeView.InvokeEx(x => treeView.Sort());
		}

		public void CollapseAll() {
			treeView.InvokeEx(x => treeView.CollapseAll());
		}

		/// <summary>
		/// Only the first root that matches, ignoring case, is expanded.
		/// </summary>
		public void ExpandDatabase(string Database) {
			treeView.InvokeEx(x => {
				foreach (TreeNode dbNode in treeView.Nodes) {
					if (dbNode.Name.Equals(Database, StringComparison.OrdinalIgnoreCase)) {
						dbNode.Expand();
						break;
					}
				}
			});
		}

		public void EnsureDatabaseVisible(string Database) {
			treeView.InvokeEx(x => {
				foreach (TreeNode dbNode in treeView.Nodes) {
					if (dbNode.Name.Equals(Database, StringComparison.OrdinalIgnoreCase)) {
						dbNode.EnsureVisible();
						break;
					}
				}
			});
		}

		/// <summary>
		/// Searches root keys only and acts only when exactly one root matches; zero or several
		/// matches do nothing.
		/// </summary>
		public void SelectDatabase(string Database) {
			treeView.InvokeEx(x => {
				TreeNode[] results = treeView.Nodes.Find(Database, false);
				if (results.Length == 1) {
					treeView.SelectedNode = results[0];
					results[0].EnsureVisible();
				}
			});
		}

		public void SelectFirstDatabase() {
			treeView.InvokeEx(x => {
				if (treeView.Nodes.Count > 0) {
					treeView.SelectedNode = treeView.Nodes[0];
					treeView.Nodes[0].EnsureVisible();
				}
			});
		}

		/// <summary>
		/// Both levels must produce exactly one match, first the database among the roots and then
		/// the facility among its children, or nothing is selected.
		/// </summary>
		public void SelectFacility(string Database, string Facility) {
			treeView.InvokeEx(x => {
				TreeNode[] results = treeView.Nodes.Find(Database, false);
				if (results.Length == 1) {
					results = results[0].Nodes.Find(Facility, false);
					if (results.Length == 1) {
						treeView.SelectedNode = results[0];
						results[0].EnsureVisible();
					}
				}
			});
		}

		public void RemoveSelectedNode() {
			treeView.InvokeEx(x => treeView.Nodes.Remove(treeView.SelectedNode));
		}

		public void RemoveDatabase(string Database) {
			treeView.InvokeEx(x => {
				TreeNode[] results = treeView.Nodes.Find(Database, false);
				if (results.Length == 1) {
					treeView.Nodes.Remove(results[0]);
				}
			});
		}

		public void RemoveFacility(string Database, string Facility) {
			treeView.InvokeEx(x => {
				TreeNode[] results = treeView.Nodes.Find(Database, false);
				if (results.Length == 1) {
					results = results[0].Nodes.Find(Facility, false);
					if (results.Length == 1) {
						// Removed from its own parent: the root collection holds only databases.
						results[0].Remove();
					}
				}
			});
		}
		#endregion

		/// <summary>
		/// Holds the values GetDBInfo reads. Fields keep these defaults (empty strings, zeros,
		/// Purchase, null Validation) whenever the data cannot be read.
		/// </summary>
		public class DBInfo {
			public string DbName = "";
			public ZendeLiaLicense.PackageType SqlDbType = new ZendeLiaLicense.PackageType();
			public double DbVersion = 0;
			public string LicName = "";
			public int LicVersion = 0;
			public double AppVersion = 0;
			public string AppVersionString = "";
			public DateTime SupportExpiration = new DateTime();
			public ZendeLiaLicense.ExpirationType LicenseType = ZendeLiaLicense.ExpirationType.Purchase;
            public ZendeLiaLicense.KeyCodeValidation Validation;
			public string Keycode = "";
			public bool UserIsDBAdmin = false;
			public bool KeycodeIsAcceptable = false;
			public DBInfo() { }
		}

		/// <summary>
		/// Opens the database and requires both its Options and User tables. It turns LicenseNum
		/// into a license database name and reads the KeyCode from that database's License table.
		/// That key code is checked against the actual package type and major release. An empty
		/// server or database, or a connection that does not open, returns a DBInfo holding only
		/// defaults.
		/// </summary>
		public static DBInfo GetDBInfo(string Server, string Database) {
			DBInfo dbInfo = new DBInfo();
			if (!string.IsNullOrEmpty(Server) && !string.IsNullOrEmpty(Database)) {
				using (Sql sql = new Sql(Server, Database, false)) {
					if (sql != null && sql.ConnectionOpen) {
                        #region "Get User Vars"
                        ZendeLiaLicense.KeyCodeMembers kActual = null;
                        string savedServerName = userVars.serverName;
						string savedDBName = userVars.dbName;
						// The shared userVars point at the target server and database while the
						// reads run; the saved values are put back further down.
						userVars.serverName = Server;
						userVars.dbName = Database;
                        #endregion
                        if (sql != null && sql.ConnectionOpen && sql.TableExists("Options") && sql.TableExists("User")) {
                            string licenseKeycode = "";
							string licenseName = dataDbName.LicenseNumToDbLicenseName(Sql.GetOptionString("LicenseNum", sql));
							if (!string.IsNullOrEmpty(licenseName)) {
								using (Sql licenseSql = new Sql(Server, licenseName, false)) {
									if (licenseSql.ConnectionOpen && licenseSql.TableExists("License")) {
										licenseKeycode = licenseSql.ReadString("SELECT KeyCode FROM License");
									}
								}
							}
                            // Without a key code, kActual stays null. Keycode, SupportExpiration,
                            // LicenseType, SqlDbType, LicVersion and Validation then keep their
                            // defaults, and KeycodeIsAcceptable is false.
                            if (!string.IsNullOrEmpty(licenseKeycode)) {
                                kActual = ZendeLiaLicense.KeyCodeValidate(licenseKeycode, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
                                dbInfo.Keycode = kActual.ValidatedKeyCode;
								dbInfo.SupportExpiration = kActual.ExpirationDate;
								dbInfo.LicenseType = kActual.ExpirationType;
							}
							dbInfo.DbName = Database;
							if (kActual != null) {
								dbInfo.SqlDbType = kActual.PackageType;
							}
							dbInfo.DbVersion = Sql.GetOptionDouble("DbVersion", sql);
							dbInfo.LicName = licenseName;
							if (kActual != null) {
								dbInfo.LicVersion = Convert.ToInt32(kActual.ReleaseNum);
								dbInfo.Validation = kActual.ValidationResult;
							}
							// UserIsDBAdmin becomes true only when the DBAdmin value for
							// ZendeLiaLicense.UserName equals 7.
							int dbAdmin = sql.ReadInt("SELECT DBAdmin FROM \"User\" WHERE UserName = @name", new SqlParams("@name", ZendeLiaLicense.UserName, SqlDbType.VarChar));
							dbInfo.UserIsDBAdmin = (dbAdmin == 7);
							dbInfo.KeycodeIsAcceptable = (kActual != null && kActual.IsAcceptable);
							Version appVer = new Version(Application.ProductVersion);
							dbInfo.AppVersion = appVer.Minor;
							dbInfo.AppVersionString = string.Format("{0}.{1}.{2:D4}", appVer.Major, appVer.Minor, ZendeLiaLicense.ActualReleaseMinor);
						}
						//restore user vars
						userVars.serverName = savedServerName;
						userVars.dbName = savedDBName;
					}
				}
			}
			return dbInfo;
		}

		/// <summary>
		/// SelectedDatabase resolves a selected facility to its parent, so a facility selection
		/// still yields its database's info. Defaults are returned when either the server or the
		/// database is empty.
		/// </summary>
		public DBInfo GetSelectedDBInfo() {
			DBInfo dbInfo = new DBInfo();
			if (!string.IsNullOrEmpty(this.SelectedServer) && !string.IsNullOrEmpty(this.SelectedDatabase)) {
				dbInfo = GetDBInfo(this.SelectedServer, this.SelectedDatabase);
			}
			return dbInfo;
		}

	}
}
