/*
 * Validates the destination server, destination folder and each grid row's destination name for a
 * database migration, and enables the start button only when every check passes. ValidateServer
 * sets errors on the server box and license label and fills _destDbList with the lowercased names
 * of databases already on the server. CheckDestNames uses that list and the destination folder to
 * set each row's Status cell and icon. VerifyReadiness reads those errors and statuses to set
 * btnStart. btnStart_Click asks for confirmation, runs DoMigration with the form disabled, then
 * closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using static ZendeLia.Sql;

namespace ZendeLia
{
	public partial class frmDBMigrate : ZendeLiaForm
	{
		/// <summary>
		/// Does nothing while the server box shows an error. Otherwise each editable row is marked
		/// invalid name, already exists or valid, and then any row whose name matches an existing
		/// subfolder is marked DirectoryExists instead.
		/// </summary>
		private void CheckDestNames()
		{
			if (string.IsNullOrEmpty(errorProvider.GetError(atbDestServer)))
			{
				int statusCol = flexGrid.Cols.IndexOf("Status");
				for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
				{
					if (flexGrid.Rows[i].AllowEditing)
					{
						string destName = flexGrid[i, "DestName"] as string;
						if (!IsValidDBName(destName))
						{
							flexGrid[i, statusCol] = DBStatus.InvalidDBName;
							flexGrid.SetCellImage(i, statusCol, _imgList.Images["Error"]);
						}
						else if (_destDbList.Contains(destName.ToLower()))
						{
							flexGrid[i, statusCol] = DBStatus.AlreadyExists;
							flexGrid.SetCellImage(i, statusCol, _imgList.Images["Warning"]);
						}
						else
						{
							flexGrid[i, statusCol] = DBStatus.Valid;
							flexGrid.SetCellImage(i, statusCol, _imgList.Images["OK"]);
						}
					}
					// This runs for every row, editable or not, and after the name check, so a
					// folder clash replaces a Valid or AlreadyExists status.
					string folderName = flexGrid[i, "DestName"] as string;
					if (!string.IsNullOrEmpty(folderName) && Directory.Exists(Path.Combine(atbDestPath.Text, folderName)))
					{
						flexGrid.SetCellImage(i, statusCol, _imgList.Images["Warning"]);
						flexGrid[i, "Status"] = DBStatus.DirectoryExists;
						flexGrid.Invalidate(i, statusCol);
					}
				}
				flexGrid.Refresh();
			}
		}

		private void atbDestPath_OnButtonClick(object sender, EventArgs e)
		{
			using (new CenterWinDialog(this))
			{
				using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
				{
					folderBrowserDialog.Description = "Select database path";
					// A local server opens the browser under the common application data folder; a
					// remote one opens at the share found from the server's UNC root.
					if (IsServerLocal(atbDestServer.Text))
					{
						folderBrowserDialog.SelectedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZendeLia\\Operator10\\" + ZendeLiaLicense.AppSplit(false).ToStringAppName());
					}
					else
					{
						folderBrowserDialog.SelectedPath = new Uri("\\\\" + atbDestServer.Text).FindUncShare(this);
					}
					folderBrowserDialog.ShowNewFolderButton = true;
					if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
					{
						// The chosen path is not passed through ValidatePath here; only the
						// readiness check follows.
						errorProvider.SetError(atbDestPath, null);
						atbDestPath.Text = folderBrowserDialog.SelectedPath;
						toolStrip.ZendeLia_StatusTextControl.Focus();
					}
				}
			}
			VerifyReadiness();
		}

		private void atbDestPath_Validated(object sender, EventArgs e)
		{
			errorProvider.SetError(atbDestPath, null);
			if (!string.IsNullOrEmpty(atbDestPath.Text))
			{
				// ValidatePath may return the UNC share form of the path. If building the Uri
				// throws, the result stays empty, so the box is cleared and the exception message
				// becomes the error.
				atbDestPath.Text = ValidatePath(atbDestPath.Text);
			}
			CheckDestNames();
			VerifyReadiness();
		}

		private void chkSelectAll_Click(object sender, EventArgs e)
		{
			// Only editable rows change; locked rows keep their selection.
			bool @checked = chkSelectAll.Checked;
			for (int i = flexGrid.Rows.Fixed; i < flexGrid.Rows.Count; i++)
			{
				if (flexGrid.Rows[i].AllowEditing)
				{
					flexGrid[i, "Selected"] = @checked;
				}
			}
			VerifyReadiness();
		}

		private void ValidateServer(string ServerName)
		{
			errorProvider.SetError(atbDestServer, null);
			errorProvider.SetError(lblDestLicenseData, null);
			string str = userVars.serverName;
			string text = StandardizedServerName(ServerName);
			atbDestServer.Text = text;
			if (string.IsNullOrEmpty(atbDestServer.Text))
			{
				errorProvider.SetError(atbDestServer, "Server is required");
				return;
			}
			// A matching name is rejected only when the provider type also matches, so the same
			// server with another provider passes.
			if (userVars.providerType == _keycodeMembers.ProviderType && text.Equals(str, StringComparison.OrdinalIgnoreCase))
			{
				errorProvider.SetError(atbDestServer, "Server matches previous");
				return;
			}
			try
			{
				if (new Ping().Send(text, 3000).Status == IPStatus.Success)
				{
					if (TestConnection(_keycodeMembers.ProviderType, text))
					{
						// The license database name is AppSplit("") without its first character,
						// followed by the license number.
						string dbNameLic = ZendeLiaLicense.AppSplit("").Substring(1) + _keycodeMembers.LicenseNum;
						using (Sql sql = new Sql(_keycodeMembers.ProviderType, text, dbNameLic, ShowErrors: false))
						{
							if (sql != null && sql.ConnectionOpen)
							{
								string text2 = sql.ReadString("SELECT KeyCode FROM License");
								// An empty key code, or one whose provider type matches, passes.
								// The early return leaves _destDbList as it was.
								if (!string.IsNullOrEmpty(text2) && ZendeLiaLicense.KeyCodeValidate(text2, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor).ProviderType != _keycodeMembers.ProviderType)
								{
									errorProvider.SetError(lblDestLicenseData, "Destination license already migrated");
									return;
								}
							}
						}
						// The names are lowercased so that CheckDestNames can compare them with
						// ToLower.
						_destDbList = GetDatabaseNamesList(_keycodeMembers.ProviderType, text, DatabaseType.AnyData).ConvertAll((string x) => x.ToLower());
					}
					else
					{
						errorProvider.SetError(atbDestServer, "Cannot connect to server");
					}
				}
				else
				{
					errorProvider.SetError(atbDestServer, "Cannot ping server");
				}
			}
			catch (Exception)
			{
				// Any exception from the ping, the connection or the queries is reported as a ping
				// failure.
				errorProvider.SetError(atbDestServer, "Cannot ping server");
			}
		}

		/// <summary>
		/// Errors are checked in this order: path missing, license already present, folder not
		/// empty. "Not shared" goes to errorProvider2, which VerifyReadiness does not read, so an
		/// unshared path warns but does not block the start.
		/// </summary>
		private string ValidatePath(string SelectedPath)
		{
			errorProvider.SetError(atbDestPath, null);
			errorProvider2.SetError(atbDestPath, null);
			string result = "";
			if (!string.IsNullOrEmpty(SelectedPath))
			{
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					string sharePath = new Uri(SelectedPath).FindUncShare(this);
					bool isShared = !string.IsNullOrEmpty(sharePath);
					result = (isShared ? sharePath : SelectedPath);
					if (!Directory.Exists(result))
					{
						errorProvider.SetError(atbDestPath, "Path does not exist");
					}
					else
					{
						// The license check uses the path as given, not the share form held in
						// result.
						string path = Path.Combine(SelectedPath, "License");
						if (Directory.Exists(path) && Directory.GetFiles(path).Length != 0 && !string.IsNullOrEmpty(new PervasiveDti().FindDbAtPath(SelectedPath, path)))
						{
							errorProvider.SetError(atbDestPath, "Path already contains a license");
						}
						else
						{
							string[] files = Directory.GetFiles(result);
							// A folder that holds only migrate.log counts as empty: {migrate.log}
							// passes, while {migrate.log, a.dat} fails.
							if (files.Length != 0 && files.Count((string x) => Path.GetFileName(x).Equals("migrate.log", StringComparison.OrdinalIgnoreCase)) != files.Length)
							{
								errorProvider.SetError(atbDestPath, "Directory is not empty");
							}
							else if (!isShared)
							{
								errorProvider2.SetError(atbDestPath, "Path is not shared");
							}
						}
					}
					CheckDestNames();
				}
				catch (Exception ex)
				{
					errorProvider.SetError(atbDestPath, ex.Message);
				}
				Cursor.Current = Cursors.Default;
			}
			return result;
		}

		private void VerifyReadiness()
		{
			bool enabled;
			// Start requires both boxes to be filled, no error on the server, path or license
			// label, at least one editable row selected, and a DestName on every selected editable
			// row.
			if (!string.IsNullOrEmpty(atbDestServer.Text) && !string.IsNullOrEmpty(atbDestPath.Text) && string.IsNullOrEmpty(errorProvider.GetError(atbDestServer)) && string.IsNullOrEmpty(errorProvider.GetError(atbDestPath)) && string.IsNullOrEmpty(errorProvider.GetError(lblDestLicenseData)) && flexGrid.Rows.Cast<Row>().Where((Row r) => r.AllowEditing && r.Index >= flexGrid.Rows.Fixed).Any((Row r) => (bool)r["Selected"]) && flexGrid.Rows.Cast<Row>().Where((Row r) => r.AllowEditing && r.Index >= flexGrid.Rows.Fixed).All(delegate(Row r)
			{
				int index = r.Index;
				return !(bool)r["Selected"] || !string.IsNullOrEmpty(flexGrid[index, flexGrid.Cols.IndexOf("DestName")] as string);
			}))
			{
				// Every selected editable row must be Valid, so AlreadyExists, DirectoryExists or
				// InvalidDBName on any of them keeps the button disabled.
				enabled = flexGrid.Rows.Cast<Row>().Where((Row r) => r.AllowEditing && r.Index >= flexGrid.Rows.Fixed && (bool)r["Selected"]).All((Row x) => (DBStatus)x["Status"] == DBStatus.Valid);
			}
			else
			{
				enabled = false;
			}
			btnStart.Enabled = enabled;
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			// Counts only editable, non-fixed rows, the same set that VerifyReadiness checks.
			List<Row> migratableRows = flexGrid.Rows.Cast<Row>().Where((Row r) => r.Index >= flexGrid.Rows.Fixed && r.AllowEditing).ToList();
			int migratableCount = migratableRows.Count();
			int selectedCount = migratableRows.Where((Row r) => (bool)r["Selected"]).Count();
			string selectionSummary = $"You have selected {selectedCount} out of {migratableCount} databases that could be migrated.\n\nWarning:  Databases not migrated will be inaccessible once the process is complete.";
			if (ZendeLiaMessageBox.Show(this, "Click 'Yes' to continue, or 'No' to cancel the migration process.", selectionSummary, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			// Disabling the form blocks input while DoMigration runs. The form then closes with OK
			// whatever the migration did.
			base.Enabled = false;
			DoMigration();
			base.Enabled = true;
			base.DialogResult = DialogResult.OK;
			Close();
		}
	}
}
