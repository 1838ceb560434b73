/*
 * Serves the main ribbon form: it prints labels for selected facility, location, parameter or
 * location:parameter rows, opens the dashboard as a maximized MDI child, and launches helper
 * programs. It also builds the custom tools menu. The shared list _childForms records every MDI
 * child that has been activated. OnMdiChildActivate adds to it and mdiChildForm_FormClosed removes
 * from it. SetControlsEnabled and ApplyDashboardSecurity read it to decide which dashboard ribbon
 * buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using combit.ListLabel20;

namespace ZendeLia
{
	public partial class frmOperator10 : RibbonForm
	{
		/// <summary>
		/// Asks the user to pick a label in frmLabelsList, then prints one label per row of the
		/// given section. It returns without printing if the dialog is not confirmed with OK or the
		/// SQL connection is not open.
		/// </summary>
		public void PrintLabels(PrintLabelsSection Section, DataRow[] Rows)
		{
			// These five values are set per row; a Facilities row with an empty Directory is
			// skipped and no label is printed for it.
			string autoName = null;
			string plainName = null;
			string description1 = null;
			string description2 = null;
			string description3 = null;
			using (frmLabelsList frmLabelsList = new frmLabelsList(true))
			{
				if (FormEx.ShowDialog(frmLabelsList, this, null) == DialogResult.OK)
				{
					string selectedLabel = frmLabelsList.SelectedLabel;
					// The label project is looked up beside the executable, for example a selected
					// label "Tank" resolves to <exe dir>\lbl\Tank.lbl.
					string labelPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lbl"), string.Concat(selectedLabel, ".lbl"));
					using (ZendeLiaListLabel zendeLiaListLabel = new ZendeLiaListLabel())
					{
						using (Sql sql = new Sql())
						{
							if ((sql == null ? false : sql.ConnectionOpen))
							{
								try
								{
									try
									{
										// Each variable is registered once with its own name as
										// value before the job starts, so the label project knows
										// all five names; the real per-row values are passed
										// before each LlPrint call below.
										zendeLiaListLabel.Variables.Add("Name_Plain", "Name_Plain", LlFieldType.Text);
										zendeLiaListLabel.Variables.Add("Name_Auto", "Name_Auto", LlFieldType.Text);
										zendeLiaListLabel.Variables.Add("Description1", "Description1", LlFieldType.Text);
										zendeLiaListLabel.Variables.Add("Description2", "Description2", LlFieldType.Text);
										zendeLiaListLabel.Variables.Add("Description3", "Description3", LlFieldType.Text);
										// Starts an export-mode label job whose progress box can
										// be aborted and is owned by this form.
										zendeLiaListLabel.Core.LlPrintWithBoxStart(LlProject.Label, labelPath, LlPrintMode.Export, LlBoxType.StandardAbort, base.Handle, "Printing label...");
										zendeLiaListLabel.Core.LlPrintSetOptionString(LlPrintOptionString.PrintJobName, ZendeLiaLicense.AppSplit("Operator10® Label"));
										zendeLiaListLabel.Core.LlPrintSetOption(LlPrintOption.Page, short.MinValue);
										zendeLiaListLabel.Core.LlPrintSetOption(LlPrintOption.Copies, short.MinValue);
										// "PRV" is set as the default export target before the
										// options dialog opens; the target the user ends up with
										// is read back and decides afterwards whether a preview is
										// shown.
										zendeLiaListLabel.Core.LlPrintSetOptionString(LlPrintOptionString.Export, "PRV");
										zendeLiaListLabel.Core.LlPrintOptionsDialogTitle(base.Handle, "Output Options", "Set output options for the selected reports");
										string outputDevice = zendeLiaListLabel.Core.LlPrintGetOptionString(LlPrintOptionString.Export);
										for (int i = 0; i < Rows.Length; i++)
										{
											DataRow row = Rows[i];
											switch (Section)
											{
												case PrintLabelsSection.Facility:
												{
													// The label name is the directory text after its
													// first underscore, for example "12_North" gives
													// plain "North" and auto "fNorth"; without an
													// underscore IndexOf returns -1, so the whole
													// directory is used.
													string directory = row["Directory"] as string;
													if (!string.IsNullOrEmpty(directory))
													{
														plainName = directory.Substring(directory.IndexOf('_') + 1);
														autoName = string.Concat("f", plainName);
														description1 = row["FacName"] as string;
														description2 = description1;
														// Builds three address lines followed by "City,
														// State Zip Country"; a missing column formats as
														// empty text.
														description3 = string.Format("{0}\n{1}\n{2}\n{3}, {4} {5} {6}", new object[] { row["Address1"] as string, row["Address2"] as string, row["Address3"] as string, row["City"] as string, row["State"] as string, row["Zip"] as string, row["Country"] as string });
													}
													else
													{
														// Skips the LlPrint call, so this row produces no
														// label.
														continue;
													}
													break;
												}
												case PrintLabelsSection.Location:
												{
													plainName = row["LocName"] as string;
													// Each section marks the auto name with its own
													// prefix: location "Well1" becomes "lWell1", and a
													// parameter gets "p".
													autoName = string.Concat("l", plainName);
													description1 = plainName;
													description2 = row["Description"] as string;
													description3 = row["Notes"] as string;
													break;
												}
												case PrintLabelsSection.Parameter:
												{
													plainName = row["ParName"] as string;
													autoName = string.Concat("p", plainName);
													description1 = plainName;
													description2 = row["Description"] as string;
													description3 = row["Units"] as string;
													break;
												}
												case PrintLabelsSection.LP:
												{
													// For location "Well1" and parameter "pH" the plain
													// name is "Well1:pH" and the auto name ":Well1:pH".
													plainName = string.Format("{0}:{1}", row["LocName"] as string, row["ParName"] as string);
													autoName = string.Concat(":", plainName);
													description1 = plainName;
													string sqlText = "SELECT Description FROM \"{0}Location\" WHERE LocName = @locName";
													// The location table name depends on the row's
													// facility, so the "{0}" placeholder is filled per
													// row and one query runs for each LP row to read the
													// location's description.
													sqlText = dataFacility.FacilitySql(sqlText, row["FacName"] as string, sql);
													description2 = sql.ReadString(sqlText, new SqlParams("@locName", row["LocName"], SqlDbType.VarChar));
													description3 = row["Description"] as string;
													break;
												}
											}
											// Current row's values, set just before LlPrint
											// outputs one label with them.
											zendeLiaListLabel.Variables.Add("Name_Plain", plainName, LlFieldType.Text);
											zendeLiaListLabel.Variables.Add("Name_Auto", autoName, LlFieldType.Text);
											zendeLiaListLabel.Variables.Add("Description1", description1, LlFieldType.Text);
											zendeLiaListLabel.Variables.Add("Description2", description2, LlFieldType.Text);
											zendeLiaListLabel.Variables.Add("Description3", description3, LlFieldType.Text);
											zendeLiaListLabel.Core.LlPrint();
										}
										// Ends the job only after all rows have been sent.
										zendeLiaListLabel.Core.LlPrintEnd(0);
										if (outputDevice == "PRV")
										{
											// The preview is shown first and its preview files are
											// deleted afterwards.
											zendeLiaListLabel.Core.LlPreviewDisplay(labelPath, "", base.Handle);
											zendeLiaListLabel.Core.LlPreviewDeleteFiles(labelPath, "");
										}
									}
									catch (Exception exception)
									{
										// User aborts, license violations and a missing native
										// entry point end printing silently; any other error is
										// shown with the label path written with forward slashes.
										if (!(exception is LL_User_Aborted_Exception) && !(exception is LL_LicenseViolation_Exception) && !(exception is EntryPointNotFoundException))
										{
											ErrorHandler.Show(string.Format(Resources.err_Print, labelPath.Replace('\\', '/')), exception);
										}
									}
								}
								finally
								{
									// Runs after success or failure and removes side files the
									// label job may leave next to the project; File.Delete does
									// nothing for a file that does not exist.
									File.Delete(Path.ChangeExtension(labelPath, ".~lbl"));
									File.Delete(Path.ChangeExtension(labelPath, ".lbp"));
									File.Delete(Path.ChangeExtension(labelPath, ".lbv"));
									File.Delete(Path.ChangeExtension(labelPath, ".ll"));
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// If the dashboard is already visible it is closed first; when it is still visible
		/// afterwards, the close was cancelled and the requested view is not opened.
		/// </summary>
		private void OpenDashboardView(int ViewID)
		{
			if (frmDashboard.Instance.Visible)
			{
				frmDashboard.Instance.Close();
				if (frmDashboard.Instance.Visible)
				{
					return;
				}
			}
			this._selectedViewID = ViewID;
			frmDashboard.Instance.MdiParent = this;
			frmDashboard.Instance.ZendeLiaForm_AddToStatusBar += new EventHandler(this.ZendeLia_AddFormStatusBarIcon);
			frmDashboard.Instance.ZendeLiaForm_RemoveFromStatusBar += new EventHandler(this.ZendeLia_RemoveFormStatusBarIcon);
			frmDashboard.Instance.Show();
			frmDashboard.Instance.WindowState = FormWindowState.Maximized;
			frmDashboard.Instance.BringToFront();
		}

		/// <summary>
		/// Each child is added to _childForms once, and its FormClosed handler is hooked only on
		/// that first activation. Dashboard controls are enabled only while a dashboard is the
		/// active child, and then narrowed by the user's security rights.
		/// </summary>
		protected override void OnMdiChildActivate(EventArgs e)
		{
			base.OnMdiChildActivate(e);
			Form activeMdiChild = base.ActiveMdiChild;
			if (activeMdiChild == null)
			{
				this.SetControlsEnabled(false);
				return;
			}
			if (!this._childForms.Contains(activeMdiChild))
			{
				this._childForms.Add(activeMdiChild);
				activeMdiChild.FormClosed += new FormClosedEventHandler(this.mdiChildForm_FormClosed);
			}
			if (!(activeMdiChild is frmDashboard))
			{
				this.SetControlsEnabled(false);
				return;
			}
			this.SetControlsEnabled(true);
			this.ApplyDashboardSecurity();
		}

		/// <summary>
		/// After a close, the most recently added remaining child is activated, which raises
		/// OnMdiChildActivate again and recomputes the buttons; with no children left, all of them
		/// are disabled.
		/// </summary>
		private void mdiChildForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Form form = (Form)sender;
			if (this._childForms.Contains(form))
			{
				this._childForms.Remove(form);
			}
			if (this._childForms.Count == 0)
			{
				this.SetControlsEnabled(false);
				return;
			}
			this._childForms[this._childForms.Count - 1].Activate();
		}

		/// <summary>
		/// Uses the first dashboard found in _childForms. Add page and Save need Enable and a
		/// dashboard, Add container also needs a current page, and Page options further requires
		/// that page to be an Overview page.
		/// </summary>
		public void SetControlsEnabled(bool Enable)
		{
			frmDashboard dashboard = this._childForms.OfType<frmDashboard>().FirstOrDefault<frmDashboard>();
			this.rbtnAddViewPage.Enabled = (!Enable ? false : dashboard != null);
			ZendeLiaViewPage currentPage = (dashboard != null ? dashboard.GetCurrentPage() : null);
			if (currentPage != null)
			{
				this.rmenuAddContainer.Enabled = Enable;
				this.rbtnPageOptions.Enabled = (Enable ? currentPage.PageType == ViewPageType.Overview : false);
			}
			else
			{
				this.rmenuAddContainer.Enabled = false;
				this.rbtnPageOptions.Enabled = false;
			}
			this.rbtnSave.Enabled = (!Enable ? false : dashboard != null);
		}

		public void SetServerDBFacStatusLabel()
		{
			// For server "SRV1" and database "Data" the caption reads "Server/DB:  SRV1/Data".
			this.rbtnServerDB.Caption = string.Format("Server/DB:  {0}/{1}", userVars.serverName, userVars.dbName);
		}

		public void ApplyDashboardSecurity()
		{
			// Editing is allowed only for Access rights on the Dashboard section. New view depends
			// on rights alone; the other buttons also need the dashboard instance to be in
			// _childForms.
			bool canEdit = dataUser.GetSecurityType(DBSecuritySection.Dashboard) == DBAdminType.Access;
			bool dashboardOpen = (frmDashboard.Instance == null ? false : this._childForms.Contains(frmDashboard.Instance));
			this.rbtnNewView.Enabled = canEdit;
			this.rbtnAddViewPage.Enabled = (!canEdit ? false : dashboardOpen);
			this.rmenuAddContainer.Enabled = (!canEdit ? false : dashboardOpen);
			ZendeLiaViewPage currentPage = frmDashboard.Instance.GetCurrentPage();
			if ((currentPage == null ? false : currentPage.PageType == ViewPageType.Overview))
			{
				this.rbtnPageOptions.Enabled = (!canEdit ? false : dashboardOpen);
			}
			else
			{
				this.rbtnPageOptions.Enabled = false;
			}
			this.rbtnSave.Enabled = (!canEdit ? false : dashboardOpen);
		}

		/// <summary>
		/// Opens the named file from the executable's folder through the shell. Every failure is
		/// both logged and shown. Native code 2 is reported as file not found, 5 as access denied,
		/// and 0x483 as a missing file type association.
		/// </summary>
		private void InstallDataPortSoftware(string FileName)
		{
			string fileName = FileName;
			try
			{
				Process.Start(new ProcessStartInfo()
				{
					FileName = string.Format("{0}\\{1}", Path.GetDirectoryName(Application.ExecutablePath), fileName)
				});
			}
			catch (Win32Exception win32Exception)
			{
				int nativeErrorCode = win32Exception.NativeErrorCode;
				if (nativeErrorCode == 2)
				{
					ErrorHandler.WriteError(string.Format("Failed to install {0}:  {1}", fileName, win32Exception.Message));
					ErrorHandler.Show("File Not Found", string.Format("Cannot find {0}:\n\n{1}", fileName, win32Exception.Message), win32Exception);
				}
				else if (nativeErrorCode == 5)
				{
					ErrorHandler.WriteError(string.Format("Failed to install {0}:  {1}", fileName, win32Exception.Message));
					ErrorHandler.Show("Access Denied", string.Format("Cannot open {0}:\n\n{1}", fileName, win32Exception.Message), win32Exception);
				}
				else if (nativeErrorCode == 0x483)
				{
					ErrorHandler.WriteError(string.Format("Failed to install {0}:  no association to PRC file type.", fileName));
					ErrorHandler.Show("Installation Failed", "It appears that no application is associated with the PRC file type.\nPalm Desktop may not be installed or may be malfunctioning.", win32Exception);
				}
				else
				{
					ErrorHandler.WriteError(string.Format("Failed to install {0}:  {1}", fileName, win32Exception.Message));
					ErrorHandler.Show("Installation Failed", string.Format("Failed to install {0}:\n\n{1}", fileName, win32Exception.Message), win32Exception);
				}
			}
			catch (Exception exception)
			{
				ErrorHandler.WriteError(string.Format("Failed to install {0}:  {1}", fileName, exception.Message));
				ErrorHandler.Show("Installation Failed", string.Format("Failed to install {0}:\n\n{1}", fileName, exception.Message), exception);
			}
		}

		public int GetStatusBarHeight()
		{
			return this.ribbonStatusBar.Height;
		}

		/// <summary>
		/// A new DDE server is created only if no running process is named op10_dde or OpcDde,
		/// compared without case; the instance is kept in the static _ddeServer.
		/// </summary>
		private void StartDDEServer()
		{
			Process[] processes = Process.GetProcesses();
			for (int i = 0; i < processes.Length; i++)
			{
				Process process = processes[i];
				if ((StringEx.EqualsNoCase(process.ProcessName, "op10_dde") || StringEx.EqualsNoCase(process.ProcessName, "OpcDde")))
				{
					return;
				}
			}
			frmOperator10._ddeServer = new ZendeLiaDdeml(true);
		}

		/// <summary>
		/// Rebuilds the menu from scratch on each call, so links and tooltip items from an earlier
		/// build are cleared first. Each tool string is split at its first comma into caption and
		/// path, for example "Editor,editor.exe" gives caption "Editor" with "editor.exe" in Tag.
		/// Its icons are extracted from that path.
		/// </summary>
		private void BuildCustomToolsMenu()
		{
			this.rmenuCustomTools.ClearLinks();
			if (this.rmenuCustomTools.SuperTip == null)
			{
				this.rmenuCustomTools.SuperTip = new SuperToolTip();
			}
			else
			{
				this.rmenuCustomTools.SuperTip.Items.Clear();
			}
			List<string> customTools = frmOptions.GetCustomTools();
			// With no tools, the menu is disabled and its tooltip explains why.
			if (customTools.Count <= 0)
			{
				this.rmenuCustomTools.Enabled = false;
				this.rmenuCustomTools.SuperTip.Items.Add("No custom tools have been defined");
				return;
			}
			this.rmenuCustomTools.Enabled = true;
			foreach (string customTool in customTools)
			{
				// Blank entries produce no menu item.
				if (string.IsNullOrEmpty(customTool))
				{
					continue;
				}
				BarButtonItem barButtonItem = new BarButtonItem(this.rmenuCustomTools.Manager, customTool.Substring(0, customTool.IndexOf(',')))
				{
					Tag = customTool.Substring(customTool.IndexOf(',') + 1)
				};
				barButtonItem.Glyph = IconExtractor.Extract(barButtonItem.Tag as string, IconSize.Small).ToBitmap();
				barButtonItem.LargeGlyph = IconExtractor.Extract(barButtonItem.Tag as string, IconSize.Large).ToBitmap();
				barButtonItem.ItemClick += new ItemClickEventHandler(this.customTool_Click);
				this.rmenuCustomTools.AddItems(new BarItem[] { barButtonItem });
			}
		}

		/// <summary>
		/// Starts whatever path was stored in the clicked item's Tag when the menu was built.
		/// </summary>
		private void customTool_Click(object sender, ItemClickEventArgs e)
		{
			if (e.Item is BarButtonItem)
			{
				BarButtonItem item = (BarButtonItem)e.Item;
				if (item.Tag != null)
				{
					Process.Start(item.Tag as string);
				}
			}
		}

		/// <summary>
		/// Clears the click block on the first tick and stops the timer, so a block lasts one timer
		/// interval.
		/// </summary>
		private void clickTimer_Tick(object sender, EventArgs e)
		{
			this._clickBlock = false;
			this._clickTimer.Stop();
		}

		private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// The designer components container is disposed only on an explicit dispose, not from
			// a finalizer.
			if ((!disposing ? false : this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
