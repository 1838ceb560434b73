/*
 * Handles the ribbon, backstage, tray and grid events of the OPC/DDE link window, and runs its
 * data collection timer. Choosing a database checks licensing, points the grid's data class at the
 * server and database, saves both to the registry, and creates the background worker and poll
 * timer that StartCollection, StopCollection and the tick handler then use. The link commands open
 * setup dialogs, delete rows or print them, and each change triggers a grid refresh. Selecting
 * rows fills the detail panel; SetLinkStatus writes a link's stored schedule blob to a temporary
 * job file so the task scheduler library can report its triggers and next run time. Collection is
 * paced by a 100 ms tick that compares _lastCollection with Interval, and _busyPolling stops the
 * tick from starting another run while it is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using DevExpress.XtraBars.Ribbon;
using TaskScheduler;

namespace ZendeLia
{
	public partial class frmOpcDdeInterface : RibbonForm
	{
        #region Events.

        #region About.

        /// <summary>
        /// Runs when the Database backstage tab is selected. After the dialog returns OK, it stores
        /// the chosen server and database, validates the license, and updates the title, status and
        /// group captions. Only when every check passes does it connect the grid, persist the
        /// choice and create the worker and timer used for collection.
        /// </summary>
        private void bsviewDatabase_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			// SelectedChanged also fires when a tab is deselected, and sender may not be a tab
			// item. Both cases return here, so the dialog opens only on selection.
			if ((sender as BackstageViewTabItem)?.Selected != true)
				return;

			// Closes the backstage view before the modal dialog is shown over the form.
			ribbon.HideApplicationButtonContentControl();
			using (var dlg = new frmDatabase())
			{
				if (FormEx.ShowDialog(dlg, this, null) != DialogResult.OK)
					return;

				// Runs before the new server and database names are stored, and only after OK; a
				// cancelled dialog leaves the current connection untouched.
				SetProviderType();

                userVars.serverName = dlg.NewServer;
                userVars.dbName = dlg.NewDatabase;

                // Starts true and is cleared by any failed check below. It decides both the group
                // caption and whether the connection, registry save and worker setup happen.
                var isok  = true;

				// A blank server or database name skips licensing and goes straight to the failure
				// branch, which also blanks both names.
				if (!string.IsNullOrWhiteSpace(userVars.serverName) && !string.IsNullOrWhiteSpace(userVars.dbName))
				{
					// Validate any licensing requirements.
					if (!ZendeLiaLicense.AppStartup(this, false, true, false))
					{
                        isok = false;
						Text = AppName;
						rlblStatus.Caption = @"License validation failed";
						_opcDdeLog.WriteLogEntry("Start-up failed:  call to AppStartup returned false.", GroupID);
					}
					else if (!userVars.OPCDDELicense)
					{
                        isok = false;
						Text = AppName;
						rlblStatus.Caption = @"Not licensed for use";
						// Only the first six characters of the key code are written to the log.
						_opcDdeLog.WriteLogEntry($"Start-up failed:  license '{userVars.strKeyCode.Substring(0, 6)}' not valid for OPC/DDE Interface.",
						                         GroupID);
					}
					else
						Text = $@"{userVars.serverName}/{userVars.dbName} - {AppName}";
				}
				else
				{
                    isok = false;
					userVars.serverName = "";
					userVars.dbName = "";
					rlblStatus.Caption = @"Invalid server or database";
					_opcDdeLog.WriteLogEntry("Start-up failed:  could not obtain a valid server and/or database name.", GroupID);
				}

				var groupId = ((dataOpcDde) gridLinks.DataClass).GroupID;
                // With the checks passed, a group ID of 0 gives "Viewing Ungrouped Links" and 3
                // gives "Viewing Group #3". Any failure leaves the caption empty.
                rlblGroupID.Caption = isok ? groupId == 0 ? "Viewing Ungrouped Links" : $"Viewing Group #{groupId}" : "";

				if (isok)
				{
					// Connect up the server and database.
					((dataOpcDde) gridLinks.DataClass).Server = userVars.serverName;
					((dataOpcDde) gridLinks.DataClass).Database = userVars.dbName;

					// Reload the grid.
					gridLinks.RefreshBegin(null, false);

					// Save the server and database selection.
					using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegKey))
					{
						// CreateSubKey can return null; in that case the selection is simply not
						// saved.
						if (key != null)
						{
							key.SetValue("Server", userVars.serverName);
							key.SetValue("Database", userVars.dbName);
						}
					}

					// Initialize the background worker.
					_bgWorker = new BackgroundWorker
					            {
						            WorkerReportsProgress = false,
						            WorkerSupportsCancellation = true
					            };

					// The worker supports cancellation so that StopCollection can call CancelAsync
					// on it.
					_bgWorker.DoWork += bgw_DoWork;
					_bgWorker.RunWorkerCompleted += bgw_RunWorkerCompleted;

					// The timer is created but not started here; StartCollection sets its interval
					// and starts it.
					_pollTimer = new Timer();
					_pollTimer.Tick += _pollTimer_Tick;
				}
			}
		}

		/// <summary>
		/// After the options dialog returns OK, the grid reloads only when the form's GroupID no
		/// longer matches the data class's GroupID. Reopening options without changing the group
		/// therefore causes no refresh.
		/// </summary>
		private void bsviewOptions_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if ((sender as BackstageViewTabItem)?.Selected != true)
				return;

			ribbon.HideApplicationButtonContentControl();
			using (var dlg = new frmOptions(this))
			{
				if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
				{
					if (((dataOpcDde) gridLinks.DataClass).GroupID != GroupID)
					{
						rlblGroupID.Caption = GroupID == 0 ? "Viewing Ungrouped Links" : $"Viewing Group #{GroupID}";
						((dataOpcDde) gridLinks.DataClass).GroupID = GroupID;
						gridLinks.RefreshBegin(null, false);
					}
				}
			}
		}

		/// <summary>
		/// BeginInvoke defers opening the log file until the current event handling has returned,
		/// after the backstage view has been hidden.
		/// </summary>
		private void bsviewLogFile_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if ((sender as BackstageViewTabItem)?.Selected != true)
				return;

			ribbon.HideApplicationButtonContentControl();
			BeginInvoke(new MethodInvoker(() =>
			                              {
				                              _opcDdeLog.OpenLogFile(GroupID);
			                              }));
		}

		private void bsviewManual_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if ((sender as BackstageViewTabItem)?.Selected != true)
				return;

			ribbon.HideApplicationButtonContentControl();
			// There are two separate checks: no help path configured, and a configured path that
			// does not exist. Each shows its own warning and stops before help is opened.
			if (string.IsNullOrWhiteSpace(_help.HelpNamespace))
			{
				MessageBox.Show(@"No help file has been specified for this application.", @"No Help File Specified",
				                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (!File.Exists(_help.HelpNamespace))
			{
				MessageBox.Show(
				                $@"{PrivateResources.GetResourceString("|.dataOpcDde_Text")} Interface cannot find the help file:" +
				                $"\n\n'{_help.HelpNamespace}'.", @"Help File Missing",
				                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			BeginInvoke(new MethodInvoker(() =>
			                              {
				                              Help.ShowHelp(this, _help.HelpNamespace);
			                              }));
		}

		private void bsviewAbout_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if ((sender as BackstageViewTabItem)?.Selected != true)
				return;

			ribbon.HideApplicationButtonContentControl();
			using (var dlg = new frmAbout(this))
			{
				FormEx.ShowDialog(dlg, this, null);
			}
		}

		/// <summary>
		/// Closing from the backstage view goes through the form's normal Close path.
		/// </summary>
		private void bsviewClose_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if ((sender as BackstageViewTabItem)?.Selected != true)
				return;

			ribbon.HideApplicationButtonContentControl();
			Close();
		}
		#endregion

		/// <summary>
		/// Passing null rows opens the setup dialog for a new link; a refresh follows only when it
		/// returns OK.
		/// </summary>
		private void rbtnAddLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var dlg = new frmLinkSetup(this, userVars.serverName, userVars.dbName, null))
			{
				if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
					// Trigger a refresh.
					gridLinks.RefreshBegin(null, false);
			}
		}

		/// <summary>
		/// Each selected row is kept only if the current user has at least AddEdit rights to its
		/// FacDir in the OPC/DDE security section. Rows without rights are dropped silently, and a
		/// message appears only when none remain. For example, if 3 rows are selected and 1 is
		/// allowed, the dialog edits just that one row.
		/// </summary>
		private void rbtnEditLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var rows = new System.Collections.Generic.List<DataRowView>();
			if (gridLinks.ZendeLia_SelectedRows.Count > 0)
			{
				// Make sure the user has sufficient rights to all the selected sections to change the link settings.
				foreach (DataRowView drv in gridLinks.ZendeLia_SelectedRows)
				{
					if (dataUserSecurity.GetSecurityType(userVars.serverName, userVars.dbName, drv["FacDir"].ToString(),
					                                     ZendeLiaLicense.UserName, SecuritySection.OpcDde) >= SecurityType.AddEdit)
						rows.Add(drv);
				}

				if (rows.Count == 0)
				{
					ZendeLiaMessageBox.Show(this, "No security to selected rows.", "Insufficient Rights",
					                      MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				using (var dlg = new frmLinkSetup(this, userVars.serverName, userVars.dbName, rows))
				{
					if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
						// Trigger a refresh.
						gridLinks.RefreshBegin(null, false);
				}
			}
		}

		/// <summary>
		/// Asks for confirmation, showing how many rows are selected, then deletes each row by
		/// OpcDdeLinkID with a parameterised statement. The grid refreshes after each successful
		/// delete. On the first failure, a message is shown and the loop stops, so rows deleted
		/// before that point stay deleted.
		/// </summary>
		private void rbtnDeleteLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (gridLinks.ZendeLia_SelectedRows.Count > 0)
			{
				// Prompt for permission.
				var mlen = $"This will delete the OPC/DDE links and all associated information.\n{gridLinks.ZendeLia_SelectedRows.Count} selected";
				if (ZendeLiaMessageBox.Show(this, "Delete Selected Links?", mlen, MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
				    DialogResult.Yes)
					return;

				using (var sql = new Sql())
				{
					// If the connection did not open, nothing is deleted and no message is shown.
					if (sql?.ConnectionOpen == true)
					{
						// Delete all the links from the database.
						foreach (DataRowView drv in gridLinks.ZendeLia_SelectedRows)
						{
							var linkId = (int) drv["OpcDdeLinkID"];
							var sqlstr = "DELETE FROM OpcDdeLinks WHERE OpcDdeLinkID = @linkID";
							if (sql.Execute(sqlstr, new SqlParams("@linkID", linkId, SqlDbType.Int)))
								// Trigger a refresh.
								gridLinks.RefreshBegin(null, false);
							else
							{
								ZendeLiaMessageBox.Show(this, "An error occurred while deleting the selected links.",
								                      "Delete Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return;
							}
						}
					}
				}
			}
		}

		private void rbtnRefreshGrid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			gridLinks.RefreshBegin(null, false);
		}

		private void rbtnAutoSizeColumns_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			gridLinks.AutoSizeColumns(null, null);
		}

		/// <summary>
		/// If nothing is selected, the user can choose to select all rows and print them; declining
		/// cancels. Each selected row becomes one block of lines, separated from the next by a
		/// blank line.
		/// </summary>
		private void rbtnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (gridLinks.ZendeLia_SelectedRows.Count <= 0)
			{
				if (ZendeLiaMessageBox.Show(this, "Please select at least one row to print.", "No rows selected.  Do you want to print all records?",
				                          MessageBoxButtons.YesNo,
				                          MessageBoxIcon.Question) == DialogResult.Yes)
					gridLinks.SelectAllRows();
				else
					return;
			}

			using (var sql = new Sql())
			{
				if (sql?.ConnectionOpen == true)
				{
					using (var llp = new ZendeLiaLLPrint())
					{
						llp.Open(Handle, "OPC/DDE Links");
						for (var i = 0; i < gridLinks.ZendeLia_SelectedRows.Count; i++)
						{
							var drv = (DataRowView) gridLinks.ZendeLia_SelectedRows[i];
							if (i != 0)
								llp.AddLine(" ");

							// Sets the column widths for the label and value text of each line in
							// the block.
							llp.SetWidths(1, 6.5);

							// Name.
							llp.AddLine("Name:", drv["LinkName"] + (((bool) drv["Enabled"]) ? "" : " (Not Enabled)"));

							// OP10 link.
							var o10 = new FLP(drv["FacName"].ToString(), drv["LocName"].ToString(), drv["ParName"].ToString());
							llp.AddLine("OP10:", o10.ToString());

							// External link.
							llp.AddLine("Link:", $"{drv["Service"]}, {drv["Topic"]}, {drv["Item"]}");

							// Daily data type.
							var dt = "";
							// Builds the data type text from the two type columns. For example,
							// Time with FifteenMinute gives "Time, 15 Min", and Summary with
							// DailyAvg gives "Daily Avg". An unlisted second value leaves just the
							// prefix, such as "Daily, ", and an unlisted first value leaves the
							// text empty.
							switch ((OPCDDESaveType) (int) drv["SaveDataType1"])
							{
								case OPCDDESaveType.Daily:
									dt = "Daily, ";
									switch ((OPCDDEDaily) (int) drv["SaveDataType2"])
									{
										case OPCDDEDaily.CurrentDay:
											dt += "Current";
											break;

										case OPCDDEDaily.PreviousDay:
											dt += "Previous";
											break;
									}

									break;

								case OPCDDESaveType.Time:
									dt = "Time, ";
									switch ((OPCDDETime) (int) drv["SaveDataType2"])
									{
										case OPCDDETime.ActualTime:
											dt += "Actual";
											break;

										case OPCDDETime.Hourly:
											dt += "Hourly";
											break;

										case OPCDDETime.ThirtyMinute:
											dt += "30 Min";
											break;

										case OPCDDETime.FifteenMinute:
											dt += "15 Min";
											break;

										case OPCDDETime.TenMinute:
											dt += "10 Min";
											break;

										case OPCDDETime.FiveMinute:
											dt += "5 Min";
											break;
									}

									break;

								case OPCDDESaveType.Summary:
									dt = "Daily ";
									switch ((OPCDDESummary) (int) drv["SaveDataType2"])
									{
										case OPCDDESummary.DailySum:
											dt += "Sum";
											break;

										case OPCDDESummary.DailyAvg:
											dt += "Avg";
											break;

										case OPCDDESummary.DailyMax:
											dt += "Max";
											break;

										case OPCDDESummary.DailyMin:
											dt += "Min";
											break;

										case OPCDDESummary.DailyCount:
											dt += "Count";
											break;

										case OPCDDESummary.DailyGMean:
											dt += "GMean";
											break;
									}

									break;
							}

							llp.AddLine("DataType:", dt);

							// Get current schedule and last run time.
							var lastRun = ((TypedDateTime)drv["LastAttempt"]).Value == 0L ? "" : ((TypedDateTime)drv["LastAttempt"]).ToString(userVars.dateTimeFormat);
							var nextRun = "";
							var scheduleStr = "";
							var id = (int) drv["OpcDdeLinkID"];
							// The schedule is stored as a byte blob. A null or empty result leaves
							// next run and schedule blank.
							var job = sql.DeserializeObject("SELECT Schedule FROM OpcDdeLinks WHERE OpcDdeLinkID = @linkID",
							                                new SqlParams("@linkID", id, SqlDbType.Int)) as byte[];

							if (job != null && job.Length > 0)
							{
								// Set up the task scheduler.
								using (var ts = new ScheduledTasks())
								{
									// Write the schedule to a local file.
									var tmpFile = Path.Combine(Path.GetTempPath(),
									                           $"{ZendeLiaFile.GetUniqueFileName(Path.GetTempPath(), "job")}.job");
									// OpenTask takes a file path, so the blob is written to a
									// uniquely named .job file in the temp folder first.
									using (var fs = new FileStream(tmpFile, FileMode.Create, FileAccess.ReadWrite))
									{
										fs.Write(job, 0, job.Length);
									}

									try
									{
										var task = ts.OpenTask(tmpFile);
										if (task != null)
										{
											// Last run.
											var lr = new DateTime(((TypedDateTime)drv["LastAttempt"]).Value);
											// What's the next run time?
											var nr = lr == new DateTime()
											             ? lr
											             : task.NextRunTimeAfter(lr);

											// When the last attempt is the default DateTime, nr is
											// that same default and is printed blank. Otherwise it
											// is the task's next run after the last attempt.
											nextRun = nr == new DateTime() ? "" : nr.ToString(userVars.dateTimeFormat);

											// Get the schedule.
											var ss = "";
											// All trigger descriptions are joined with newlines,
											// with no leading newline before the first.
											foreach (var t in task.Triggers)
											{
												if (!string.IsNullOrWhiteSpace(ss))
													ss += "\n";

												ss += t.ToString();
											}

											scheduleStr = ss;

											// Dispose of the task.
											task.Close();
										}

										// Dispose of the job.
										File.Delete(tmpFile);
									}
									catch (Exception)
									{
										// Any failure while reading the job prints an empty
										// schedule, but the rest of the record still prints.
										scheduleStr = "";
									}
								}
							}

							llp.AddLine("Last Run:", lastRun,
							            EnumEx.GetDescription((TypedData.DataType) (int) drv["LastAttemptType"]));
							llp.AddLine("Next Run:", nextRun);
							llp.AddLine("Schedule:", scheduleStr);
						}

						// Prints only after every selected row has been added.
						llp.Print();
					}
				}
			}
		}

		/// <summary>
		/// Send user to tech support web page.
		/// </summary>
		private void rbtnGo2Tech_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Opening the page is left to Process.Start; any exception, such as having no handler
			// for the URL, is reported instead of escaping the click handler.
			var url = Resources.app_support_portal_url;
			try
			{
				Process.Start(new ProcessStartInfo(url));
			}
			catch (Exception ex)
			{
				ErrorHandler.Show($"Error opening the web page:\n{url}", "Cannot Open Web Page", ex);
			}
		}

		/// <summary>
		/// Send user to contact web page.
		/// </summary>
		private void rbtnSendEmail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var url = Resources.app_contact_us_url;
			try
			{
				Process.Start(new ProcessStartInfo(url));
			}
			catch (Exception ex)
			{
				ErrorHandler.Show($"Error opening the web page:\n{url}", "Cannot Open Web Page", ex);
			}
		}

		/// <summary>
		/// Send user to ZendeLia web site.
		/// </summary>
		private void rbtnVisitWebsite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var url = Resources.app_website_url;
			try
			{
				Process.Start(new ProcessStartInfo(url));
			}
			catch (Exception ex)
			{
				ErrorHandler.Show($"Error opening the web page:\n{url}", "Error Opening Web Page", ex);
			}
		}

		/// <summary>
		/// Restores the form from the tray and hides the tray icon; the Open menu item below does
		/// the same.
		/// </summary>
		private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			Show();
			WindowState = FormWindowState.Normal;
			notifyIcon.Visible = false;
		}

		private void mnuOpenOpcDde_Click(object sender, EventArgs e)
		{
			Show();
			WindowState = FormWindowState.Normal;
			notifyIcon.Visible = false;
		}

		private void mnuExitOpcDde_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Double-clicking the grid reuses the edit command, so the same rights filtering applies.
		/// </summary>
		private void gridLinks_ZendeLia_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			rbtnEditLink.PerformClick();
		}

		/// <summary>
		/// With exactly one row selected, the detail panel shows that row's fields and link status.
		/// With zero or several rows, every field is cleared and the status is reset through
		/// SetLinkStatus(0).
		/// </summary>
		private void gridLinks_SelectionChanged(object sender, SelectionEventArgs e)
		{
			// Show the info.
			if (gridLinks.ZendeLia_SelectedRows.Count == 1)
			{
				var drv = (DataRowView) gridLinks.ZendeLia_SelectedRows[0];

				txtLinkName.Text = drv["LinkName"] as string;
				chkEnabled.Checked = (bool) drv["Enabled"];

				atbFacName.Text = drv["FacName"] as string;
				atbLocName.Text = drv["LocName"] as string;
				atbParName.Text = drv["ParName"] as string;

				var lt = (OPCDDESaveType) (int) drv["SaveDataType1"];
				atbSaveDataType1.Text = EnumEx.GetDescription(lt);
				// The meaning of SaveDataType2 depends on SaveDataType1, so it is cast to the enum
				// chosen by the first type before its description is looked up.
				switch(lt)
				{
					case OPCDDESaveType.Daily:
						atbSaveDataType2.Text = EnumEx.GetDescription((OPCDDEDaily) (int) drv["SaveDataType2"]);
						break;

					case OPCDDESaveType.Time:
						atbSaveDataType2.Text = EnumEx.GetDescription((OPCDDETime) (int) drv["SaveDataType2"]);
						break;

					case OPCDDESaveType.Summary:
						atbSaveDataType2.Text = EnumEx.GetDescription((OPCDDESummary) (int) drv["SaveDataType2"]);
						break;
				}

				rdoOPC.Checked = (bool) drv["IsOpcLink"];
				rdoDDE.Checked = !(bool) drv["IsOpcLink"];
				atbService.Text = drv["Service"] as string;
				atbTopic.Text = drv["Topic"] as string;
				atbItem.Text = drv["Item"] as string;

				// Show the current link status.
				SetLinkStatus((int) drv["OpcDdeLinkID"]);
			}
			else
			{
				txtLinkName.Text = "";
				chkEnabled.Checked = false;

				atbFacName.Text = "";
				atbLocName.Text = "";
				atbParName.Text = "";

				atbSaveDataType1.Text = "";
				atbSaveDataType2.Text = "";

				rdoOPC.Checked = rdoDDE.Checked = false;
				atbService.Text = "";
				atbTopic.Text = "";
				atbItem.Text = "";

				// Show the current link status.
				SetLinkStatus(0);
			}

			// Determine if edit allowed.
			var allowed = false;
			// Edit is allowed only when every selected row has the same IsOpcLink value as the
			// first. For example, one OPC row plus one DDE row disables Edit, while Delete stays
			// enabled.
			if (gridLinks.ZendeLia_SelectedRows.Count > 0)
				allowed = gridLinks.ZendeLia_SelectedRows.Cast<DataRowView>()
				                   .All(drv => drv["IsOpcLink"].Equals(((DataRowView) gridLinks.ZendeLia_SelectedRows[0])["IsOpcLink"]));

			rbtnEditLink.Enabled = allowed && gridLinks.ZendeLia_SelectedRows.Count > 0;
			rbtnDeleteLink.Enabled = gridLinks.ZendeLia_SelectedRows.Count > 0;
		}

		/// <summary>
		/// Fills the last run, last result, next run and schedule labels for one link; an ID of 0
		/// clears them. If the job file cannot be opened, the error is logged and the task stays
		/// null, so the last run and last result still show while next run and schedule stay blank.
		/// Any other failure shows an error and clears all four labels.
		/// </summary>
		private void SetLinkStatus(int LinkID)
		{
			if (LinkID == 0)
			{
				lblLastRunData.Text = lblLastResultData.Text = lblNextRunData.Text = lblScheduleData.Text = "";
				return;
			}

			using (var ts = new ScheduledTasks())
			{
				try
				{
					// The constructor is passed the inverse of SuppressErrorMessages.
					using (var sql = new Sql(!SuppressErrorMessages))
					{
						if (sql?.ConnectionOpen == true)
						{
							// Get the link details.
							var sqlstr = "SELECT Schedule FROM OpcDdeLinks WHERE OpcDdeLinkID = @linkID";
							var job = (byte[]) sql.DeserializeObject(sqlstr, new SqlParams("@linkID", LinkID, SqlDbType.Int));

							if (job != null && job.Length > 0)
							{
								Task task = null;
								var tmpFile = "";

									try
									{
										tmpFile = $"{Path.Combine(Path.GetTempPath(), ZendeLiaFile.GetUniqueFileName(Path.GetTempPath(), "job"))}.job";
										using (var fs = new FileStream(tmpFile, FileMode.Create, FileAccess.ReadWrite))
										{
											fs.Write(job, 0, job.Length);
										}

										task = ts.OpenTask(tmpFile);
									}
									catch (Exception ex)
									{
										ErrorHandler.WriteError($"Failed to obtain a schedule JOB for link {LinkID}:\n{ex}");
									}

								// Get current link settings.
								sqlstr =
									"SELECT LastAttempt, LastAttemptSuccess, LastAttemptValue, LastAttemptType FROM OpcDdeLinks WHERE OpcDdeLinkID = @linkID";
								// Takes the first row of the result as the link's settings.
								var dr = sql.ReadDataTable(sqlstr, new SqlParams("@linkID", LinkID, SqlDbType.Int)).Rows[0];

								// A null LastAttempt is replaced by 1 January 1900, and that
								// sentinel is shown as a blank last run. The next run is still
								// computed after the sentinel date.
								var dtSentinel = new DateTime(1900, 1, 1);

								// Are there saved values?
								var lastRun = dr["LastAttempt"] is DBNull ? dtSentinel : (DateTime) dr["LastAttempt"];

								// Determine the next run time.
								var nextRun = task != null ? task.NextRunTimeAfter(lastRun) : default(DateTime);
								lblNextRunData.Text = nextRun == default(DateTime) ? "" : task.NextRunTimeAfter(lastRun).ToString();

								if (!lastRun.Equals(dtSentinel))
									lblLastRunData.Text = lastRun.ToString();
								else
									lblLastRunData.Text = "";

								if (!(dr["LastAttemptValue"] is DBNull))
								{
									// The stored value is interpreted with its saved
									// LastAttemptType to produce the displayed result text.
									var td = new TypedData(dr["LastAttemptValue"],
									                       (TypedData.DataType) (int) dr["LastAttemptType"]);
									lblLastResultData.Text = td.ToString();
								}
								else
									lblLastResultData.Text = "";

								// Get the schedule.
								var scheduleStr = "";
								if (task != null)
								{
									foreach (var t in task.Triggers)
									{
										if (!string.IsNullOrWhiteSpace(scheduleStr))
											scheduleStr += "\n";

										scheduleStr += t.ToString();
									}
								}

								lblScheduleData.Text = scheduleStr;
								
								// Dispose of the task.
								task?.Close();

								// Dispose of the job file.
								if (!string.IsNullOrWhiteSpace(tmpFile))
									File.Delete(tmpFile);
							}
							else
								lblLastRunData.Text = lblLastResultData.Text = lblNextRunData.Text = lblScheduleData.Text = "";
						}
					}
				}
				catch (Exception ex)
				{
					ErrorHandler.Show("An error occurred while attempting to update link status.", "Error Updating Status", ex);
					lblLastRunData.Text = lblLastResultData.Text = lblNextRunData.Text = lblScheduleData.Text = "";
				}
			}
		}

		/// <summary>
		/// Shows the resource glyph while polling, and the "time" icon from the shared image helper
		/// otherwise, then redraws the form.
		/// </summary>
		private void SetPollingStatusImage(bool Polling)
		{
			if (Polling)
			{
				rlblImage.Glyph = Resources.TimeGIF_16x;
				rlblImage.Refresh();
			}
			else
			{
				rlblImage.Glyph = ZendeLiaImaging.GetOffice2013Image16("time");
				rlblImage.Refresh();
			}

			Invalidate();
		}

		/// <summary>
		/// Does nothing if collection is already running. Otherwise it starts the tick timer, which
		/// needs _pollTimer to exist already.
		/// </summary>
		private void StartCollection()
		{
			// Don't on if already on.
			if (_collecting)
				return;

			// Turn the collection timer on.
			_collecting = true;
			rlblStatus.Caption = "Collecting Data";

			// Start the timer.
			_lastCollection = DateTime.Now.AddMilliseconds(-(Interval + 1));
			// The timer ticks every 100 ms only to check conditions; how often collection actually
			// runs is decided by Interval in the tick handler.
			_pollTimer.Interval = 100;
			_pollTimer.Start();

			if (VerboseLogging)
				_opcDdeLog.WriteLogEntry("Data collection timer started.", GroupID);
		}

		/// <summary>
		/// Does nothing if collection is not running. Otherwise it stops the timer, logs why when
		/// verbose logging is on, and asks a busy worker to cancel.
		/// </summary>
		private void StopCollection()
		{
			if (!_collecting)
				return;

			// Turn off the programmed actions.
			_collecting = false;
			rlblStatus.Caption = "Not Collecting";

			_pollTimer.Stop();
			if (VerboseLogging)
			{
				var reason = "Data collection timer stopped ({0}).";
				// The reason says whether the polling flag was set or the worker thread was still
				// busy.
				if (_busyPolling)
					reason = string.Format(reason, "busy polling");
				else if (_bgWorker.IsBusy)
					reason = string.Format(reason, "thread busy");
				_opcDdeLog.WriteLogEntry(reason, GroupID);
			}

			// Force background busy polling processing to stop.
			if (_busyPolling || _bgWorker.IsBusy)
				_bgWorker.CancelAsync();
		}

		/// <summary>
		/// Returns at once while the timer is stopped or a poll is in progress. While _busyPolling
		/// stays set, no second RunWorkerAsync is issued.
		/// </summary>
		private void _pollTimer_Tick(object sender, EventArgs e)
		{
			if (!_pollTimer.Enabled || _busyPolling)
				return;

			// Don't collect during avoidable time.
			var avoid = Avoid;
			// Skips the minutes around midnight. For example, with Avoid at 5, ticks from 23:55
			// through 00:05 do nothing.
			if (avoid > 0)
			{
				var now = DateTime.Now;
				if (now.Hour == 23 && now.Minute >= 60 - avoid || now.Hour % 24 == 0 && now.Minute <= avoid)
					return;
			}

			// Starts a run once Interval milliseconds have passed since the last one.
			// _lastCollection is reset before the worker starts, so the next run is timed from
			// this start and not from when this run finishes.
			if (_lastCollection.AddMilliseconds(Interval) <= DateTime.Now)
			{
				_lastCollection = DateTime.Now;
				_busyPolling = true;
				_bgWorker.RunWorkerAsync();
				if (VerboseLogging)
					_opcDdeLog.WriteLogEntry("Timer interval satisfied, starting background thread.", GroupID);
			}
		}
		#endregion
	}
}
