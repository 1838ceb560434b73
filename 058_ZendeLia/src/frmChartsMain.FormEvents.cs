/*
 * Runs the chart window's lifecycle. At load it reads the command line, may check for updates,
 * runs license startup and a keycode validation loop that can create a missing license database,
 * then restores window bounds, ribbon layout and date formats and starts a clock. Command-line
 * arguments set _didAppStartup, which skips the update check, the splash screen and the license
 * notices; Shown then closes the splash and opens the chart id given as the first argument.
 * Closing writes window bounds to the registry and ribbon settings to the user info store, and
 * Load reads them back on the next run, while Resize keeps _restoreBounds current for that save.
 * WndProc accepts two custom messages that open or create charts and intercepts the system close
 * command, and MDI activation syncs the ribbon to the active chart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.Ribbon.Accessibility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.CustomFilter;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraCharts.Commands;
using DevExpress.Printing;
using DevExpress.LookAndFeel;
using ZendeLia.SharedResources.Properties;
using Microsoft.Win32;
using ZendeLia;

namespace ZendeLia
{
	public partial class frmChartsMain : RibbonForm
	{
		#region Control Event Handlers

        /// <summary>
		/// Performs actions required when the main form is loaded.
		/// </summary>
		/// <param name="sender">The object that generated the event.</param>
		/// <param name="e">Event arguments.</param>
		private void frmChartsMain_Load(object sender, EventArgs e)
		{
			// The window title depends on the licensed package; a package type not listed here
			// leaves the title unchanged.
			switch(ZendeLiaLicense.ActualPackageType)
			{
				case ZendeLiaLicense.PackageType.Wastewater:
					this.Text = "Operator10® Charts - Wastewater";
					break;
				case ZendeLiaLicense.PackageType.Water:
					this.Text = "Operator10® Charts - Water";
					break;
				case ZendeLiaLicense.PackageType.Pretreatment:
					this.Text = "Operator10® Pretreatment Charts";
					break;
			}
			this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("chart"));
			// Binds the form to a help topic, which the default help handling in OnHelpRequested
			// uses outside the backstage view.
			_help.SetHelpKeyword(this, "Charts.htm");

			// Parameter:  command line = [chart_id] [user_name]

			string[] commandLn = Environment.GetCommandLineArgs();
			// GetCommandLineArgs puts the executable path at index 0, so any extra argument sets
			// this flag, which then suppresses the update check, splash screen and license notices
			// below.
			_didAppStartup = (commandLn.Length > 1);
			int intVal;
			// A first argument that is not an integer leaves _startupChartID unchanged, and Shown
			// opens a chart only when the value is above zero; for example an argument of 42 opens
			// chart 42 once the form appears.
			if(commandLn.Length > 1 && !string.IsNullOrEmpty(commandLn[1]) && int.TryParse(commandLn[1], out intVal))
			{
				_startupChartID = intVal;
			}

			// Saved settings are loaded here, ahead of the first use of the server and database
			// names in AddLogin below.
			userVars.ReadRegistry();

			if(commandLn.Length > 2 && !string.IsNullOrEmpty(commandLn[2]))
			{
				// A second argument becomes the licensed user name and is registered as a login
				// for the current server and database.
				ZendeLiaLicense.UserName = commandLn[2];
				userVars.LoginList.AddLogin(userVars.serverName, userVars.dbName, commandLn[2]);
			}

			#region Update

			if(!_didAppStartup)
			{
				// Update checks default to on; once a CheckForUpdates value exists, only text
				// exactly equal to "1" keeps them on, and any other stored value turns them off.
				// CreateSubKey makes the key when it is missing.
				bool doUpdateCheck = true;
				string s = string.Format(@"Software\ZendeLiaSoftware\Operator10{0}\Options", ZendeLiaLicense.AppSplit(""));
				using(RegistryKey key = Registry.CurrentUser.CreateSubKey(s))
				{
					if(key != null)
					{
						object o = key.GetValue("CheckForUpdates", null, RegistryValueOptions.None);
						if(o != null)
						{
							doUpdateCheck = (o.ToString().Equals("1"));
						}
					}
				}

				if(doUpdateCheck)
				{
					string keyCode = "";
					// The keycode handed to the updater comes from the license database; if that
					// connection does not open, an empty keycode is passed.
					using(Sql sql = new Sql(userVars.serverName, userVars.dbLicenseName, true))
					{
						if(sql != null && sql.ConnectionOpen)
						{
							keyCode = sql.ReadString("SELECT KeyCode FROM License");
						}
					}

					// The app split is mapped to an updater application type; a facility type not
					// matched here leaves None.
					AutoUpdater.AppType appToCheck = AutoUpdater.AppType.None;
					switch(ZendeLiaLicense.AppSplit(false))
					{
						case dataFacility.FacilityType.WasteWater:
							appToCheck = AutoUpdater.AppType.OpCh10_WW;
							break;
						case dataFacility.FacilityType.Water:
							appToCheck = AutoUpdater.AppType.OpCh10_Water;
							break;
						case dataFacility.FacilityType.PreTreatment:
							appToCheck = AutoUpdater.AppType.OpCh10_Pret;
							break;
					}

					AutoUpdater.DoUpdate("http://updates.example/AutoUpdate.xml", appToCheck, keyCode, false, true, 1, AutoUpdater.RemindLaterFormat.Days);
				}
			}
			#endregion

			#region Splash Screen

			if(!_didAppStartup)
			{
				// The splash screen appears only on a normal launch and is closed again in the
				// Shown handler.
				frmSplashScreen.ShowSplashScreen();
			}

			if(_didAppStartup)
			{
				// With arguments, the login is recorded under the current licensed user name,
				// which the second argument may have set above.
				userVars.LoginList.AddLogin(userVars.serverName, userVars.dbName, ZendeLiaLicense.UserName);
			}
			#endregion

			try
			{
				if(userVars.SendDebugOutput)
				{
					Trace.WriteLine("Charts - AppStartup()");
				}

				// AppStartup returning false ends the process at once; Environment.Exit does not
				// return, so nothing after it runs.
				if(!ZendeLiaLicense.AppStartup(this, true, true))
				{
					Environment.Exit(0);
				}

				if(userVars.SeatValidationResult == ZendeLiaLicense.SeatValidation.Violation)
				{
					if(userVars.SendDebugOutput)
					{
						Trace.WriteLine("Charts - Operator10 seat violation (exiting)");
					}
					ZendeLiaMessageBox.Show(this,
						"The number of licensed seats has been violated for an extended period of time.  Operator10 will now exit." +
						"\n\nPlease contact ZendeLia Technical Support at 1-800-555-0199 for assistance.",
                        Resources.frm_About_LicenseSeats,
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					Environment.Exit(0);
				}

				// Possibly disable GoTo_TechSupport_Resources functionality.

				bool enableExtraControls = (userVars.SeatValidationResult != ZendeLiaLicense.SeatValidation.Support_Expired);
				// An expired support agreement relabels the support tab and disables the
				// file-versions and technical-support buttons; every other seat result keeps them
				// enabled.
				rpageSupport.Text = enableExtraControls ? Resources.mnu_Support : Resources.mnu_SupportExpired;
				rbtnFileVersions.Enabled = enableExtraControls;
				rbtnGo2Tech.Enabled = enableExtraControls;

				#region Keycode validation

				bool justEnteredNewKeyCode = false;
				// The prefix names a license database created further down, and buildVersion,
				// built from the assembly's major and minor numbers plus the release resource,
				// appears in the notices.
				string keyCodePrefix = ZendeLiaLicense.AppSplit("").TrimStart('_');
				string buildVersion = string.Format("{0}.{1}.{2}", Assembly.GetExecutingAssembly().GetName().Version.Major, Assembly.GetExecutingAssembly().GetName().Version.Minor, Resources.Operator10Release);
				// In the usual case the loop runs once and ends at the break after the license
				// block; it repeats when the user enters a replacement keycode for an invalid
				// evaluation key, so that the new key is read and validated again.
				while(true)
				{
					// Read the database and ensure it references a license.

					string licenseDbName = null;
					// A connection made with no arguments supplies dbLicenseNameFromDbName; if it
					// does not open or the name comes back empty, the program shows a message and
					// exits.
					using(Sql sql = new Sql())
					{
						if(sql != null && sql.ConnectionOpen)
						{
							licenseDbName = sql.dbLicenseNameFromDbName;
						}
					}
					if(string.IsNullOrEmpty(licenseDbName))
					{
						if(userVars.SendDebugOutput)
						{
							Trace.WriteLine(string.Format(
								"Charts - the database '{0}' does not reference a license database (exiting)", userVars.dbName));
						}
						ZendeLiaMessageBox.Show(this, $"The database '{userVars.dbName}' does not reference a license database.\n\nPlease contact ZendeLia Software at 1-800-555-0199 for assistance.",
							"Cannot Open Database", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						Environment.Exit(0);
					}

					// Read the license and get the keycode.

					using(Sql sql = new Sql(userVars.serverName, licenseDbName))
					{
						// An open license connection leads to keycode validation; the else branch
						// handles a license that could not be opened, either missing or
						// unreadable.
						if(sql != null && sql.ConnectionOpen)
						{
							string keyCode = sql.ReadString("SELECT KeyCode FROM License");
							// A license table with no keycode cannot be validated, so startup
							// stops here.
							if(string.IsNullOrEmpty(keyCode))
							{
								if(userVars.SendDebugOutput)
								{
									Trace.WriteLine(string.Format(
										"Charts - the license database '{0}' does not contain a keycode.", licenseDbName));
								}
								ZendeLiaMessageBox.Show(this, $"The license database '{licenseDbName}' does not contain a keycode.",
									"Cannot Find Keycode", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								Environment.Exit(0);
							}

							// The key is checked against the actual package type and major
							// release; IsAcceptable chooses between the notice branch and the
							// invalid-key branch.
							ZendeLiaLicense.KeyCodeMembers members = ZendeLiaLicense.KeyCodeValidate(keyCode, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
							if(members.IsAcceptable)
							{
								// Every notice in this branch is skipped when launched with
								// arguments; the key stays accepted either way.
								if(!_didAppStartup)
								{
									if(members.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation)
									{
										ZendeLiaMessageBox.Show(this,
											$"This evaluation copy of Operator10 {buildVersion} will expire on {members.ExpirationDate.ToShortDateString()}.",
											"Operator10 Evaluation", MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
									else if(members.ExpirationType == ZendeLiaLicense.ExpirationType.License)
									{
										if(members.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Expired)
										{
											// The migration state changes only the wording of the
											// expiry message.
											string msg;
											if(userVars.migrationState)
											{
												msg = $"Your license of Operator10 {buildVersion} is in a migration state and expired on {members.ExpirationDate.ToShortDateString()}." +
													"\n\nYou must contact ZendeLia Software at 1-800-555-0199 to rectify this situation.";
											}
											else
											{
												msg = $"Your license of Operator10 {buildVersion} expired on {members.ExpirationDate.ToShortDateString()}." +
													"\n\nPlease contact ZendeLia Software at 1-800-555-0199 to renew the license.";
											}
											ZendeLiaMessageBox.Show(this, msg, "License Has Expired", MessageBoxButtons.OK, MessageBoxIcon.Information);
										}
										else if(DateTime.Today >= DateTimeEx.FirstOfMonth(members.ExpirationDate) && DateTime.Today <= members.ExpirationDate)
										{
											// This branch runs when today falls between the first
											// of the expiration month and the expiration day,
											// inclusive; a license ending on the 20th warns from
											// the 1st through the 20th of that month, and earlier
											// days show nothing.
											string msg;
											if(userVars.migrationState)
											{
												msg = $"Your license of Operator10 {buildVersion} is in a migration state and will expire on {members.ExpirationDate.ToShortDateString()}." +
													"\nYou must complete the database migration process before that date to prevent a lock-out." +
													"\n\nYou may contact ZendeLia Software at 1-800-555-0199 to renew the license.";
											}
											else
											{
												msg = $"Your license of Operator10 {buildVersion} will expire on {members.ExpirationDate.ToShortDateString()}." +
													"\n\nPlease contact ZendeLia Software at 1-800-555-0199 to renew the license.";
											}
											ZendeLiaMessageBox.Show(this, msg, "Operator10 License", MessageBoxButtons.OK, MessageBoxIcon.Information);
										}
									}
									else if(justEnteredNewKeyCode && members.ExpirationType == ZendeLiaLicense.ExpirationType.Purchase)
									{
										// The thank-you appears only after a keycode was entered
										// during this run and the new key is a purchase key.
										ZendeLiaMessageBox.Show(this,
											$"Thank you for your purchase of Operator10!\n\n" +
											$"Your support will expire on {members.ExpirationDate.ToShortDateString()}.",
											"Operator10 Release", MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
								}
							}
							else
							{
								// An unacceptable key with any result other than Invalid falls
								// through to the break, and startup goes on.
								if(members.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Invalid)
								{
									// An invalid evaluation key offers a new keycode: Yes opens
									// the entry prompt and, when NewKeyCode reports success, loops
									// to revalidate; declining either prompt exits.
									if(members.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation)
									{
										if(ZendeLiaMessageBox.Show(this,
											"Please contact ZendeLia Software at 1-800-555-0199 for assistance.\n\n" +
											"Clicking 'Yes' will prompt for a new keycode.\nClicking 'No' will cause Operator10 to close.",
											string.Format(PrivateResources.GetResourceString("|.frm_About_LicenseEvaluation"), members.ExpirationDate.ToShortDateString()),
											MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
										{
											if(!ZendeLiaLicense.NewKeyCode())
											{
												Environment.Exit(0);
												break;
											}
											justEnteredNewKeyCode = true;
											continue;
										}
										else
										{
											Environment.Exit(0);
										}
									}
									else
									{
										// Any invalid key that is not an evaluation key is
										// reported as expired and ends the program.
										ZendeLiaMessageBox.Show(this, "Your license has expired.  Please contact ZendeLia Software at 1-800-555-0199 for assistance.", 
											"License Expired", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										Environment.Exit(0);
									}
								}
							}
						}
						else
						{
							// License does not exist.

							string keyCode = "";
							// The list of license databases separates a license that is missing
							// from one that exists but would not open; only a missing one can be
							// recreated.
							List<string> dbNameList = Sql.GetDatabaseNamesList(DatabaseType.License);
							if(!dbNameList.Contains(licenseDbName))
							{
								string msg = $"The database '{userVars.dbName}' references the license '{licenseDbName}', but that license does not exist.\n\n" +
									"Do you wish to enter a keycode and have the license created?";
								if(ZendeLiaMessageBox.Show(this, msg, "License Does Not Exist", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									// The entered keycode names the new license as the prefix
									// followed by its first six characters; a keycode shorter than
									// six characters makes Substring throw, which the outer catch
									// reports before exiting.
									keyCode = new NewKeyCode().GetKeyCode(null);
									if(!string.IsNullOrEmpty(keyCode))
									{
										licenseDbName = $"{keyCodePrefix}{keyCode.Substring(0,6)}";
										string dbPath = "";
										if(new PervasiveDti().GetDbPath(userVars.serverName, userVars.dbName, ref dbPath))
										{
											// The license folder sits beside the working
											// database's folder: for C:\Data\Plant\ the trailing
											// backslash is trimmed, the last backslash is found,
											// and C:\Data\License results. A path with no inner
											// backslash skips creation.
											int i = dbPath.Trim('\\').LastIndexOf('\\');
											if(i > 0)
											{
												string dbLicensePath = dbPath.Substring(0, i) + @"\License";
												// Creation is attempted only when no database of
												// that name exists yet, and a failed creation exits.
												if(!dbNameList.Contains(licenseDbName) && !new PervasiveDti().CreateDbName(userVars.serverName, licenseDbName, dbLicensePath))
												{
													ZendeLiaMessageBox.Show(this, $"Failed to create the license database '{licenseDbName}'.\n\nPlease contact ZendeLia Software at 1-800-555-0199 for assistance.",
														"Database Creation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
													Environment.Exit(0);
												}
											}
										}
									}
									else
									{
										Environment.Exit(0);
									}
								}
								else
								{
									Environment.Exit(0);
								}
							}
							else
							{
								// A license that exists but did not open cannot be repaired here,
								// so the program exits.
								ZendeLiaMessageBox.Show(this, $"The database '{userVars.dbName}' references license '{licenseDbName}', but Operator10 could not open it." +
									"\n\nPlease contact ZendeLia Software at 1-800-555-0199 for assistance.",
									"Failed to Open License", MessageBoxButtons.OK, MessageBoxIcon.Error);
								Environment.Exit(0);
							}

							// Open the license and create tables.

							using(Sql licenseSql = new Sql(userVars.serverName, licenseDbName))
							{
								if(licenseSql != null && licenseSql.ConnectionOpen)
								{
									bool keyCodeWasInserted = true;

									DatabaseTables dbTables = new DatabaseTables(null);
									// Both the License and Seat table definitions must be created
									// before the keycode is written.
									if(dbTables.CreateTableDef(licenseSql, "License", null, true) &&
										dbTables.CreateTableDef(licenseSql, "Seat", null, true))
									{
										// The row count decides how to leave exactly one License
										// row holding the keycode: one row is updated, none gets
										// an insert, and two or more are all deleted before a
										// single insert. The && chain runs no further statements
										// after the first one fails.
										int rows = licenseSql.ReadDataTable("SELECT * FROM License").Rows.Count;
										var p = new SqlParams("@keyCode", keyCode, SqlDbType.VarChar);
										if(rows == 1)
										{
											keyCodeWasInserted = keyCodeWasInserted && licenseSql.Execute("UPDATE License SET KeyCode = @keyCode", p);
										}
										else if(rows == 0)
										{
											keyCodeWasInserted = keyCodeWasInserted && licenseSql.Execute("INSERT INTO License (KeyCode) VALUES (@keyCode)", p);
										}
										else
										{
											keyCodeWasInserted = keyCodeWasInserted && licenseSql.Execute("DELETE FROM License");
											keyCodeWasInserted = keyCodeWasInserted && licenseSql.Execute("INSERT INTO License (KeyCode) VALUES (@keyCode)", p);
										}

										// A stored keycode is then applied; success reports the
										// new license and the loop ends at the break, while
										// failure removes the license database and exits.
										if(keyCodeWasInserted)
										{
											// We inserted the keycode, and can now apply it.

											if(ZendeLiaLicense.ApplyKeyCode(keyCode))
											{
												keyCodeWasInserted = true;
												ZendeLiaMessageBox.Show(this, $"Successfully created license database '{licenseDbName}'.",
													"License Creation Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
											}
											else
											{
												// The list is fetched again so deletion targets only
												// a database the server reports at this moment.
												dbNameList = Sql.GetDatabaseNamesList(DatabaseType.License);
												if(dbNameList.Contains(licenseDbName))
												{
													new PervasiveDti().DeleteDbName(userVars.serverName, licenseDbName, true);
												}

												ZendeLiaMessageBox.Show(this, $"Failed to apply keycode for license '{licenseDbName}'.",
													"License Application Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
												Environment.Exit(0);
											}
										}
										else
										{
											ZendeLiaMessageBox.Show(this, $"Failed to insert keycode into license database '{licenseDbName}'.",
												"Failed to Set Keycode", MessageBoxButtons.OK, MessageBoxIcon.Error);
											Environment.Exit(0);
										}
									}
									else
									{
										ZendeLiaMessageBox.Show(this, $"Failed to create tables for license database '{licenseDbName}'.\n\nPlease contact ZendeLia Software at 1-800-555-0199 for assistance.",
											"Table Creation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
										Environment.Exit(0);
									}
								}
							}
						}
						// Ends the validation loop for every path above that neither exited nor
						// continued.
						break;
					}
				}
				#endregion
			}
			catch(Exception ex)
			{
				// Any exception during licensing is shown, logged in full and ends the process, so
				// a failed check does not leave the form running.
				ErrorHandler.Show("An error occurred during application startup.  Operator10 must now close.", ex.Message, ex);
				ErrorHandler.WriteError($"Failure during AppStartup...closing Operator10:\n{ex.ToString()}");
				Environment.Exit(0);
			}

			// The facility name is read from the user info store after license startup has run.
			_facName = dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string;
			ZendeLiaTheme.ApplyAppTheme();

			// Try to restore the size and position of the form.
			
			try
			{
				// The saved position string holds ten comma-separated fields, as written by
				// FormClosing: field 1 is the window state and fields 6 to 9 are Left, Top, Right
				// and Bottom.
				string s = $@"Software\ZendeLiaSoftware\Operator10{ZendeLiaLicense.AppSplit("")}\MRU_";
				using(RegistryKey key = Registry.CurrentUser.OpenSubKey(s))
				{
					if(key != null)
					{
						object o = key.GetValue("ChartWindowPosition");
						if(o is string)
						{
							string[] vals = (o as string).Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

							int toLoc, toCloc, fromLoc, fromCloc;
							// Bounds are restored only when all ten fields exist and the last four
							// parse; Right and Bottom become a size, so 100,50,900,650 gives an
							// 800 by 600 window at 100,50.
							if(vals.Length > 9)
							{
								Rectangle loc = new Rectangle();
								if(int.TryParse(vals[6], out toLoc) && int.TryParse(vals[7], out toCloc) &&
									int.TryParse(vals[8], out fromLoc) && int.TryParse(vals[9], out fromCloc))
								{
									loc.Location = new Point(toLoc, toCloc);
									loc.Size = new Size(fromLoc - toLoc, fromCloc - toCloc);
									this.Bounds = loc;
								}
							}

							int windowState;
							// State 3 maximizes and 6 minimizes; 1 or any other number gives
							// Normal and copies the loaded bounds into _restoreBounds for the next
							// save.
							if(vals.Length > 1 && int.TryParse(vals[1], out windowState))
							{
								switch(windowState)
								{
									case 1:
									default:
										this.WindowState = FormWindowState.Normal;
										this._restoreBounds = this.Bounds;
										break;
									case 6:
										this.WindowState = FormWindowState.Minimized;
										break;
									case 3:
										this.WindowState = FormWindowState.Maximized;
										break;
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				// An unreadable setting is logged, and the form keeps its current bounds.
				ErrorHandler.LastError = ex;
				ErrorHandler.WriteError($"Failed to get window position/size for Charts main form.");
			}

			// Apply a date format that matches the user's preferences.

			this.repositoryItemDateEdit1.EditFormat.FormatString = userVars.dateFormat;
			// Both date editors get the same user format for editing, masking and display, so
			// typed and shown dates agree.
			this.repositoryItemDateEdit1.EditMask = userVars.dateFormat;
			this.repositoryItemDateEdit1.DisplayFormat.FormatString = userVars.dateFormat;
			this.repositoryItemDateEdit2.EditFormat.FormatString = userVars.dateFormat;
			this.repositoryItemDateEdit2.EditMask = userVars.dateFormat;
			this.repositoryItemDateEdit2.DisplayFormat.FormatString = userVars.dateFormat;

			// Create items for the hourly interval submenu.

			foreach(ChartHourlyInterval hourly in Enum.GetValues(typeof(ChartHourlyInterval)))
			{
				// One button per ChartHourlyInterval value, captioned by its description; the Tag
				// holds the numeric value so one shared click handler can tell the buttons apart.
				BarButtonItem item = new BarButtonItem(ribbon.Manager, EnumEx.GetDescription(hourly));
				item.Tag = (int)hourly;
				item.ItemClick += rmenuHourlyInterval_ItemClicked;
				rmenuHourlyInterval.ItemLinks.Add(item);
			}
			
			// Restore customized control states.

			object savedSetting = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ChartsQAT");
			// The saved toolbar layout is text; it is written into a memory stream, flushed and
			// rewound to position 0 so RestoreLayoutFromStream reads from the start. A missing or
			// empty setting leaves the toolbar as it is.
			if(savedSetting is string && !string.IsNullOrEmpty(savedSetting as string))
			{
				using(MemoryStream ms = new MemoryStream())
				{
					using(StreamWriter sw = new StreamWriter(ms))
					{
						sw.Write(savedSetting as string);
						sw.Flush();
						ms.Position = 0;
						ribbon.Toolbar.RestoreLayoutFromStream(ms);
					}
				}
			}

			savedSetting = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ChartsQATPosition");
			// Each saved ribbon setting is applied only when it was stored with the expected type;
			// anything else keeps the current setting.
			if(savedSetting is int)
			{
				ribbon.ToolbarLocation = (RibbonQuickAccessToolbarLocation)((int)savedSetting);
			}

			savedSetting = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ChartsRibbonMinimized");
			if(savedSetting is bool)
			{
				ribbon.Minimized = (bool)savedSetting;
			}
			
			// Style extra controls.

			rpinDataPortLog.Glyph = Resources.Phone_16x;
			rpinDataPortManual.Glyph = Resources.Phone_16x;
			rpinAppManual.Glyph = ZendeLiaLicense.AppSplitImage(false);

			// Button routing.

			commandBarGalleryDropDown1.BeforePopup += rmenuChartType_BeforePopup;
			commandBarGalleryDropDown1.CloseUp += rmenuChartType_CloseUp;
			commandBarGalleryDropDown1.GalleryItemClick += rmenuChartType_GalleryItemClick;			

			// Set up the "Clock" controls.

			rstaticClock.Caption = DateTime.Now.ToString(userVars.timeFormat);
			// The clock caption refreshes every 500 milliseconds in the user's time format; the
			// timer is stopped and disposed in FormClosing.
			_clockTimer = new Timer{Interval = 500};
			_clockTimer.Tick += delegate { rstaticClock.Caption = DateTime.Now.ToString(userVars.timeFormat); };
			_clockTimer.Start();
		}

		/// <summary>
		/// Performs actions required when the main form is shown.
		/// </summary>
		/// <param name="sender">The object that generated the event.</param>
		/// <param name="e">Event arguments.</param>
		private void frmChartsMain_Shown(object sender, EventArgs e)
		{
			// Load showed the splash screen only on a normal launch, so it is closed under the
			// same condition.
			if(!_didAppStartup)
			{
				frmSplashScreen.CloseForm();
			}
			
			if(_startupChartID > 0)
			{
				// Opens the chart named on the command line now that the form is visible.
				OpenChart(_startupChartID);
			}

			ApplySecurityToControls(false);
		}

		/// <summary>
		/// Performs actions required when the main form is closing.
		/// </summary>
		/// <param name="sender">The object that generated the event.</param>
		/// <param name="e">Event arguments.</param>
		private void frmChartsMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A minimized window is restored first so that the bounds saved below are not those of
			// the minimized window.
			if(WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}

			// Save the window position and size and QAT layout.

			try
			{
				string s = $@"Software\ZendeLiaSoftware\Operator10{ZendeLiaLicense.AppSplit("")}\MRU_";
				using(RegistryKey key = Registry.CurrentUser.CreateSubKey(s))
				{
					if(key != null)
					{
						// Saved states are 1 for Normal and 3 for Maximized, and a minimized
						// window is saved as Normal. Only Normal updates _restoreBounds here, so a
						// maximized window saves the last normal bounds tracked by Resize.
						int windowState = -1;
						switch(WindowState)
						{
							case FormWindowState.Minimized:
								WindowState = FormWindowState.Normal;
								windowState = 1;
								break;
							case FormWindowState.Normal:
								_restoreBounds = this.Bounds;
								windowState = 1;
								break;
							case FormWindowState.Maximized:
								windowState = 3;
								break;
						}

						// Fields 0 and 2 to 5 are written as -1 and Load does not read them; Load
						// reads field 1 and fields 6 to 9. Example: Normal at 100,50 sized 800 by
						// 600 writes -1,1,-1,-1,-1,-1,100,50,900,650.
						string restoreBounds = string.Format("-1,{0:D},{1:D},{2:D},{3:D},{4:D},{5:D},{6:D},{7:D},{8:D}",
							windowState, -1, -1, -1, -1, _restoreBounds.Left, _restoreBounds.Top, _restoreBounds.Right, _restoreBounds.Bottom);
						key.SetValue("ChartWindowPosition", restoreBounds, RegistryValueKind.String);
					}
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.LastError = ex;
				ErrorHandler.WriteError($"Failed to save Charts window position/size to the Registry: {ex?.ToString()}");
			}

			// The toolbar layout is saved as text through a rewound memory stream; an empty
			// toolbar stores null, so the next Load skips the restore.
			if(ribbon.Toolbar.ItemLinks.Count > 0)
			{
				using(MemoryStream ms = new MemoryStream())
				{
					ribbon.Toolbar.SaveLayoutToStream(ms);
					ms.Position = 0;
					using(StreamReader sr = new StreamReader(ms))
					{
						string s = sr.ReadToEnd();
						if(!string.IsNullOrEmpty(s))
						{
							dataUserInfo.SetItemData(dataUserInfo.Category.System, "ChartsQAT", s);
						}
					}
				}
			}
			else
			{
				dataUserInfo.SetItemData(dataUserInfo.Category.System, "ChartsQAT", null);
			}
			dataUserInfo.SetItemData(dataUserInfo.Category.System, "ChartsQATPosition", (int)ribbon.ToolbarLocation);
			dataUserInfo.SetItemData(dataUserInfo.Category.System, "ChartsRibbonMinimized", ribbon.Minimized);
			
			// Clean up and close.
			
			try
			{
				// Errors during disposal are logged and do not stop the close.
				_help?.Dispose();
				_clockTimer?.Stop();
				_clockTimer?.Dispose();
			}
			catch(Exception ex)
			{
				ErrorHandler.LastError = ex;
				ErrorHandler.WriteError($"Exception thrown during object disposal: {ex?.ToString()}");
			}

			// The license listener is closed last, after all settings are saved.
			ZendeLiaLicense.CloseListener();
		}

		/// <summary>
		/// Performs actions required when the main form is resized.
		/// </summary>
		/// <param name="sender">The object that generated the event.</param>
		/// <param name="e">Event arguments.</param>
		private void frmChartsMain_Resize(object sender, EventArgs e)
		{
			// Bounds are tracked only in Normal state, so _restoreBounds keeps the last normal
			// size while the window is maximized or minimized, and FormClosing can save it.
			if(this.WindowState == FormWindowState.Normal)
			{
				_restoreBounds = this.Bounds;
			}
		}

		/// <summary>
		/// Performs actions required when the user presses the F1 key on title bar area.
		/// </summary>
		/// <param name="hevent">Event arguments.</param>
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			// While the backstage view is open, F1 shows the file-menu topic; otherwise the
			// default handling raises HelpRequested for the help provider set up in Load.
			if(backstageView.Visible)
			{
				Help.ShowHelp(backstageView, _help.HelpNamespace, "Charts_File_Menu.htm");
			}
			else
			{
				base.OnHelpRequested(hevent);
			}
		}

		/// <summary>
		/// Performs actions required when the main form is resized.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnResize(EventArgs e)
		{
			// The form and ribbon are invalidated and repainted before the base resize runs, and
			// then each tracked MDI child repaints.
			Invalidate();
			Refresh();
			ribbon?.Invalidate(true);
			ribbon?.Refresh();
			base.OnResize(e);

			foreach(Form f in _mdiChildren)
			{
				f.Refresh();
			}
		}

		/// <summary>
		/// Performs actions required when an mdiChild form is activated.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnMdiChildActivate(EventArgs e)
		{
			base.OnMdiChildActivate(e);

			Form child = this.ActiveMdiChild;
			// With no active child, the hourly-interval menu is disabled, the display-range menu
			// is emptied, and nothing else changes.
			if(child == null)
			{
				rmenuHourlyInterval.Enabled = false;
				rmenuDisplayRange.ItemLinks.Clear();
				return;
			}
			
			// The chart bar controller targets the active chart, or null when the active child is
			// not a chart form.
			chartBarController.Control = (ActiveMdiChild as frmChart)?.Chart;
			rbtnCloseAll.Enabled = (_mdiChildren.Count > 0);

			if(child is frmChart)
			{
				frmChart chartForm = (frmChart)child;

				// The ribbon is synced to the active chart: window title, date range,
				// hourly-interval caption, display-range menu, end-date editability and the
				// crosshair toggle.
				chartForm.Text = string.IsNullOrEmpty(chartForm.Chart.ChartName) ? "untitled" : chartForm.Chart.ChartName;
				rdateStartDate.EditValue = chartForm.Chart.StartDate;
				rdateEndDate.EditValue = chartForm.Chart.EndDate;

				// The hourly-interval menu shows only for hourly charts and is captioned with the
				// chart's current interval.
				if(chartForm.Chart.ChartDataType == ChartDataType.Hourly)
				{
					rmenuHourlyInterval.Visibility = BarItemVisibility.Always;
					rmenuHourlyInterval.Caption = EnumEx.GetDescription(chartForm.Chart.HourlyInterval);
				}
				else
				{
					rmenuHourlyInterval.Visibility = BarItemVisibility.Never;
				}

				CreateDisplayRangeMenu(chartForm.Chart.ChartDataType);

				// The end date can be edited only when the chart uses a custom range.
				rdateEndDate.Edit.ReadOnly = !chartForm.Chart.IsCustomRange();
				rbtnShowCrosshair.Down = (chartForm.Chart.CrosshairEnabled == DevExpress.Utils.DefaultBoolean.True);

				ApplySecurityToControls(false);
			}
		}
		#endregion

		#region Event Handlers for Non-Control Based Subscriptions

		/// <summary>
		/// A message loop callback which allows us to receive a message from another application
		/// and respond appropriately.
		/// </summary>
		/// <param name="m">A Windows message.</param>
		protected override void WndProc(ref Message m)
		{
			// Two application-defined message numbers are handled: the first opens the chart whose
			// id is in LParam when that id is not negative, and the second creates a new chart.
			// Both then fall through to the base procedure.
			if(m.Msg == 41253)
			{
				int id = m.LParam.ToInt32();
				if(id >= 0)
				{
					OpenChart(id);
				}
			}
			else if(m.Msg == 41254)
			{
				NewChart();
			}
			else if(m.Msg == NativeMethods.WM_SYSCOMMAND && m.WParam == new IntPtr(0xF060))		// WM_SYSCOMMAND, SC_CLOSE
			{
				// This prevents a fatal exception that may occur if we exit the app
				// while minimized.

				if(WindowState == FormWindowState.Minimized)
				{
					WindowState = FormWindowState.Normal;
				}

				// Check that we want to continue with closing.

				if(!DoSaveAllForClose())
				{
					// Returning before the base call swallows the close command, so the window
					// stays open when DoSaveAllForClose reports that closing should not go on.
					return;
				}
			}
			
			// Every message not swallowed above reaches the default window procedure.
			base.WndProc(ref m);		// <-- don't remove this
		}

		/// <summary>
		/// Performs actions required when the 'Application' button (brick button) is about to display.
		/// </summary>
		/// <param name="sender">The object that generated the event.</param>
		/// <param name="e">Event arguments.</param>
		private void ribbon_BeforeApplicationButtonContentControlShow(object sender, EventArgs e)
		{
			// Opening the application menu selects the app-info tab if it is not already selected;
			// when it is, UpdateAppInfo refreshes its content.
			if(!bstabAppInfo.Selected)
			{
				bstabAppInfo.Selected = true;
			}
			else
			{
				UpdateAppInfo();
			}
		}
		#endregion
	}
}
