/*
 * Registers a Palm HotSync conduit for one DataPort data type by combining a .reg file, the
 * Windows registry and the Palm Desktop CondMgr.dll. InstallConduit reads the creator ID from the
 * .reg file and records data paths under HKLM. It then finds CondMgr.dll through the Palm Desktop
 * key in HKCU, loads it and calls its exports in a fixed sequence through the private StdCall
 * delegates. Afterwards it unloads the DLL, copies the conduit DLL beside it, offers to start or
 * restart HotSync Manager and silently imports the .reg file. One success flag runs through every
 * stage: a failed stage is reported to the user, the stages gated on the flag are skipped, and a
 * single summary message ends the run.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZendeLia
{
    /// <summary>
    /// Holds no fields, so each InstallConduit call starts from scratch and carries nothing over to
    /// the next run.
    /// </summary>
    public static class ConduitSetup
    {
        /// <summary>
        /// InstallConduit takes the string GetDescription returns for the chosen member and uses it
        /// for the .reg file name, the registry section and the conduit title, so one description
        /// change affects all three at once.
        /// </summary>
        public enum DataPortConduitType
        {
            [Description("OP10")]
            Operator10,
            [Description("ATM_Meters")]
            Antero_Meters,
            [Description("ATM_Parts")]
            Antero_Parts,
            [Description("ATM_WO")]
            Antero_WorkOrders
        }

        // delegate methods, used to simplify calls to a function in a dll
        #region Delegates

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CmSetCreatorIntegrate(string pId, int nMode);

        /// <summary>
        /// These delegate types, like the one above, each mirror one CondMgr.dll export; StdCall
        /// must match the export's calling convention or the stack is left unbalanced on return,
        /// and with no CharSet given the string arguments marshal as ANSI.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CmSetCreatorFile(string pId, string pName);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CmSetCreatorDirectory(string pId, string pName);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CmSetCreatorName(string pId, string pName);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CmSetCreatorTitle(string pId, string pName);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CmSetCreatorPriority(string pId, int nPriority);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CmSetCreatorModule(string pId, string pName);

        /// <summary>
        /// Despite its parameter name, InstallConduit passes the four-character creator here, and
        /// this export is called before any of the CmSetCreator setters.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CmInstallCreator(string lpAppPath, int flag);

        /// <summary>
        /// The StringBuilder marshals as a writable character buffer that the native side fills
        /// with the HotSync executable path.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CmGetHotSyncExecPath(StringBuilder path, ref int pathSize);
        #endregion


        /// <summary>
        /// Runs the whole install synchronously and reports each failure through ZendeLiaMessageBox
        /// or ErrorHandler; it returns nothing, so the caller learns the outcome only from those
        /// dialogs. Most stages are skipped once success is false, but inside the loaded-DLL branch
        /// the export calls, the file copy and the registry import each run no matter what failed
        /// before them there.
        /// </summary>
        public static void InstallConduit(DataPortConduitType ConduitType)
        {
            // Starts true and is only ever set to false; the first failing stage flips it, and it
            // then decides which later stages run and which summary message appears.
            var success = true;

            // Kept for later use as the title passed to CmSetCreatorTitle.
            var app = ConduitType.GetDescription();
            // The .reg file must sit in the application's startup folder and carry the description
            // as its name, so a description of OP10 means OP10.reg there.
            var regFile = Path.Combine(Application.StartupPath, ConduitType.GetDescription() + ".reg");
            // This text must match a bracketed key header in the .reg file exactly, because
            // GetPrivateProfileString reads the .reg file as if it were an INI file and treats
            // that header as the section name.
            var section = @"HKEY_LOCAL_MACHINE\Software\DataPort\" + ConduitType.GetDescription();

            // 255 characters is ample for the AppID value, since only its first four characters
            // are kept; the API truncates a longer value to fit the buffer.
            var result = new StringBuilder(255);
            // The native size argument is unsigned, hence the cast of the builder's capacity.
            var resultCount = (uint)result.Capacity;
            // The value name is looked up with its quotation marks because .reg files write value
            // names quoted. A return of 0, together with the empty default, covers a missing file,
            // section or value, and the extra empty check catches a value that is present but
            // blank.
            if (NativeMethods.GetPrivateProfileString(section, "\"AppID\"", "", result, resultCount, regFile) == 0 ||
                string.IsNullOrEmpty(result.ToString()))
            {
                success = false;
                ZendeLiaMessageBox.Show("Could not obtain the conduit type to install from the registry file.", "Failed to Read REG File",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Keeps at most the first four characters of AppID, so ABCDEFG becomes ABCD while AB
            // stays AB. On failure the creator is empty, but every later stage is then skipped.
            var creator = success
                ? ((result.ToString().Length > 4) ? result.ToString().Substring(0, 4) : result.ToString())
                : "";

            if (success)
            {
                // write the required key to the registry
                try
                {
                    // The HKEY_LOCAL_MACHINE\Software\ prefix is stripped and SOFTWARE\ put in its
                    // place, so a description of OP10 opens or creates SOFTWARE\DataPort\OP10
                    // under HKLM. Replace is case-sensitive and works only because section was
                    // built from that same literal above.
                    using (var OP10_Key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\" + section.Replace("HKEY_LOCAL_MACHINE\\Software\\", "")))
                    {
                        if (OP10_Key != null)
                        {
                            // DataPath gets the sync folder from the user's storage settings and
                            // DataAppPath gets this application's folder; both are written as
                            // REG_SZ strings.
                            OP10_Key.SetValue("DataPath", userVars.Storage.GetDataPortSyncPath(), RegistryValueKind.String);
                            OP10_Key.SetValue("DataAppPath", Application.StartupPath, RegistryValueKind.String);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Writing under HKLM can throw when the process lacks administrator rights,
                    // and that failure keeps every Palm stage below from running.
                    success = false;
                    ErrorHandler.Show("Failed to create a subkey for DataPort information in HKLM.", "Cannot Create Registry Key", ex);
                }
            }


            if (success)
            {
                // add our conduit information to a Palm Desktop component
                using (var softwareKey = Registry.CurrentUser.OpenSubKey(@"Software\U.S. Robotics\Pilot Desktop\Core"))
                {
                    // OpenSubKey yields null when the current user has no Palm Desktop key; that
                    // case is reported by the outermost else branch further down.
                    if (softwareKey != null)
                    {
                        // The Path value names the Palm Desktop folder, which both holds
                        // CondMgr.dll and receives the copy of the conduit DLL.
                        var path = softwareKey.GetValue("Path", null);

                        // The as-cast treats a value that is not a string the same as a missing or
                        // empty one.
                        if (!string.IsNullOrEmpty(path as string))
                        {
                            var fileName = "CondMgr.dll";

                            var palmPath = (string)path;

                            // load the dll to get access to it's methods
                            var libPointer = NativeMethods.LoadLibrary(Path.Combine(palmPath, fileName));
                            // Declared outside the export blocks because the path it receives is
                            // still needed after the DLL is freed, both to decide on the HotSync
                            // restart and to launch it.
                            var emptyBuffer = new StringBuilder(1024); // in case we need a buffer for the HotSync exe path

                            // Each export block below resolves its own address and catches its own
                            // errors, so a missing or failing export marks the install failed
                            // without skipping the exports after it.
                            if (libPointer > 0)  // if dll was loaded, call the methods on it to install our conduit
                            {
                                #region CmInstallCreator
                                try
                                {
                                    var methodPointer = NativeMethods.GetProcAddress(libPointer, "CmInstallCreator");

                                    // A zero address means the loaded CondMgr.dll has no export
                                    // under this name.
                                    if (methodPointer != IntPtr.Zero)
                                    {
                                        // Wraps the raw address in the managed delegate so the
                                        // call marshals its arguments according to the declaration
                                        // at the top of the class.
                                        var function =
                                            (CmInstallCreator)Marshal
                                                .GetDelegateForFunctionPointer(methodPointer, typeof(CmInstallCreator));

                                        // The int result is not examined; in this block and the
                                        // ones below, only a missing export or a thrown exception
                                        // counts as failure.
                                        function(creator, 1);
                                    }
                                    else
                                    {
                                        success = false;
                                        ZendeLiaMessageBox.Show("Could not obtain the method address for Palm::CmInstallCreator().", "Method Address Not Found",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Exceptions from marshaling or from the native call are
                                    // reported, and the sequence then goes on with the next
                                    // export.
                                    success = false;
                                    ErrorHandler.Show("An error occurred during call to Palm::CmInstallCreator().", fileName + " Error", ex);
                                }
                                #endregion


                                #region CmSetCreatorDirectory
                                try
                                {
                                    var methodPointer = NativeMethods.GetProcAddress(libPointer, "CmSetCreatorDirectory");

                                    if (methodPointer != IntPtr.Zero)
                                    {
                                        var function =
                                            (CmSetCreatorDirectory)Marshal
                                                .GetDelegateForFunctionPointer(methodPointer,
                                                    typeof(CmSetCreatorDirectory));

                                        function(creator, "ZendeLia");
                                    }
                                    else
                                    {
                                        success = false;
                                        ZendeLiaMessageBox.Show(
                                            "Could not obtain the method address for Palm::CmSetCreatorDirectory().", "Method Address Not Found",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show("An error occurred during call to Palm::CmSetCreatorDirectory().", fileName + " Error", ex);
                                }
                                #endregion


                                #region CmSetCreatorFile
                                try
                                {
                                    var methodPointer = NativeMethods.GetProcAddress(libPointer, "CmSetCreatorFile");

                                    if (methodPointer != IntPtr.Zero)
                                    {

                                        var function = (CmSetCreatorFile)Marshal
                                            .GetDelegateForFunctionPointer(methodPointer, typeof(CmSetCreatorFile));

                                        function(creator, "");
                                    }
                                    else
                                    {
                                        success = false;
                                        ZendeLiaMessageBox.Show(
                                            "Could not obtain the method address for Palm::CmSetCreatorFile().", "Method Address Not Found",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show("An error occurred during call to Palm::CmSetCreatorFile().", fileName + " Error", ex);
                                }
                                #endregion


                                #region CmSetCreatorIntegrate
                                try
                                {
                                    var methodPointer = NativeMethods.GetProcAddress(libPointer, "CmSetCreatorIntegrate");

                                    if (methodPointer != IntPtr.Zero)
                                    {
                                        var function =
                                            (CmSetCreatorIntegrate)
                                                Marshal.GetDelegateForFunctionPointer(methodPointer,
                                                    typeof(CmSetCreatorIntegrate));

                                        function(creator, 0);
                                    }
                                    else
                                    {
                                        success = false;
                                        ZendeLiaMessageBox.Show(
                                            "Could not obtain the method address for Palm::CmSetCreatorIntegrate().", "Method Address Not Found",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show(
                                        "An error occurred during call to Palm::CmSetCreatorIntegrate().", fileName + " Error", ex);
                                }
                                #endregion


                                #region CmSetCreatorModule
                                try
                                {
                                    var methodPointer = NativeMethods.GetProcAddress(libPointer, "CmSetCreatorModule");

                                    if (methodPointer != IntPtr.Zero)
                                    {
                                        var function = (CmSetCreatorModule)Marshal
                                            .GetDelegateForFunctionPointer(methodPointer, typeof(CmSetCreatorModule));

                                        function(creator, "");
                                    }
                                    else
                                    {
                                        success = false;
                                        ZendeLiaMessageBox.Show(
                                            "Could not obtain the method address for Palm::CmSetCreatorModule().", "Method Address Not Found",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show("An error occurred during call to Palm::CmSetCreatorModule().", fileName + " Error", ex);
                                }
                                #endregion


                                #region CmSetCreatorName
                                try
                                {
                                    var methodPointer = NativeMethods.GetProcAddress(libPointer, "CmSetCreatorName");

                                    if (methodPointer != IntPtr.Zero)
                                    {
                                        var function =
                                            (CmSetCreatorName)Marshal
                                                .GetDelegateForFunctionPointer(methodPointer, typeof(CmSetCreatorName));

                                        // This name refers to the conduit DLL that is copied into
                                        // the Palm folder further down; the difference in letter
                                        // case does not matter on the case-insensitive Windows
                                        // file system.
                                        function(creator, "OP10_Cnd.dll");
                                    }
                                    else
                                    {
                                        success = false;
                                        ZendeLiaMessageBox.Show(
                                            "Could not obtain the method address for Palm::CmSetCreatorName().", "Method Address Not Found",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show("An error occurred during call to Palm::CmSetCreatorName().", fileName + " Error", ex);
                                }
                                #endregion


                                #region CmSetCreatorPriority
                                try
                                {
                                    var methodPointer = NativeMethods.GetProcAddress(libPointer, "CmSetCreatorPriority");

                                    if (methodPointer != IntPtr.Zero)
                                    {
                                        // get the method so we can call it
                                        var function = (CmSetCreatorPriority)Marshal
                                            .GetDelegateForFunctionPointer(methodPointer, typeof(CmSetCreatorPriority));

                                        function(creator, 2);
                                    }
                                    else
                                    {
                                        success = false;
                                        ZendeLiaMessageBox.Show(
                                            "Could not obtain the method address for Palm::CmSetCreatorPriority().",
                                            "Method Address Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show("An error occurred during call to Palm::CmSetCreatorPriority().", fileName + " Error", ex);
                                }
                                #endregion


                                #region CmSetCreatorTitle
                                try
                                {
                                    var methodPointer = NativeMethods.GetProcAddress(libPointer, "CmSetCreatorTitle");

                                    if (methodPointer != IntPtr.Zero)
                                    {
                                        var function =
                                            (CmSetCreatorTitle)Marshal
                                                .GetDelegateForFunctionPointer(methodPointer, typeof(CmSetCreatorTitle));

                                        // The description string read at the top of the method
                                        // becomes the conduit title.
                                        function(creator, app);
                                    }
                                    else
                                    {
                                        success = false;
                                        ZendeLiaMessageBox.Show(
                                            "Could not obtain the method address for Palm::CmSetCreatorTitle().", "Method Address Not Found",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show("An error occurred during call to Palm::CmSetCreatorTitle().", fileName + " Error", ex);
                                }
                                #endregion


                                #region CmGetHotSyncExecPath
                                try
                                {
                                    var methodPointer = NativeMethods.GetProcAddress(libPointer, "CmGetHotSyncExecPath");

                                    if (methodPointer != IntPtr.Zero)
                                    {
                                        var function = (CmGetHotSyncExecPath)Marshal
                                            .GetDelegateForFunctionPointer(methodPointer, typeof(CmGetHotSyncExecPath));

                                        var size = emptyBuffer.Capacity;   // used to pass buffer size - will be filled in with length by called method...
                                        function(emptyBuffer, ref size);
                                        // An empty path is only written to the error log and
                                        // leaves success unchanged, but it also suppresses the
                                        // HotSync restart offer below.
                                        if (string.IsNullOrEmpty(emptyBuffer.ToString()))
                                        {
                                            ErrorHandler.WriteError("HotSync install:  failed to obtain the path to HotSync Manager application.");
                                        }
                                    }
                                    else
                                    {
                                        success = false;
                                        ZendeLiaMessageBox.Show(
                                            "Could not obtain the method address for Palm::CmGetHotSyncExecPath().",
                                            "Method Address Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show("An error occurred during call to Palm::CmGetHotSyncExecPath().", fileName + " Error", ex);
                                }
                                #endregion

                                #region clean up dll
                                // Unloaded before any file work. The delegates created above point
                                // into this module and must not be called after this line; an
                                // unload failure only shows a warning and leaves success
                                // unchanged.
                                if (!NativeMethods.FreeLibrary(libPointer))
                                {
                                    ZendeLiaMessageBox.Show(@"Failed to unload the Palm component 'CondMgr.dll'.", @"Unable to unload DLL",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                                #endregion


                                #region move dll to Palm components
                                try
                                {
                                    // The target is op10_cnd.dll in the Palm Desktop folder; the
                                    // source is the file of the same name in the startup folder.
                                    var cndOP10Path = Path.Combine(palmPath, "op10_cnd.dll");
                                    // File.Copy without overwrite throws when the target exists,
                                    // so this check leaves an existing copy in place and never
                                    // updates it.
                                    if (!File.Exists(cndOP10Path))
                                    {
                                        File.Copy(Path.Combine(Application.StartupPath, "op10_cnd.dll"), cndOP10Path);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show("Failed to copy 'op10_cnd.dll' to Palm Desktop directory.", "File Copy Failed", ex);
                                }
                                #endregion


                                #region restart HotSync manager
                                // Requires both an unbroken run so far and a HotSync path returned
                                // by CmGetHotSyncExecPath.
                                if (success && !string.IsNullOrEmpty(emptyBuffer.ToString()))
                                {
                                    try
                                    {
                                        // Looks up the window by its title alone, with no class
                                        // name; a zero handle means HotSync Manager is not
                                        // running.
                                        var hotSyncProcessPointer = NativeMethods.FindWindow(null, "HotSync Manager");
                                        if (hotSyncProcessPointer != IntPtr.Zero)
                                        {
                                            if (ZendeLiaMessageBox.Show("Restart HotSync so that changes will take effect?", "DataPort Conduit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                // 0x0010 is WM_CLOSE, and SendMessage does not
                                                // return until the window has handled it; only then
                                                // is a fresh instance started from the path that
                                                // CondMgr returned.
                                                NativeMethods.SendMessage(hotSyncProcessPointer, 0x0010, IntPtr.Zero, IntPtr.Zero);
                                                Process.Start(emptyBuffer.ToString());
                                            }
                                        }
                                        else
                                        {
                                            // When HotSync is not running, the user is only asked
                                            // whether to start it.
                                            if (ZendeLiaMessageBox.Show("Start HotSync?", "DataPort Conduit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                Process.Start(emptyBuffer.ToString());
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        success = false;
                                        ErrorHandler.Show("An error occurred while attempting to restart the HotSync Manager.", "HotSync Restart Failed", ex);
                                    }


                                }
                                #endregion

                                // install the registry information
                                #region Install Registry File
                                try
                                {
                                    // regedit's /s switch imports without a confirmation prompt,
                                    // and the path is quoted so that spaces in it survive.
                                    var arguments = $"/s \"{regFile}\"";
                                    // Runs whether or not the steps above succeeded, as long as
                                    // CondMgr.dll loaded.
                                    var instalReg = Process.Start("regedit.exe", arguments);
                                    // Process.Start may return null, hence the null-conditional;
                                    // waiting makes the import finish before the summary message
                                    // appears.
                                    instalReg?.WaitForExit();
                                }
                                catch (Exception ex)
                                {
                                    success = false;
                                    ErrorHandler.Show("Failed to install the registry file:\n" + regFile, "Registry File Failed", ex);
                                }
                                #endregion
                            }
                            else
                            {
                                // LoadLibrary failed, so none of the export, copy, restart or
                                // import steps run.
                                success = false;
                                ZendeLiaMessageBox.Show(@"Unable to load the Palm Desktop component 'CondMgr.dll'.", @"Cannot Load DLL",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            // A missing or non-string Path value ends the Palm stages here.
                            success = false;
                            ZendeLiaMessageBox.Show("Could not retrieve the path for Palm Desktop components from the registry.", "Cannot Read Registry Value",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        success = false;
                        ZendeLiaMessageBox.Show("Could not open the registry key for Palm Desktop.", "Cannot Open Registry Key",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }


            // This is the caller's only outcome signal, shown after every stage has either run or
            // been skipped.
            if (success)
            {
                ZendeLiaMessageBox.Show("DataPort Conduit installation was successful.", "Install Success",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ZendeLiaMessageBox.Show("DataPort Conduit installation failed.", "Installation Failed",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
