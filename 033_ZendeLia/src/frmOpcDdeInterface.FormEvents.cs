/*
 * Starts up, shuts down and lays out the OPC/DDE interface window. Load works in a fixed order. It
 * checks for the OPC core components, reads the facility type from op10.dat to build the registry
 * key, title and app-data paths, gets the server and database from the registry or a prompt, and
 * validates the license. It then binds the links grid and, only when startup succeeded, builds the
 * polling worker and timer. The _startupSuccess flag set there gates collection in Shown. The
 * license flag decides in FormClosing whether closing hides to the tray or runs the password and
 * confirm steps. Window bounds and maximized state are kept in the registry, while the splitter
 * position and grid layout are kept per user in the UserInfo table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.ComponentModel;
using System.Text;
using System.Data;
using Microsoft.Win32;
using System.Drawing;

namespace ZendeLia
{
    public partial class frmOpcDdeInterface : RibbonForm
    {
        #region Form Events

        /// <summary>
        /// Runs once when the form loads. Every later handler relies on the RegKey, ConfigFilePath,
        /// _binFilePath, userVars names and _startupSuccess values set here.
        /// </summary>
        private void frmOpcDdeInterface_Load(object sender, EventArgs e)
        {
            // Without the OPC core components nothing else is set up; the else branch offers the
            // installer and ends the application.
            if (isOPCCoreComponentsInstalled())
            {
                // The {0} in this folder is a placeholder for the facility app name. It is filled
                // in below, once op10.dat has been read, so both paths built from it still
                // hold the placeholder until then.
                string appDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZendeLia", "Operator10", "{0}", "OpcDde");

                // Both paths keep the {0} placeholder at this point; they are completed by
                // string.Format once the facility type is known.
                ConfigFilePath = Path.Combine(appDataDir, "OpcDdeConfig.xml");
                _binFilePath = Path.Combine(appDataDir, "opcdde.bin");
                string facTypAppName = "";
                // This is the fallback title. If op10.dat holds a value that none of the switch
                // cases match, this title and the WAS facility type set below stay in force.
                AppName = string.Format(_appName, "Alrerio");

                #region determine facility through op10.dat
                // op10.dat is an INI-style file beside the executable, and its [OP10] App value
                // picks the facility type.
                string datapath = Path.Combine(Application.StartupPath, "op10.dat");
                if (!File.Exists(datapath))
                {
                    // An empty file is created so the profile read and write below have a file to
                    // use; File.CreateText returns a writer that is closed at once so the file is
                    // not left open.
                    File.CreateText(datapath).Close();
                }

                StringBuilder sb = new StringBuilder(255);
                // Reads up to 255 characters of [OP10] App, with an empty default when the file,
                // section or key is missing.
                NativeMethods.GetPrivateProfileString("OP10", "App", "", sb, 255, datapath);
                if (string.IsNullOrWhiteSpace(sb.ToString()))
                {
                    //set default to WAS
                    facTypAppName = "WAS";
                    // Writes WAS back, so the next start reads the same value and skips this
                    // default.
                    NativeMethods.WritePrivateProfileString("OP10", "App", "WAS", datapath);
                }
                else
                {
                    facTypAppName = sb.ToString();
                }

                // WasteWater is the default so the path formatting below still has a facility when
                // the switch matches no case.
                dataFacility.FacilityType facTyp = dataFacility.FacilityType.WasteWater;
                #endregion

                // ToUpper makes the match case-insensitive, so "wtr" selects Water, but RegKey is
                // formatted with facTypAppName as read, not with its upper-case form.
                switch (facTypAppName.ToUpper())
                {
                    case "WAS":
                        facTyp = dataFacility.FacilityType.WasteWater;
                        // RegKey is only assigned in these cases. For an unmatched value it keeps
                        // whatever it held before Load, and every later registry read and write
                        // uses that key.
                        RegKey = string.Format(_regKey, facTypAppName);
                        AppName = string.Format(_appName, dataFacilityEx.ToStringAppName(facTyp));
                        break;
                    case "WTR":
                        facTyp = dataFacility.FacilityType.Water;
                        RegKey = string.Format(_regKey, facTypAppName);
                        AppName = string.Format(_appName, dataFacilityEx.ToStringAppName(facTyp));
                        break;
                    case "PRE":
                        facTyp = dataFacility.FacilityType.PreTreatment;
                        RegKey = string.Format(_regKey, facTypAppName);
                        AppName = string.Format(_appName, dataFacilityEx.ToStringAppName(facTyp));
                        break;
                }

                //apply facility specific names - for paths where one has to deal with appdata folder
                ConfigFilePath = string.Format(ConfigFilePath, dataFacilityEx.ToStringAppName(facTyp));
                // Fills the {0} left in the app-data folder, so both files land under the
                // facility's own folder.
                _binFilePath = string.Format(_binFilePath, dataFacilityEx.ToStringAppName(facTyp));

                // Runs before the server and database are known; SetProviderType is called later,
                // once both names are set.
                GetProviderType(); //determine database provider type (could possibly be Pervasive or SQL)

                //init help
                _help.SetHelpKeyword(this, "OpcDdeInterface.htm");

                Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("merge"));
                Text = AppName;

                // Shows the not-polling status image until StartCollection runs.
                SetPollingStatusImage(false);

                #region Create tray icon
                // The tray icon is made now but kept hidden; FormClosing shows it when the window
                // is hidden instead of closed.
                notifyIcon.Icon = ZendeLiaLicense.AppSplitIcon(false);
                notifyIcon.BalloonTipTitle = "OPC/DDE Interface by ZendeLia";
                notifyIcon.BalloonTipText = "Double-click tray icon to restore";
                notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon.Visible = false; // <-- show the icon only when the dialog is hidden

                #region tray menu
                ContextMenu pSub = new ContextMenu();
                // The menu items route back to the form's open and exit handlers, which is how a
                // hidden window is restored or shut down.
                pSub.MenuItems.Add(new MenuItem("Open OPC/DDE Interface", new EventHandler(mnuOpenOpcDde_Click)));
                pSub.MenuItems.Add(new MenuItem("Exit OPC/DDE Interface", new EventHandler(mnuExitOpcDde_Click)));
                notifyIcon.ContextMenu = pSub;
                #endregion

                #endregion

                // The log is created with whatever userVars holds at this point, before the
                // registry values are read below.
                _opcDdeLog = new OpcDdeLog(userVars.serverName, userVars.dbName);
                _opcDdeLog.WriteLogEntry("ZendeLia OPC/DDE Interface Loaded by " + ZendeLiaLicense.UserName, GroupID);

                // CreateSubKey opens the key or creates it when absent, so the first start gets an
                // empty key and falls into the prompt below.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegKey))
                {
                    if (key != null)
                    {
                        #region Retrieve server and database

                        // Server defaults to localhost but Database defaults to empty. A user with
                        // no stored database is therefore always asked for them.
                        object regData = key.GetValue("Server", "localhost"); //default to localhost
                        // The type check skips a value stored as a non-string kind, and userVars
                        // then keeps its earlier value.
                        if (regData is string)
                            userVars.serverName = (string)regData;

                        regData = key.GetValue("Database", "");
                        if (regData is string)
                            userVars.dbName = (string)regData;

                        // Either name being blank, including a database never stored, opens the
                        // database dialog. A confirmed choice is saved to the registry at once.
                        if (String.IsNullOrWhiteSpace(userVars.serverName) || String.IsNullOrWhiteSpace(userVars.dbName))
                        {
                            using(frmDatabase frm = new frmDatabase())
                            {
                                // Any result but OK leaves the names blank.
                                if (FormEx.ShowDialog(frm, this, null) == DialogResult.OK)
                                {
                                    userVars.serverName = frm.NewServer;
                                    userVars.dbName = frm.NewDatabase;
                                    key.SetValue("Server", userVars.serverName);
                                    key.SetValue("Database", userVars.dbName);
                                }
                                else
                                {
                                    // _forceClose makes FormClosing skip the password and confirm
                                    // prompts. The blank names then send the code through the
                                    // failure branch below.
                                    _forceClose = true;
                                    Close();
                                }
                            }                            
                        }

                        #endregion

                        // Runs only with both names; license validation and the provider type need
                        // them.
                        if (!String.IsNullOrWhiteSpace(userVars.serverName) && !String.IsNullOrWhiteSpace(userVars.dbName))
                        {
                            #region Validate license
                            // A failed AppStartup does not close the form. It marks startup failed
                            // and shows the reason in the status bar, and the window stays open
                            // without collection.
                            if (!ZendeLiaLicense.AppStartup(this, false, true, false))
                            {
                                _startupSuccess = false;
                                Text = AppName;
                                rlblStatus.Caption = "License validation failed";
                                _opcDdeLog.WriteLogEntry("Start-up failed:  call to AppStartup returned false.", GroupID);
                            }
                            else if (!userVars.OPCDDELicense)
                            {
                                _startupSuccess = false;
                                Text = AppName;
                                rlblStatus.Caption = "Not licensed for use";
                                // Only the first six characters of the key code are logged; the ??
                                // guard turns a null key code into an empty string.
                                _opcDdeLog.WriteLogEntry("Start-up failed:  license '" + string.Concat((userVars.strKeyCode ?? "").Take(6)) + "' not valid for OPC/DDE Interface.", GroupID);
                                ZendeLiaMessageBox.Show(this, "To purchase the ZendeLia OPC/DDE Interface, please contact ZendeLia sales at 1-800-555-0100. \nThe application will now close.", "Not licensed for the ZendeLia OPC/DDE Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Application.Exit closes and disposes this form, so Load ends here,
                                // as the OPC Core Components branch ends at its exit.
                                Application.Exit();
                                return;
                            }

                            #endregion
                            else
                            {
                                #region Store new server/database names for next startup
                                // Saved again here so names entered in the dialog, or read from
                                // the registry, stay for the next start only once the license
                                // checks pass.
                                key.SetValue("Server", userVars.serverName);
                                key.SetValue("Database", userVars.dbName);
                                #endregion

                                // For example, server SRV1 and database PLANT give the title
                                // "SRV1/PLANT - " followed by AppName.
                                Text = String.Format("{0}/{1} - {2}", userVars.serverName, userVars.dbName, AppName);
                            }

                            // This runs for every start that has both names, also when AppStartup
                            // failed.
                            SetProviderType();
                        }
                        else
                        {
                            // The names are cleared so the grid and log below get blank names
                            // rather than half-filled ones.
                            _startupSuccess = false;
                            userVars.serverName = "";
                            userVars.dbName = "";
                            _opcDdeLog.WriteLogEntry("Start-up failed:  could not obtain a valid server and/or database name.", GroupID);
                        }
                    }
                    else
                    {
                        // A null key is treated like a missing server and database.
                        _startupSuccess = false;
                        userVars.serverName = "";
                        userVars.dbName = "";
                    }
                }


                // The grid is bound in every start, failed or not; InitGrid receives
                // _startupSuccess to decide how it loads.
                dataOpcDde dataDDE = new dataOpcDde(userVars.serverName, userVars.dbName, GroupID);
                dataDDE.grid = gridLinks;
                dataDDE.InitGrid(_startupSuccess);

                // The group id is read back from the grid's data class. Group 0 is shown as
                // ungrouped, and a failed start leaves the label blank.
                int groupId = ((dataOpcDde)gridLinks.DataClass).GroupID;
                rlblGroupID.Caption = _startupSuccess ? groupId == 0 ? "Viewing Ungrouped Links" : "Viewing Group #" + groupId.ToString() : "";


                // The worker and timer exist only after a good start; Shown and the collection
                // code depend on that.
                if (_startupSuccess)
                {
                    // Makes sure the XML config exists before its settings are read.
                    EnsureConfigExists();
                    SuppressErrorMessages = GetSuppressErrorInitialValue();

                    #region Background worker
                    _bgWorker = new BackgroundWorker();
                    _bgWorker.WorkerReportsProgress = false;
                    // Cancellation is turned on so stopping collection can ask a running poll to
                    // end; progress is not reported.
                    _bgWorker.WorkerSupportsCancellation = true;
                    _bgWorker.DoWork += bgw_DoWork;
                    _bgWorker.RunWorkerCompleted += bgw_RunWorkerCompleted;
                    #endregion
                    #region poll timer
                    // The timer is created without an interval or start here; the collection code
                    // sets those.
                    _pollTimer = new Timer();
                    _pollTimer.Tick += _pollTimer_Tick;
                    #endregion
                }

                ZendeLiaTheme.ApplyAppTheme();

                // Runs after SuppressErrorMessages is set on a good start, so a layout error
                // honours that setting.
                LoadLayout();
            }
            else
            {
                _startupSuccess = false;
                // Only Yes tries the installer; No and Cancel both just end the application.
                if (ZendeLiaMessageBox.Show(this, "OPC Core Components 108.41 is not installed on this machine, and is required for the ZendeLia OPC/DDE Interface.\nOnly the PC that will host the ZendeLia OPC/DDE Interface requires OPC Core Components, would you like to install OPC Core Components 108.41 now?", "OPC Core Components 108.41 Not Installed", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        Application.Exit();

                        // The installer package is expected in the application's startup folder
                        // under this exact file name.
                        string opcCoreCompDist = Path.Combine(Application.StartupPath, @"OPC Core Components Redistributable (x86) 3.00.108.msi");

                        if (System.IO.File.Exists(opcCoreCompDist))
                        {
                            // Process.Start opens the .msi through the shell, which hands it to
                            // the Windows Installer.
                            System.Diagnostics.Process.Start(opcCoreCompDist);
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(this, "Ensure that OPC Core Components Redistributable (x86).msi (version 108.41) exists in the application installation directory.", "Could not locate OPC Core Components Redistributable (x86) 3.00.108.msi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        ZendeLiaMessageBox.Show(this, ex.ToString() ?? "");
                        Application.Exit();
                    }
                }
                else
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Starts polling automatically once the window is first shown, only after a good start and
        /// only if collection is not already running.
        /// </summary>
        private void frmOpcDdeInterface_Shown(object sender, EventArgs e)
        {
            if (!_collecting && _startupSuccess)
            {
                StartCollection();
            }
        }

        /// <summary>
        /// Closing a licensed window that is visible only hides it to the tray. The real shutdown
        /// runs when the hidden form is closed again, for example from the tray menu. An unlicensed
        /// form closes without any prompts.
        /// </summary>
        private void frmOpcDdeInterface_FormClosing(object sender, FormClosingEventArgs e)
        {
            //only bother with this if startup succeeded - if frmOpcDdeInterface form startup failed,
            //don't kick up a fuss over password and closing application.  just close...
            if (userVars.OPCDDELicense)
            {
                // Visible is read first, because Hide below changes it.
                bool visible = Visible;

                //if user X's out, act like they clicked tray "close" icon
                if (visible)
                {
                    notifyIcon.Visible = true;
                    Hide(); //just hide the dialog
                    notifyIcon.ShowBalloonTip(2000);
                    // Cancelling keeps the form alive in the tray, so collection carries on while
                    // the window is hidden.
                    e.Cancel = true;
                }
                else
                {
                    // _forceClose is set by Load when the database dialog is cancelled; it skips
                    // the password and confirm prompts.
                    if (!_forceClose)
                    {
                        // A wrong or cancelled password keeps the application running.
                        if (!ValidatePassword())
                        {
                            e.Cancel = true;
                            return;
                        }

                        // While polling, the user must agree to stop collection; otherwise only a
                        // plain close confirmation is asked.
                        if (_collecting)
                        {
                            if (ZendeLiaMessageBox.Show(this, "OPC/DDE Interface is actively polling links.\n\nDo you wish to stop collection and exit the application?", "Collection Is Active", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                e.Cancel = true;
                                return; //aborting shutdown
                            }
                            else
                            {
                                StopCollection();
                            }
                        }
                        else if (ZendeLiaMessageBox.Show(this, "Application will be shut down.", "Do you wish to close the OPC/DDE Interface?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return; //aborting shutdown
                        }

                        // The listener is closed, the unload is logged and the layout is saved
                        // only after every prompt has allowed the shutdown.
                        ZendeLiaLicense.CloseListener();
                     
                        _opcDdeLog.WriteLogEntry("ZendeLia OPC/DDE Interface Unloaded by " + ZendeLiaLicense.UserName, GroupID);
                        SaveLayout();
                    }
                    else
                    {
                        // The forced path stops collection without asking and does not save the
                        // layout.
                        StopCollection();
                        ZendeLiaLicense.CloseListener();
                        _opcDdeLog.WriteLogEntry("ZendeLia OPC/DDE Interface force-closed by " + ZendeLiaLicense.UserName, GroupID);
                    }
                }
            }
        }

        private void frmOpcDdeInterface_Resize(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Handles F5 and Escape before the focused control sees them; returning true marks the key
        /// as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F5 refreshes the links grid from its data source.
            if ((keyData & Keys.F5) == Keys.F5)
            {
                gridLinks.RefreshBegin(null, false);
                return true;
            }

            // Escape goes through Close, so for a licensed visible window it hides to the tray
            // rather than exiting.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reads OpcDdeConfig/Settings/SuppressErrorMessages from the config file. Text that parses
        /// to 1 gives true, and any other integer gives false.
        /// </summary>
        public bool GetSuppressErrorInitialValue()
        {
            // Called again here so the file exists even when this method is used outside Load.
            EnsureConfigExists();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(ConfigFilePath);
                XmlNode node = doc.SelectSingleNode("OpcDdeConfig/Settings/SuppressErrorMessages");

                if (node != null)
                {
                    int val;

                    if (int.TryParse(node.InnerText, out val))
                    {
                        return val == 1;
                    }
                }
                else
                {
                    // When the element is absent it is added under Settings with text 0 and the
                    // file is saved, so later reads find it.
                    XmlElement sup = doc.CreateElement("SuppressErrorMessages");
                    XmlText txt = doc.CreateTextNode("0");
                    doc.SelectSingleNode("OpcDdeConfig/Settings").AppendChild(sup).AppendChild(txt);
                    doc.Save(ConfigFilePath);
                }
            }
            catch (Exception ex)
            {
                // Read errors are only logged, never shown, because this value is what decides
                // whether errors are shown.
                ErrorHandler.WriteError("Failed to read 'SuppressErrorMessages' setting from OpcDdeConfig.xml: " + ex.ToString());
            }

            return true;
        }

        #region Layout
        /// <summary>
        /// Restores the window from the registry. The Maximized DWORD and a "x,y,w,h" Bounds string
        /// are written by SaveLayout. It then loads the splitter position and grid layout stored
        /// for the current user in UserInfo.
        /// </summary>
        public void LoadLayout()
        {
            //form position
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegKey))
                {
                    if (key != null)
                    {
                        object regData = key.GetValue("Maximized", 0);

                        // Only a DWORD value of 1 counts as maximized; a missing value uses the
                        // default 0 and a normal window.
                        if (regData is int && (int)regData == 1)
                        {
                            WindowState = FormWindowState.Maximized;
                        }
                        else
                        {
                            WindowState = FormWindowState.Normal;
                        }

                        regData = key.GetValue("Bounds", null);

                        if (regData is string && !string.IsNullOrWhiteSpace(regData.ToString()))
                        {
                            string dim = regData.ToString();

                            if (!string.IsNullOrWhiteSpace(dim))
                            {
                                // The string must split into exactly four parts, X, Y, Width and
                                // Height; any other count leaves the size and position as they
                                // are. A part that is not a number makes Convert.ToInt32 throw,
                                // which the catch below logs.
                                string[] bnds = dim.Split(',');

                                if (bnds.Length == 4)
                                {
                                    bool validScreen = false;
                                    //have to test that this rectangle is completely enclosed in at least one of our current display screen bounds
                                    bool[] cornersValid = { false, false, false, false };

                                    //normal bounds
                                    Rectangle normBounds = new Rectangle(Convert.ToInt32(bnds[0]), Convert.ToInt32(bnds[1]), Convert.ToInt32(bnds[2]), Convert.ToInt32(bnds[3]));

                                    // For a maximized window the saved bounds become the restore
                                    // size, and the form is maximized again. Restoring later then
                                    // returns to the saved bounds, with no screen check.
                                    if (WindowState == FormWindowState.Maximized)
                                    {
                                        WindowState = FormWindowState.Normal;
                                        StartPosition = FormStartPosition.Manual;

                                        Left = normBounds.Left;
                                        Top = normBounds.Top;
                                        Width = normBounds.Width;
                                        Height = normBounds.Height;
                                        WindowState = FormWindowState.Maximized;
                                    }
                                    else
                                    {
                                        // Each corner may be matched by a different screen,
                                        // because a corner already found is never reset. A window
                                        // spanning two side-by-side monitors therefore still
                                        // passes.
                                        foreach (Screen screen in Screen.AllScreens)
                                        {
                                            Rectangle scr = screen.WorkingArea;
                                            // Each working area is grown by 20 pixels on every
                                            // side, so a window overhanging an edge by up to 20
                                            // pixels still counts as on screen.
                                            scr.Inflate(20, 20);

                                            if (!cornersValid[0])
                                                cornersValid[0] = scr.Contains(RectangleEx.TopLeft(normBounds));
                                            if (!cornersValid[1])
                                                cornersValid[1] = scr.Contains(RectangleEx.TopRight(normBounds));
                                            if (!cornersValid[2])
                                                cornersValid[2] = scr.Contains(RectangleEx.BottomLeft(normBounds));
                                            if (!cornersValid[3])
                                                cornersValid[3] = scr.Contains(RectangleEx.BottomRight(normBounds));

                                            if (cornersValid[0] && cornersValid[1] && cornersValid[2] && cornersValid[3])
                                            {
                                                WindowState = FormWindowState.Normal;
                                                StartPosition = FormStartPosition.Manual;
                                                DesktopBounds = normBounds;
                                                validScreen = true;
                                                break;
                                            }
                                        }

                                        if (!validScreen)
                                        {
                                            // No screen held all four corners, for example after a
                                            // monitor was removed, so the window is placed on the
                                            // primary screen instead.
                                            foreach (Screen screen in Screen.AllScreens)
                                            {
                                                if (screen.Primary)
                                                {
                                                    WindowState = FormWindowState.Normal;
                                                    StartPosition = FormStartPosition.Manual;

                                                    normBounds = screen.Bounds;

                                                    // Uses 10% margins and 80% of the primary screen's
                                                    // full bounds. A 1920x1080 screen gives Left 192,
                                                    // Top 108, Width 1536 and Height 864.
                                                    Left = Convert.ToInt32(normBounds.Width * .10);
                                                    Top = Convert.ToInt32(normBounds.Height * .10);
                                                    Width = Convert.ToInt32(normBounds.Width - normBounds.Width * .20);
                                                    Height = Convert.ToInt32(normBounds.Height - normBounds.Height * .20);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError("An error occurred while attempting to load form position and size: " + ex.ToString());

                // The error is always logged but only shown when SuppressErrorMessages is false.
                if (!SuppressErrorMessages)
                {
                    ErrorHandler.Show("An error occurred while attempting to load form position and size.", "Error in LoadLayout", ex);
                }
            }

            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string query = "SELECT ItemData FROM UserInfo WHERE UserName = @userName AND Category = 'SplitterPosition' AND ItemName = @itemName";
                    // The splitter row is keyed by the form name joined to the split container
                    // name, per user name.
                    SqlParams parms = new SqlParams(new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar), new ZendeLiaSqlParam("@itemName", Name + splitContainer.Name, SqlDbType.VarChar));

                    object result = sql.DeserializeObject(query, parms);

                    if (result is int)
                    {
                        int storedPosition = (int)result;

                        // A stored position is applied only if both panels keep their minimum
                        // sizes. With Width 800, Panel1.MinSize 50 and Panel2.MinSize 100, only 50
                        // to 700 is accepted.
                        if (storedPosition >= splitContainer.Panel1.MinSize && storedPosition <= splitContainer.Width - splitContainer.Panel2.MinSize)
                            splitContainer.SplitterPosition = storedPosition;
                    }

                    query = "SELECT ItemData FROM UserInfo WHERE UserName = @userName AND Category = 'GridLayout' AND ItemName = @itemName";
                    // Falls back to "OpcDdeLinks" as the item name when the grid or its data class
                    // is missing.
                    string bn = (gridLinks != null && gridLinks.DataClass != null ? gridLinks.DataClass.BaseName : "OpcDdeLinks");
                    parms = new SqlParams(new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar), new ZendeLiaSqlParam("@itemName", bn, SqlDbType.VarChar));
                    result = sql.DeserializeObject(query, parms);

                    // The stored object is applied only when it deserializes to the grid layout
                    // type; anything else leaves the current layout.
                    if (result is ZendeLiaGrid.LayoutLorbelioGrid)
                        gridLinks.LayoutParameters = result;
                }
            }
        }

        /// <summary>
        /// Writes the window bounds and maximized flag to the registry and replaces the user's
        /// splitter and grid layout rows in UserInfo. LoadLayout reads back the same keys and rows.
        /// </summary>
        public void SaveLayout()
        {
            //form position
            try
            {
                // A normal window saves DesktopBounds; a maximized or minimized one saves
                // RestoreBounds, so the stored bounds are always the restored size.
                Rectangle Bounds = (int)WindowState == (int)FormWindowState.Normal ? DesktopBounds : RestoreBounds;

                //No reasonable proof for this being invalid ever happening (assume form is Oversized,
                //Location is offscreen, could be error in WindowState...)  Just
                //check to be non-empty and assume the best.

                if (!Bounds.IsEmpty)
                {
                    string size = String.Format("{0},{1},{2},{3}", Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);

                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegKey))
                    {
                        if (key != null)
                        {
                            // Stored as a DWORD 1 or 0, the type LoadLayout checks for.
                            int windowState = WindowState == FormWindowState.Maximized ? 1 : 0;
                            key.SetValue("Maximized", windowState, RegistryValueKind.DWord);
                            key.SetValue("Bounds", size);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError("An error occurred while attempting to save form position and size: " + ex.ToString());

                if (!SuppressErrorMessages)
                {
                    ErrorHandler.Show("An error occurred while attempting to save form position and size.", "Error in SaveLayout", ex);
                }
            }

            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string query = "DELETE FROM UserInfo WHERE UserName = @userName AND Category = 'SplitterPosition' AND ItemName = @itemName";
                    SqlParams parms = new SqlParams(new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar), new ZendeLiaSqlParam("@itemName", Name + splitContainer.Name, SqlDbType.VarChar));

                    // The row is replaced by deleting then inserting; the insert runs only when
                    // the delete call reports success.
                    if (sql.Execute(query, parms))
                    {
                        query = "INSERT INTO UserInfo (UserName, Category, ItemName, ItemData) VALUES (@userName, 'SplitterPosition', @itemName, @itemData)";
                        SqlParams insertParms = new SqlParams(new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar), new ZendeLiaSqlParam("@itemName", Name + splitContainer.Name, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@itemData", splitContainer.SplitterPosition, SqlDbType.Int, true));
                        sql.Execute(query, insertParms);
                    }

                    query = "DELETE FROM UserInfo WHERE UserName = @userName AND Category = 'GridLayout' AND ItemName = @itemName";
                    // The same parameter set is reused, with only @itemName changed to the grid's
                    // base name, so the user name parameter carries over.
                    parms["@itemName"].Value = gridLinks.DataClass.BaseName;

                    if (sql.Execute(query, parms))
                    {
                        query = "INSERT INTO UserInfo (UserName, Category, ItemName, ItemData) VALUES (@userName, 'GridLayout', @itemName, @itemData)";
                        parms = new SqlParams(new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar), new ZendeLiaSqlParam("@itemName", gridLinks.DataClass.BaseName, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@itemData", gridLinks.LayoutParameters, SqlDbType.VarBinary, true));
                        sql.Execute(query, parms);
                    }
                }
            }
        }
        #endregion

        #region Ribbon Events

        /// <summary>
        /// Opens the application menu on the app info tab. Selecting the tab lets
        /// bsviewAppInfo_SelectedChanged fill it in; if it is already selected, the info is
        /// refreshed directly.
        /// </summary>
        private void ribbon_BeforeApplicationButtonContentControlShow(object sender, EventArgs e)
        {
            if (!bsviewAppInfo.Selected)
            {
                bsviewAppInfo.Selected = true;
            }
            else
            {
                UpdateAppInfo();
            }
        }

        private void bsviewAppInfo_SelectedChanged(object sender, BackstageViewItemEventArgs e)
        {
            // Only the change to selected refreshes the info; deselecting does nothing.
            if (((BackstageViewTabItem)sender).Selected)
            {
                UpdateAppInfo();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills the app info page with license, support expiry, user, version, database engine and
        /// server/database text. The engine text depends on userVars.providerType.
        /// </summary>
        private void UpdateAppInfo()
        {
            About about = new About(userVars.serverName, userVars.dbLicenseName, userVars.dbName);

            string stringExpDate = "";
            // The key code is validated again here to get its expiration date, expiration type and
            // validation result.
            ZendeLiaLicense.KeyCodeMembers keyCodeMembers = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.PackageType.COMM, 0);
            DateTime expDate = keyCodeMembers.ExpirationDate;
            string strExpDateType = "";
            Color color = Color.Black;

            // Purchase adds no suffix; Renewable and Evaluation open a parenthesis that the steps
            // below close.
            switch (keyCodeMembers.ExpirationType)
            {
                case ZendeLiaLicense.ExpirationType.Purchase:
                    //nothing
                    break;
                case ZendeLiaLicense.ExpirationType.Renewable:
                    strExpDateType = " (Renewable";
                    break;
                case ZendeLiaLicense.ExpirationType.Evaluation:
                    strExpDateType = " (Evaluation";
                    break;
            }

            string strExpType = "";

            // Expired shows red and Grace dark orange; any other result keeps black.
            switch (keyCodeMembers.ValidationResult)
            {
                case ZendeLiaLicense.KeyCodeValidation.Expired:
                    strExpType = "Expired)";
                    color = Color.Red;
                    break;
                case ZendeLiaLicense.KeyCodeValidation.Grace:
                    strExpType = "Grace)";
                    color = Color.DarkOrange;
                    break;
                default:
                    break;
            }

            stringExpDate = expDate.ToString(userVars.dateFormat);

            // Builds text such as "date (Renewable - Grace)", "date (Expired)", "date
            // (Evaluation)", or just the date for a valid purchase.
            if (!String.IsNullOrWhiteSpace(strExpDateType))
            {
                stringExpDate += strExpDateType;
            }

            if (!String.IsNullOrWhiteSpace(strExpType))
            {
                if (String.IsNullOrWhiteSpace(strExpDateType))
                {
                    stringExpDate += " (" + strExpType;
                }
                else
                {
                    stringExpDate += " - " + strExpType;
                }
            }
            else if (!String.IsNullOrWhiteSpace(strExpDateType))
            {
                stringExpDate += ")";
            }

            // Shows only the first six characters of the key code, and nothing when there is no
            // key code.
            string license = !String.IsNullOrWhiteSpace(userVars.strKeyCode) ? userVars.strKeyCode.Substring(0, 6) : "";

            lblLicenseData.Text = license;
            lblLicenseData.ToolTip = "Keycode";
            lblSupportData.ForeColor = color;
            lblSupportData.Text = stringExpDate;
            lblSupportData.ToolTip = "Support expiration for license #" + license;
            lblFeaturesData.Text = about.Other;
            lblFeaturesData.ToolTip = "Licensed features for DataView";
            lblCurrentUserData.Text = about.User;
            lblCurrentUserData.ToolTip = "Name of currently logged-in user";
            lblVersionData.Text = about.Version;
            lblVersionData.ToolTip = "Installed version of DataView";

            switch (userVars.providerType)
            {
                case DBProviderType.Pervasive:
                    #region pervasive
                    lblDBEngineData.ToolTip = "Pervasive Engine Version";

                    string DBEngVer = about.DbEngineVersion;

                    if (!String.IsNullOrWhiteSpace(DBEngVer))
                    {
                        // DbEngineVersion is split on commas; the first entry is read as the
                        // server engine version and a second one, when present, as the local
                        // version.
                        List<string> list = DBEngVer.Split(',').ToList();

                        if (list.Count == 1)
                            lblDBEngine.Text = "Pervasive:";
                        else
                            lblDBEngine.Text = "Pervasive (server):";

                        if (list.Count > 0)
                        {
                            System.Version databaseVersion = new Version(list[0]);

                            // Maps the version to an engine name by major and minor number; for
                            // example 7.94 gives "2000i", and a major above 11 gives "(unknown)".
                            if (databaseVersion.Major < 7)
                                DBEngVer = "Btrieve";
                            else if (databaseVersion.Major == 7 && databaseVersion.Minor < 50)
                                DBEngVer = "SQL";
                            else if (databaseVersion.Major == 7 && databaseVersion.Minor >= 50 && databaseVersion.Minor < 90)
                                DBEngVer = "2000";
                            else if (databaseVersion.Major == 7 && databaseVersion.Minor >= 90)
                                DBEngVer = "2000i";
                            else if (databaseVersion.Major == 8)
                                DBEngVer = "SQL 8";
                            else if (databaseVersion.Major == 9)
                                DBEngVer = "PSQL 9";
                            else if (databaseVersion.Major == 10)
                                DBEngVer = "PSQL Summit v10";
                            else if (databaseVersion.Major == 11)
                                DBEngVer = "PSQL 11";
                            else
                                DBEngVer = "(unknown)";

                            lblDBEngineData.Text = $"{DBEngVer} ({databaseVersion})";
                        }

                        // With two entries the local version overwrites both the label and the
                        // data. For "11.30,10.10" the page shows "Pervasive(local):" and "PSQL
                        // Summit v10 (10.10)".
                        if (list.Count > 1)
                        {
                            lblDBEngine.Text = "Pervasive(local):";
                            Version localVersion = new Version(list[1]);

                            if (localVersion.Major < 7)
                                DBEngVer = "Btrieve";
                            else if (localVersion.Major == 7 && localVersion.Minor < 50)
                                DBEngVer = "SQL";
                            else if (localVersion.Major == 7 && localVersion.Minor >= 50 && localVersion.Minor < 90)
                                DBEngVer = "2000";
                            else if (localVersion.Major == 7 && localVersion.Minor >= 90)
                                DBEngVer = "2000i";
                            else if (localVersion.Major == 8)
                                DBEngVer = "SQL 8";
                            else if (localVersion.Major == 9)
                                DBEngVer = "PSQL 9";
                            else if (localVersion.Major == 10)
                                DBEngVer = "PSQL Summit v10";
                            else if (localVersion.Major == 11)
                                DBEngVer = "PSQL 11";
                            else
                                DBEngVer = "(unknown)";

                            lblDBEngineData.Text = $"{DBEngVer} ({localVersion})";
                        }

                    }
                    else
                    {
                        lblDBEngine.Text = "Pervasive:";
                        lblDBEngineData.Text = "";
                    }
                    #endregion
                    break;
                case DBProviderType.SqlServer:
                    {
                        lblDBEngine.Text = "Sql Server Version:";
                        lblDBEngineData.ToolTip = "Sql Server Engine Version";
                        var sqlEngVersion = about.DbEngineVersion;

                        if (!string.IsNullOrWhiteSpace(sqlEngVersion))
                        {
                            try
                            {
                                // A version string that Version cannot parse is caught below and
                                // shown as "(unknown)".
                                var sqlVersion = new Version(sqlEngVersion);

                                // Any major number not listed, such as 14, stays "(unknown)" but
                                // is still followed by the full parsed version.
                                sqlEngVersion = "(unknown)";
                                switch (sqlVersion.Major)
                                {
                                    case 8:
                                        sqlEngVersion = "SQL Server 2000";
                                        break;

                                    case 9:
                                        sqlEngVersion = "SQL Server 2005";
                                        break;

                                    case 10:
                                        // Within major 10 a minor above 0 gives R2; for example
                                        // 10.50.1600.1 gives "SQL Server 2008 R2 (10.50.1600.1)".
                                        if (sqlVersion.Minor > 0)
                                            sqlEngVersion = "SQL Server 2008 R2";
                                        else
                                            sqlEngVersion = "SQL Server 2008";
                                        break;

                                    case 11:
                                        sqlEngVersion = "SQL Server 2012";
                                        break;

                                    case 12:
                                        sqlEngVersion = "SQL Server 2014";
                                        break;

                                    case 13:
                                        sqlEngVersion = "SQL Server 2016";
                                        break;
                                }

                                lblDBEngineData.Text = $"{sqlEngVersion} ({sqlVersion})";
                            }
                            catch (Exception)
                            {
                                lblDBEngineData.Text = $"(unknown)";
                            }
                        }
                        break;
                    }
                // For any other provider the engine labels keep their current text.
                default:
                    break;

            }

            // Shows the same server/database pair that Load put in the title bar after a good
            // start.
            lblServerDBData.Text = $"{userVars.serverName}/{userVars.dbName}";
            lblServerDBData.ToolTip = "Server/Database";
        }

        #endregion
    }
}
