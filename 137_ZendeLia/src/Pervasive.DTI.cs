/*
 * Wraps two native Pervasive libraries. The DTI administration API in w3dbav78.dll starts the
 * engine, connects to a server, and lists, creates, renames and drops named databases and their
 * DSNs. The Btrieve call interface in w3btrv7.dll opens data files directly to read statistics and
 * indexes, set owner names and rebuild one file into another. Each public DTI method runs the same
 * sequence: DtiPvStart, reset the shared hCon handle to -1, DtiPvConnectServer, the query or
 * change, DtiPvDisconnect, DtiPvStop. The private helpers share the hCon and DtiStarted fields, so
 * they rely on that order, and calls on one instance must not overlap. The static Btrieve methods
 * never touch hCon; each allocates its own 128-byte position blocks and closes the files it
 * opened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Pervasive.Data.SqlClient;

namespace ZendeLia {
    /// <summary>
    /// The DTI methods need an instance because they share hCon and DtiStarted between helpers. The
    /// Btrieve methods BtrieveIndexes, BtrieveStat, BtrieveFileRebuild and ReplaceBtrieve are
    /// static and need no instance.
    /// </summary>
    public class PervasiveDti {
        // The Pervasive API documentation specifically states that only a single engine
        // is allowed to run at any time use this variable to prevent accidental multiple
        // engine instances.
        private bool DtiStarted = false;

        #region WIN32
        /// <summary>
        /// Used only by DtiPvStart, to prove that w3dbav78.dll can be loaded from the directory
        /// FindPervasivePath found before any engine function is called. SetLastError keeps the
        /// Win32 error code available through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Releases the reference DtiPvStart took with LoadLibrary. The P/Invoke bindings below
        /// load the library on their own, so freeing this extra reference does not unbind them.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32.dll")]
        private static extern uint GetModuleFileName(IntPtr hModule, StringBuilder lpFilename, uint nSize);
        #endregion WIN32

        #region WIN64 (identical to WIN32 as of v12.50)

        //
        //	PUBLIC FUNCTION PROTOTYPES
        //

        // Start and Stop the Pervasive API Engine.
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvStart(int reserved);

        /// <summary>
        /// Paired with PvStart. DtiPvStop guards it with DtiStarted; the credential retry loops
        /// call PvStop and PvStart directly around the prompt.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvStop(int reserved);

        /// <summary>
        /// Writes the new server connection handle into phCon. DtiPvConnectServer passes the hCon
        /// field by reference, so every later call on the same instance uses that handle.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvConnectServer(string serverName, string userName, string userPassword, ref IntPtr phCon);

        /// <summary>
        /// Called only through DtiPvDisconnect, which skips it for the local handle -1.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvDisconnect(IntPtr hCon);

        /// <summary>
        /// Builds the engine's list of database names and returns their count. PvGetDbName reads
        /// entries by 1-based sequence, and PvFreeDbNamesData releases the list; DtiGetDbnames
        /// calls the three in that order.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetDbNamesData(IntPtr hCon, ref uint pCount);

        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvFreeDbNamesData(IntPtr hCon);

        /// <summary>
        /// pBufSize is in and out: the caller passes the buffer size, and the call writes back a
        /// size. The callers here treat a written-back zero as no name.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetDbName(IntPtr hCon, uint sequence, ref uint pBufSize, StringBuilder dbName);

        /// <summary>
        /// Besides reading a path, CreateDbName and ModifyDbName use this call to tell whether a
        /// database name is already registered.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetDbDictionaryPath(IntPtr hCon, string dbName, ref uint pBufSize, StringBuilder dictPath);

        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetDbFlags(IntPtr hCon, string dbName, ref uint pDbFlags);

        /// <summary>
        /// Called through DtiPvCreateDatabase, which fixes dataPath and dbFlags.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvCreateDatabase(IntPtr hCon, string dbName, string dictPath, string dataPath, uint dbFlags);

        /// <summary>
        /// option receives 1 or 0 from DtiPvDropDatabase, depending on its DeleteData argument.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvDropDatabase(IntPtr hCon, string dbName, ushort option);

        /// <summary>
        /// Fills serverName with the name the connected engine reports. DtiPvGetServerName
        /// standardizes it.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetServerName(IntPtr hCon, ref uint pBufSize, StringBuilder serverName);

        /// <summary>
        /// Fills a PVMKDEUSAGE record. GetLicenseCount reads the three license counters from it.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetMkdeUsage(IntPtr hCon, ref PVMKDEUSAGE pMkdeUsage);

        /// <summary>
        /// SC, ServerClientType and the Major/Minor pair drive the text that GetEngineInformation
        /// builds and the Unix test in IsServerUnix.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetEngineInformation(IntPtr hCon, ref char SC, ref uint ApiVer,
            ref uint Major, ref uint Minor, ref uint ServerClientType);

        /// <summary>
        /// Fills PVVERSION with major, minor, build and target. GetEngineInformation prefers it
        /// over the Major/Minor pair from PvGetEngineInformation when it succeeds.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetMkdeVersion(IntPtr hCon, ref PVVERSION Version);

        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetMkdeClientsData(IntPtr hCon, ref uint pCount);

        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetMkdeClientId(IntPtr hCon, uint sequence, ref PVCLIENTID ClientId);

        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvFreeMkdeClientsData(IntPtr hCon);

        /// <summary>
        /// ModifyDbName passes a null dataPath and zero flags.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvModifyDatabase(IntPtr hCon, string dbNameExisting, string dbNameNew, string dictPath, string dataPath, uint dbFlags);

        /// <summary>
        /// Every caller here passes dbName as DSN name, description and DBQ, with open mode
        /// PV_NORMAL.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvCreateDSN(IntPtr hCon, string dsnName, string dsnDesc, string dsnDBQ, uint openMode);

        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvDeleteDSN(IntPtr hCon, string dsnName);

        /// <summary>
        /// Opens a database dictionary by path with the given user and password and writes a
        /// dictionary handle. GetTableNames pairs it with PvCloseDictionary.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvOpenDictionary(string dictPath, ref IntPtr dictHandle, string userName, string userPassword);

        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvCloseDictionary(IntPtr dictHandle);

        /// <summary>
        /// Writes a pointer to a native array of PVTABLEMAP entries and its count. PvFreeTableNames
        /// releases that array.
        /// </summary>
        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvGetTableNames(IntPtr dictHandle, ref IntPtr pTableStruct, ref uint tableCount);

        [DllImport("w3dbav78.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short PvFreeTableNames(IntPtr pTableStruct);

        // All structures must be compiled with 1 byte packing.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct PVCLIENTID {
            /// <summary>
            /// A 12-character inline string. With Pack = 1 the two uint fields follow it directly,
            /// at offsets 12 and 16, with no padding.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public String clientID;
            public uint serviceAgentID;
            public uint taskNumber;
        }

        /// <summary>
        /// This struct has no StructLayout attribute, so the C# default sequential layout applies.
        /// The order and width of every field must match what PvGetMkdeUsage writes, including the
        /// private ones nothing reads, because they fix the struct's size and offsets. Only the
        /// first three fields are read, by GetLicenseCount.
        /// </summary>
        private struct PVMKDEUSAGE {
            public uint currentLicensesInUse;
            public uint peakLicensesInUse;
            public uint maxLicenses;
            public ushort curFilesInUse;
            private ushort peakFilesInUse;
            private ushort maxFiles;
            private ushort curHandlesInUse;
            private ushort peakHandlesInUse;
            private ushort maxHandles;
            private ushort curTransInUse;
            private ushort peakTransInUse;
            private ushort maxTrans;
            public ushort curClients;
            private ushort peakClients;
            private ushort maxClients;
            private ushort curThreads;
            private ushort peakThreads;
            private ushort maxThreads;
            private ushort curLocksInUse;
            private ushort peakLocksInUse;
        }

        /// <summary>
        /// GetEngineInformation and GetMkdeVersion format major.minor.build from this record.
        /// GetMkdeVersion appends the target characters up to the first zero character.
        /// </summary>
        private struct PVVERSION {
            public uint major;
            public uint minor;
            public uint build;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public char[] target;
        }

        /// <summary>
        /// One inline table name of 21 characters. Pack = 1 makes Marshal.SizeOf return the exact
        /// entry size, which GetTableNames uses to step through the native array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct PVTABLEMAP {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public String tablename;
        }

        #endregion WIN64


        /// <summary>
        /// Locates w3dbav78.dll, checks that it loads, and calls PvStart(0). Returns PvStart's
        /// status, or -1 when the library is missing or loading throws. -1 never equals PV_SUCCESS,
        /// so every public caller then skips all of its engine work and returns its empty or false
        /// result.
        /// </summary>
        private short DtiPvStart() {
            //
            // Modified for Version 1.2
            //   The handling of the PvStart function has been changed to prevent the
            //   possibility of multiple engine instances as specified by the Pervasive
            //   API documentation.
            //
            short Status = -1;

            //
            // Do not allow the DtiPvStart function to be called if the engine has already been started
            // The API does not support this and **WILL** crash an application if it occurs.
            //
            if (DtiStarted == true) {
                ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, "Pervasive DTI"));
            }

            // When FindPervasivePath returns null the file name stays bare, so File.Exists below
            // checks the process's current directory. A found directory such as "C:\Tools\bin"
            // gives "C:\Tools\bin\w3dbav78.dll".
            string DllPath = FindPervasivePath();
            if (!String.IsNullOrEmpty(DllPath)) {
                DllPath += Path.DirectorySeparatorChar;
            }
            DllPath += "w3dbav78.dll";
            IntPtr hDll = IntPtr.Zero;

            try {
                //
                //  Generate a handle to the PVDTI library.
                //
                if (File.Exists(DllPath)) {
                    // On Windows NT platforms LoadLibrary shows whether the DLL can actually be
                    // loaded. On other platforms the nonzero handle 1 lets the check below pass,
                    // so PvStart is tried without the explicit load.
                    hDll = Environment.OSVersion.Platform == PlatformID.Win32NT ? LoadLibrary(DllPath) : new IntPtr(1);
                    if (hDll != IntPtr.Zero) {
                        //
                        //  Initialize the global connection handle.
                        //
                        hCon = new IntPtr(-1);

                        //
                        //  Start the Pervasive API engine.
                        //
                        Status = PvStart(0);

                        // DtiStarted records whether this instance started the engine. DtiPvStop
                        // reads it to decide whether PvStop may be called.
                        if (Status == (int)PVSTATUS.PV_SUCCESS) {
                            DtiStarted = true;
                        } else {
                            DtiStarted = false;
                        }
                        // Drops only the reference taken by LoadLibrary. PvStart has already run
                        // through its own P/Invoke binding, which keeps its own load of the
                        // library.
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT) FreeLibrary(hDll);
                    } else {
                        // A zero handle becomes an exception, which the catch below turns into a
                        // message box; Status stays -1.
                        throw new FileNotFoundException(String.Format(SharedResources.Properties.Resources.err_Open, "w3dbav78.dll"));
                    }
                } else {
                    // A missing DLL is logged only when userVars.providerType asks for Pervasive.
                    // Otherwise the method returns -1 without a message, and the public methods
                    // simply return their empty results.
                    if (userVars.providerType == DBProviderType.Pervasive) {
                        ErrorHandler.WriteError("Pervasive DtiPvStart() failed because the Pervasive provider was requested, but the DBAdmin assembly was not found (is Pervasive installed?):\n" + DllPath);
                    }
                }
            } catch (Exception ex) {
                // The handle is freed here only when it came from LoadLibrary, that is on NT with
                // a nonzero result.
                if (hDll != IntPtr.Zero && Environment.OSVersion.Platform == PlatformID.Win32NT) {
                    FreeLibrary(hDll);
                }
                ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Open, "Pervasive DTI"), ex);
            }

            return Status;
        }

        /// <summary>
        /// Returns the directory where w3dbav78.dll is expected: the first machine-level PATH entry
        /// that contains w3btrv7.dll, or null when no entry does. If the machine PATH variable does
        /// not exist, the application base directory is the only entry searched. Empty entries are
        /// dropped by the split, so "A;;B" gives two candidates.
        /// </summary>
        private static string FindPervasivePath() {
            string[] pathSegments = (Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Machine) ?? AppDomain.CurrentDomain.BaseDirectory).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string SourcePath in pathSegments) {
                // Trailing backslashes are removed before combining, so "C:\Tools\bin\" and
                // "C:\Tools\bin" both return "C:\Tools\bin".
                string Dir = SourcePath.TrimEnd(new char[] { '\\' });
                if (File.Exists(Path.Combine(Dir, "w3btrv7.dll"))) {
                    return Dir;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls PvStop only when DtiStarted is set; otherwise it makes no native call and returns
        /// -1.
        /// </summary>
        private short DtiPvStop() {
            // Modified for Version 1.2
            // The handling of the PvStop function has been changed to prevent the
            // possibility of multiple engine instances as specified by the Pervasive
            // API documentation.
            //
            short Status = -1;

            // Do not allow the DtiPvStop function to be called if the engine has not
            // been started.
            // The API does not support this and **WILL** crash an application if it occurs.
            //
            if (DtiStarted == true) {
                Status = PvStop(0);
            }

            // This will prevent the Pervasive API Engine from being stopped again
            // if the function is called more than once.
            //
            if (Status == (int)PVSTATUS.PV_SUCCESS) {
                DtiStarted = false;
            } else {
                DtiStarted = true;
            }

            return Status;
        }

        /// <summary>
        /// The connection handle every DTI helper passes to the engine. The value -1 means no
        /// server connection: DtiPvConnectServer leaves it at -1 for a blank or "localhost" name
        /// and reports success, and the second pass of the engine-information loops queries with
        /// it. Public methods reset it to -1 before each connect attempt, and DtiPvDisconnect
        /// resets it afterwards.
        /// </summary>
        private IntPtr hCon = new IntPtr(-1);

        /// <summary>
        /// Connects to the Pervasive Database Engine named by serverName.
        /// </summary>
        /// <param name="serverName">String: Name of the server computer.
        ///                          If a blank string or null, then it will connect to the local engine.</param>
        private short DtiPvConnectServer(string serverName) {
            // Connects with empty credentials. Every public method makes its first connect attempt
            // this way; only the credential loops use the three-argument form with typed values.
            return DtiPvConnectServer(serverName, "", "");
        }

        /// <summary>
        /// Connects to the Pervasive Database Engine named by serverName.
        /// </summary>
        /// <param name="serverName">
        /// String: Name of the server computer.
        /// If a blank string or null, then it will connect to the local engine.
        /// </param>
        /// <param name="userName">
        /// If serverName is a blank string or null, then userName and userPassword are ignored.
        /// </param>
        private short DtiPvConnectServer(string serverName, string userName, string userPassword) {
            // After standardizing, "localhost" in any case becomes null, so that name takes the
            // local branch below with no native connect.
            serverName = StandardizedServerName(serverName);

            if (!string.IsNullOrEmpty(serverName)) {
                return PvConnectServer(serverName, userName, userPassword, ref hCon);
            } else {
                // The local branch reports success without contacting the engine; problems only
                // show up in the calls that follow.
                hCon = new IntPtr(-1);
                return (int)PVSTATUS.PV_SUCCESS;
            }
        }

        /// <summary>
        /// This function disconnects from the Pervasive Database Engine.
        /// </summary>
        /// <returns>
        /// Returns zero if successful (PV_SUCCESS);
        /// otherwise, returns a nonzero value indicating an error condition.
        /// </returns>
        private short DtiPvDisconnect() {
            // Only a real server handle is passed to PvDisconnect. In both branches hCon is -1
            // when the method returns.
            if (hCon != new IntPtr(-1)) {
                short Status = PvDisconnect(hCon);
                hCon = new IntPtr(-1);
                return Status;
            } else {
                return (int)PVSTATUS.PV_SUCCESS;
            }
        }

        /// <summary>
        /// Collects the database names visible through hCon. Returns an empty list when
        /// PvGetDbNamesData fails, and skips any entry whose read fails or reports size zero.
        /// </summary>
        private ArrayList DtiGetDbnames() {
            ArrayList DbNames = new ArrayList();
            uint dbCount = 0;

            if (PvGetDbNamesData(hCon, ref dbCount) == (int)PVSTATUS.PV_SUCCESS) {
                for (uint seq = 1; seq <= dbCount; seq++) {
                    // Each name gets a fresh 20-character buffer. The marshaler hands the native
                    // side Capacity + 1 characters, terminator included, so the size passed is 21.
                    StringBuilder dbName = new StringBuilder(20);
                    uint bufSize = (uint)(dbName.Capacity + 1);
                    if ((PvGetDbName(hCon, seq, ref bufSize, dbName) == (int)PVSTATUS.PV_SUCCESS) && (bufSize > 0)) {
                        DbNames.Add(dbName.ToString());
                    }
                }
                // Runs once after the loop and only when the list was built, matching
                // PvGetDbNamesData.
                PvFreeDbNamesData(hCon);
            }
            return DbNames;
        }

        /// <summary>
        /// Returns the dictionary path registered for dbName, or null when the call fails or
        /// reports size zero. The 260-character buffer is passed with size 261 for the same reason
        /// as in DtiGetDbnames.
        /// </summary>
        private string DtiPvGetDbDictionaryPath(string dbName) {
            StringBuilder dictPath = new StringBuilder(260);
            uint bufSize = (uint)(dictPath.Capacity + 1);
            if ((PvGetDbDictionaryPath(hCon, dbName, ref bufSize, dictPath) == (int)PVSTATUS.PV_SUCCESS) && (bufSize > 0)) {
                return dictPath.ToString();
            } else {
                return null;
            }
        }

        /// <summary>
        /// The data path is passed as an empty string and the flags as the fixed value 4.
        /// CreateDbName supplies the path that GetServer derived.
        /// </summary>
        private short DtiPvCreateDatabase(string dbName, string dictPath) {
            return PvCreateDatabase(hCon, dbName, dictPath, "", 4);
        }

        /// <summary>
        /// DeleteData true maps to option 1, false to option 0.
        /// </summary>
        private short DtiPvDropDatabase(string dbName, bool DeleteData) {
            return PvDropDatabase(hCon, dbName, (ushort)(DeleteData ? 1 : 0));
        }

        /// <summary>
        /// Reads the engine's own server name and standardizes it, so an engine that reports
        /// "localhost" yields null. Returns null on failure as well.
        /// </summary>
        private string DtiPvGetServerName() {
            StringBuilder serverName = new StringBuilder(260);
            uint bufSize = (uint)(serverName.Capacity + 1);

            if ((PvGetServerName(hCon, ref bufSize, serverName) == (int)PVSTATUS.PV_SUCCESS) && (bufSize > 0)) {
                return StandardizedServerName(serverName.ToString());
            } else {
                return null;
            }
        }

        /// <summary>
        /// Applies Sql.StandardizedServerName, then maps "localhost" in any case to null. The
        /// connect helpers treat null as the local engine, and GetServer uses this method on URI
        /// hosts.
        /// </summary>
        public static string StandardizedServerName(string ServerName) {
            ServerName = Sql.StandardizedServerName(ServerName);

            // Treat "localhost" as a local connection via IPC
            if (ServerName.Equals("localhost", StringComparison.OrdinalIgnoreCase)) {
                ServerName = null;
            }

            return ServerName;
        }

        /// <summary>
        /// Btrieve operation codes, passed as BtrCall's first argument. Values count up from 0,
        /// with explicit jumps to 44, 53 and 65. KEY_BIAS is only used by adding it to a get
        /// operation: in BtrieveFileRebuild, B_GET_FIRST (12) + 50 gives code 62 and B_GET_NEXT (6)
        /// + 50 gives 56.
        /// </summary>
        private enum BtrOperation : ushort {
            B_OPEN = 0,
            B_CLOSE,             // 1
            B_INSERT,            // 2
            B_UPDATE,            // 3
            B_DELETE,            // 4
            B_GET_EQUAL,         // 5
            B_GET_NEXT,          // 6
            B_GET_PREVIOUS,      // 7
            B_GET_GT,            // 8
            B_GET_GE,            // 9
            B_GET_LT,            // 10
            B_GET_LE,            // 11
            B_GET_FIRST,         // 12
            B_GET_LAST,          // 13
            B_CREATE,            // 14
            B_STAT,              // 15
            B_EXTEND,            // 16
            B_SET_DIR,           // 17
            B_GET_DIR,           // 18
            B_BEGIN_TRAN,        // 19
            B_END_TRAN,          // 20
            B_ABORT_TRAN,        // 21
            B_GET_POSITION,      // 22
            B_GET_DIRECT,        // 23
            B_STEP_NEXT,         // 24
            B_STOP,              // 25
            B_VERSION,           // 26
            B_UNLOCK,            // 27
            B_RESET,             // 28
            B_SET_OWNER,         // 29
            B_CLEAR_OWNER,       // 30
            B_BUILD_INDEX,       // 31
            B_DROP_INDEX,        // 32
            B_STEP_FIRST,        // 33
            B_STEP_LAST,         // 34
            B_STEP_PREVIOUS,     // 35
            B_GET_NEXT_EXTENDED, // 36
            B_GET_PREV_EXTENDED, // 37
            B_STEP_NEXT_EXT,     // 38
            B_STEP_PREVIOUS_EXT, // 39
            B_EXT_INSERT,        // 40
            B_MISC_DATA,         // 41
            B_CONTINUOUS,        // 42
            B_SEEK_PERCENT = 44, // 44
            B_GET_PERCENT,       // 45
            B_CHUNK_UPDATE = 53, // 53
            B_EXTENDED_STAT = 65,// 65

            // Keybuffer operation extensions
            KEY_BIAS = 50,
        }

        // DTI status codes the calls here test for: 0 is success; the engine's failures are
        // other values (the SQLite stand-in returns -1 to -6 and never asks for credentials).
        private enum PVSTATUS : short {
            PV_SUCCESS = 0,
            PV_DATABASE_NOT_ACCESSED = 7,
            PV_CREDENTIALS_REQUIRED = 8,
        }

        // Open modes of a DSN.
        private enum PVOPEN : uint {
            /// <summary>
            /// The only open mode used; every PvCreateDSN call passes 0.
            /// </summary>
            PV_NORMAL = 0,
        }

        /// <summary>
        /// Btrieve status codes that the Btrieve methods compare against. B_DATALENGTH_ERROR is
        /// accepted while emptying a destination file, where the 255-byte buffer can be shorter
        /// than a record. B_OWNER_ALREADY_SET counts as success in SetOwner.
        /// </summary>
        private enum BtrStatus : short {
            B_NO_ERROR = 0,
            B_INVALID_FUNCTION = 1,
            B_IO_ERROR = 2,
            B_FILE_NOT_OPEN = 3,
            B_KEY_VALUE_NOT_FOUND = 4,
            B_DUPLICATE_KEY_VALUE = 5,
            B_END_OF_FILE = 9,
            B_FILE_NOT_FOUND = 12,
            B_RECORD_MANAGER_INACTIVE = 20,
            B_DATALENGTH_ERROR = 22,
            B_OWNER_ALREADY_SET = 50,
        }
        #region Btrieve

        // WIN64
        [DllImport("w3btrv7.dll", EntryPoint = "BTRCALL", CallingConvention = CallingConvention.StdCall)]
        static private extern BtrStatus BtrCall(
            BtrOperation operation,
            IntPtr posBlock,
            IntPtr dataBuffer,
            ref uint dataLen,
            IntPtr keyBuffer,
            byte keyLength,
            Char ckeynum);
        #endregion Btrieve

        /// <summary>
        /// Builds a comma-separated description of the engines reachable from here, in two passes.
        /// Pass i == 0 connects to serverName; pass i == 1 queries with hCon at -1, the local
        /// engine. Each successful pass appends "&lt;kind&gt; [(&lt;name&gt;)] &lt;version&gt;[
        /// (&lt;platform&gt;)]", for example "Server (SRV) 13.30.35 (Windows), Client 13.30
        /// (Windows)". Returns null when the engine cannot start or neither pass succeeds.
        /// </summary>
        public string GetEngineInformation(string serverName) {
            string EngineInformation = null;

            // Start the Pervasive API engine.
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {

                // Local Variables.
                short Status = -1;
                char SC = '\0';
                uint ApiVer = 0, Major = 0, Minor = 0, ServerClientType = 0;

                // Local engine connection; server connection if necessary.
                for (int i = 0; i <= 1; i++) {

                    // Initialize the global connection handle.
                    hCon = new IntPtr(-1);

                    // Server connection request.
                    if ((i == 1) || (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS)) {

                        // Get connection status information.
                        Status = PvGetEngineInformation(hCon, ref SC, ref ApiVer, ref Major, ref Minor, ref ServerClientType);

                        // When PvGetEngineInformation fails, nothing is appended for this pass.
                        if (Status == (int)PVSTATUS.PV_SUCCESS) {
                            PVVERSION ver = new PVVERSION();
                            Status = PvGetMkdeVersion(hCon, ref ver);
                            if (EngineInformation != null) {
                                EngineInformation += ", ";
                            }
                            // A zero SC with a working PvGetMkdeVersion is labelled "WorkGroup", a
                            // zero SC without it "Client", and any nonzero SC "Server". The
                            // version text then comes from PVVERSION when that call worked, and
                            // from Major.Minor otherwise.
                            EngineInformation += (SC == 0 ? (Status == (int)PVSTATUS.PV_SUCCESS ? "WorkGroup" : "Client") : "Server") + " ";
                            if (Status == (int)PVSTATUS.PV_SUCCESS) {
                                string tmpSN = DtiPvGetServerName();
                                if (!string.IsNullOrEmpty(tmpSN)) {
                                    EngineInformation += "(" + tmpSN + ") ";
                                }
                                // For example, major 13, minor 30 and build 35 give "13.30.35".
                                EngineInformation += ver.major.ToString() + "." + ver.minor.ToString() + "." + ver.build.ToString();
                            } else {
                                EngineInformation += Major.ToString() + "." + Minor.ToString();
                            }
                            // Types 1 and 3 both append " (Windows)", 2 appends " (NetWare)" and 4
                            // appends " (Unix)"; any other value appends nothing.
                            switch (ServerClientType) {
                                case 1:
                                    EngineInformation += " (Windows)";
                                    break;
                                case 2:
                                    EngineInformation += " (NetWare)";
                                    break;
                                case 3:
                                    EngineInformation += " (Windows)";
                                    break;
                                case 4:
                                    EngineInformation += " (Unix)";
                                    break;
                            }
                        }

                        // If hCon is still -1 after the first pass, the name was blank or
                        // "localhost" and the local engine has already been queried, so the loop
                        // stops instead of asking it twice. Otherwise the server connection is
                        // closed and the second pass queries the local engine. When the first
                        // connect fails, the whole block is skipped and the loop goes straight to
                        // i == 1.
                        if ((i == 0) && (hCon == new IntPtr(-1))) {
                            DtiPvDisconnect();
                            break;
                        }

                        DtiPvDisconnect();
                    }
                }
                // Runs only inside the branch where DtiPvStart succeeded, pairing each start with
                // one stop.
                DtiPvStop();
            }
            return EngineInformation;
        }

        /// <summary>
        /// Uses the same two-pass connection scheme as GetEngineInformation but joins only
        /// "major.minor.build" strings with ", ". With WithTarget, a space and the target
        /// characters are appended, stopping at the first zero character or after five. For
        /// example, targets 'A', 'B', 0 add " AB". Returns null when no pass succeeds.
        /// </summary>
        public string GetMkdeVersion(string serverName, bool WithTarget)
        {
            string MkdeVersion = null;

            // Start the Pervasive API engine.
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {

                // Local engine connection; server connection if necessary.
                for (int i = 0; i <= 1; i++) {

                    // Initialize the global connection handle.
                    hCon = new IntPtr(-1);

                    // Server connection request.
                    if ((i == 1) || (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS)) {

                        // Get connection status information.
                        PVVERSION ver = new PVVERSION();
                        if (PvGetMkdeVersion(hCon, ref ver) == (int)PVSTATUS.PV_SUCCESS) {
                            if (MkdeVersion != null) {
                                MkdeVersion += ", ";
                            }
                            MkdeVersion += ver.major.ToString() + "." + ver.minor.ToString() + "." + ver.build.ToString();
                            if (WithTarget) {
                                for (int ix = 0; ix < 5; ix++)
                                {
                                    // A zero first character adds nothing, not even the space,
                                    // because the break comes before the space is appended.
                                    if (ver.target[ix] == 0) break;
                                    if (ix == 0) MkdeVersion += " ";
                                    MkdeVersion += ver.target[ix].ToString();
                                }
                            }
                        }

                        // As in GetEngineInformation, a -1 handle after the first pass means the
                        // local engine was already asked.
                        if ((i == 0) && (hCon == new IntPtr(-1))) {
                            DtiPvDisconnect();
                            break;
                        }

                        DtiPvDisconnect();
                    }
                }
                DtiPvStop();
            }
            return MkdeVersion;
        }

        /// <summary>
        /// Calls the full overload without verification and discards the server name. CreateDbName
        /// uses it to get the path form passed to PvCreateDatabase.
        /// </summary>
        public bool GetServer(string licensePath, ref string dbPath) {
            string serverName = null;
            return GetServer(licensePath, ref serverName, ref dbPath, false);
        }

        /// <summary>
        /// Splits licensePath into a server name and a lowercased path. Returns false for empty
        /// input, and for a mapped network drive whose remote path cannot be resolved. With Verify,
        /// it also needs a working engine connection, and it replaces serverName with the name the
        /// engine reports.
        /// </summary>
        public bool GetServer(string licensePath, ref string serverName, ref string dbPath, bool Verify) {
            bool Result = false;

            if (String.IsNullOrEmpty(licensePath)) {
                return Result;
            }

            // Both outputs are cleared once the input is known to be non-empty, so a false result
            // leaves them null. For empty input they keep whatever the caller passed.
            serverName = null;
            dbPath = null;

            Uri uriLicensePath = new Uri(licensePath);

            // For a UNC path the URI host is the server; a host of "localhost" becomes null
            // through StandardizedServerName.
            if (uriLicensePath.IsUnc) {
                serverName = StandardizedServerName(uriLicensePath.Host);
                dbPath = uriLicensePath.LocalPath.ToLower();
                Result = true;
            } else {
                DriveInfo pathDrive = new DriveInfo(licensePath);

                if (pathDrive.DriveType == DriveType.Network) {
                    try {
                        // For a mapped drive, the WMI Win32_LogicalDisk record for the first two
                        // characters, the drive letter and colon, supplies ProviderName, the
                        // remote path behind the drive; the rest of the local path is appended to
                        // it. For example, "z:\data" with ProviderName "\\srv\share" becomes
                        // "\\srv\share\data", and the host "srv" becomes the server. Any failure
                        // in this lookup is swallowed, and Result stays false.
                        System.Management.ManagementObject mo = new System.Management.ManagementObject(String.Format("Win32_LogicalDisk.DeviceID='{0}'", uriLicensePath.LocalPath.Substring(0, 2)));
                        uriLicensePath = new Uri((System.Convert.ToString(mo["ProviderName"]) + uriLicensePath.LocalPath.Remove(0, 2)).ToLower());
                        serverName = StandardizedServerName(uriLicensePath.Host);
                        dbPath = uriLicensePath.LocalPath.ToLower();
                        Result = true;
                    } catch {
                        // problems locating providerName, so we can't handle this scenario.
                    }
                } else {
                    // A path on a non-network drive has no server part; serverName stays null,
                    // which means the local engine.
                    dbPath = licensePath.ToLower();
                    Result = true;
                }
            }

            // Verification resets Result, so a parsed path still yields false when the engine
            // cannot start or no connection works.
            if (Result && Verify) {
                Result = false;
                if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {
                    if (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS) {
                        serverName = DtiPvGetServerName();
                        Result = true;
                        DtiPvDisconnect();
                    }
                    if (!Result) {
                        // This fallback runs only when the named server could not be reached.
                        // Either success overwrites serverName with DtiPvGetServerName's result,
                        // which can be null.
                        if (DtiPvConnectServer(null) == (int)PVSTATUS.PV_SUCCESS) { // Some Demo Versions only grant access via IPC
                            serverName = DtiPvGetServerName();
                            Result = true;
                            DtiPvDisconnect();
                        }
                    }
                    DtiPvStop();
                }
            }

            return Result;
        }

        /// <summary>
        /// Does not start the engine itself. In this class it runs from GetDbPath while the engine
        /// started there is running. Uses the same two-pass connection as GetEngineInformation and
        /// returns true as soon as either pass reports ServerClientType 4; otherwise it returns
        /// false.
        /// </summary>
        public bool IsServerUnix(string serverName) {
            //
            // Local Variables.
            //
            char SC = '\0';
            uint ApiVer = 0, Major = 0, Minor = 0, ServerClientType = 0;

            //
            // Local engine connection; server connection if necessary.
            //
            for (int i = 0; i <= 1; i++) {

                //
                // Initialize the global connection handle.
                //
                hCon = new IntPtr(-1);

                //
                // Server connection request.
                //
                if ((i == 1) || (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS)) {

                    //
                    // Get connection status information.
                    //
                    if (PvGetEngineInformation(hCon, ref SC, ref ApiVer, ref Major, ref Minor, ref ServerClientType) == (int)PVSTATUS.PV_SUCCESS) {

                        //
                        // results for ServerClientType
                        //
                        // 1 Server Windows
                        // 2 Server NetWare
                        // 3 Client Windows
                        // 4 Server UNIX
                        //

                        if (ServerClientType == 4) {
                            return true;
                        }
                    }
                    if ((i == 0) && (hCon == new IntPtr(-1))) {
                        DtiPvDisconnect();
                        break;
                    } else {
                        DtiPvDisconnect();
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up dbName's dictionary path on serverName. Returns true with the path, or false
        /// with dbPath null when start, connect or lookup fails or the path comes back empty. On a
        /// Unix server a path starting with "/" is rewritten in UNC form.
        /// </summary>
        public bool GetDbPath(string serverName, string dbName, ref string dbPath) {
            bool Result = false;
            dbPath = null;

            //
            // Start the Pervasive API engine.
            //
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {

                //
                // Initialize the global connection handle.
                //
                hCon = new IntPtr(-1);

                //
                // Server connection request.
                //
                if (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS) {

                    //
                    // Get connection status information.
                    //
                    dbPath = DtiPvGetDbDictionaryPath(dbName);

                    if (!string.IsNullOrEmpty(dbPath)) {
                        // For example, "/srv/db" becomes "\\srv\db": the leading slash is dropped,
                        // the remaining "/" become "\", and "\\" is put in front. IsServerUnix
                        // reuses hCon, so it is called only after the dictionary path has been
                        // read.
                        if (IsServerUnix(serverName) && dbPath.StartsWith("/")) {
                            StringBuilder sbDbPath = new StringBuilder();
                            sbDbPath.Append(@"\\");
                            sbDbPath.Append(dbPath.Substring(1).Replace(@"/", @"\"));
                            dbPath = sbDbPath.ToString();
                        }
                        Result = true;
                    }
                    DtiPvDisconnect();
                }
                DtiPvStop();
            }

            return Result;
        }

        /// <summary>
        /// Returns the first database name on ServerName that matches, ignoring case. A name
        /// matches when its dictionary path, or UriEx.FindUncShare of that path, equals either
        /// DatabasePath or UriEx.FindUncShare of DatabasePath. Returns "" when nothing matches.
        /// GetDbNames and each GetDbPath call start and stop the engine separately, so the engine
        /// is started once for the list plus once per database tried.
        /// </summary>
        public string FindDbAtPath(string ServerName, string DatabasePath) {
            string UncRoot = UriEx.FindUncShare(new Uri(DatabasePath));

            ArrayList dbNames = GetDbNames(ServerName);

            foreach (string dbName in dbNames) {
                string dbPath = "";

                // A database whose path lookup fails is skipped, not treated as an error.
                if (GetDbPath(ServerName, dbName, ref dbPath)) {

                    if (dbPath.Equals(DatabasePath, StringComparison.OrdinalIgnoreCase) || dbPath.Equals(UncRoot, StringComparison.OrdinalIgnoreCase)) {
                        return dbName;
                    }

                    string dbUncPath = UriEx.FindUncShare(new Uri(dbPath));
                    if (!string.IsNullOrEmpty(dbUncPath)) {
                        if (dbUncPath.Equals(DatabasePath, StringComparison.OrdinalIgnoreCase) || dbUncPath.Equals(UncRoot, StringComparison.OrdinalIgnoreCase)) {
                            return dbName;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// True only when the engine starts and DtiPvConnectServer succeeds. A blank or "localhost"
        /// name succeeds as soon as the engine starts, since no native connect is made.
        /// </summary>
        public bool CanConnect(string serverName) {
            bool Result = false;

            // Start the Pervasive API engine.
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {

                // Initialize the global connection handle.
                hCon = new IntPtr(-1);

                // Server connection request.
                if (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS) {
                    Result = true;
                    DtiPvDisconnect();
                }
                DtiPvStop();
            }
            return Result;
        }

        /// <summary>
        /// Returns an empty list both when start or connect fails and when the server has no
        /// databases, so callers cannot tell these cases apart.
        /// </summary>
        public ArrayList GetDbNames(string serverName) {
            ArrayList Result = new ArrayList();

            // Start the Pervasive API engine.
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {

                // Initialize the global connection handle.
                hCon = new IntPtr(-1);

                // Server connection request.
                if (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS) {
                    Result = DtiGetDbnames();
                    DtiPvDisconnect();
                }
                DtiPvStop();
            }
            return Result;
        }

        /// <summary>
        /// Returns the name the engine reports, standardized. Gives null on failure, and also when
        /// the engine reports "localhost".
        /// </summary>
        public string GetServerName(string serverName) {
            string Result = null;

            // Start the Pervasive API engine.
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {

                // Initialize the global connection handle.
                hCon = new IntPtr(-1);

                // Server connection request.
                if (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS) {
                    Result = DtiPvGetServerName();
                    DtiPvDisconnect();
                }
                DtiPvStop();
            }

            return Result;
        }

        /// <summary>
        /// Event handler passed to ZendeLiaMessageBox.Show by the credential loops. It adds
        /// labelled user-name and password boxes to e.ts_main and stores them in e.Tag as [user,
        /// password]; the caller reads that array after Show returns. Setting MinimumSize and
        /// MaximumSize to the size reached after Width = 200 keeps each box at that width inside
        /// the tool strip.
        /// </summary>
        private void ZendeLiaMessageBox_Credentials(object sender, ZendeLiaMessageBoxEventArgs e) {
            TextBox txtUserName = new TextBox();
            TextBox txtPassword = new TextBox();

            txtUserName.Width = 200;
            txtUserName.MinimumSize = txtUserName.Size;
            txtUserName.MaximumSize = txtUserName.Size;

            txtPassword.Width = 200;
            txtPassword.MinimumSize = txtPassword.Size;
            txtPassword.MaximumSize = txtPassword.Size;
            // The password box shows the system mask character instead of the typed text.
            txtPassword.UseSystemPasswordChar = true;

            ToolStripControlHost HostUserName = new ToolStripControlHost(txtUserName);
            ToolStripControlHost HostPassword = new ToolStripControlHost(txtPassword);

            e.ts_main.Items.Add(new ToolStripLabel(SharedResources.Properties.Resources.msg_Credentials_User));
            e.ts_main.Items.Add(HostUserName);
            e.ts_main.Items.Add(new ToolStripLabel(SharedResources.Properties.Resources.msg_Credentials_Password));
            e.ts_main.Items.Add(HostPassword);

            e.Tag = new TextBox[] { txtUserName, txtPassword };
        }

        /// <summary>
        /// Registers dbName on serverName with its dictionary at dbPath and creates a DSN of the
        /// same name. Returns false after an error message when the name already exists. Also
        /// returns false when start or connect fails, when GetServer rejects the path, or when the
        /// create fails or the user declines the credentials prompt.
        /// </summary>
        public bool CreateDbName(string serverName, string dbName, string dbPath) {
            short Status;
            bool Result = false;

            // Trailing backslashes are trimmed before GetServer, so "c:\data\" and "c:\data" give
            // the same path. A null dbPath throws here.
            dbPath = dbPath.TrimEnd(new char[] { '\\' });

            // Start the Pervasive API engine.
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {

                // Initialize the global connection handle.
                hCon = new IntPtr(-1);

                // Server connection request.
                if (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS) {
                    // A non-empty dictionary path means the name is already registered.
                    if (!String.IsNullOrEmpty(DtiPvGetDbDictionaryPath(dbName))) {
                        ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, SharedResources.Properties.Resources.txt_DatabaseName));
                    } else {
                        Status = -1;
                        string dbPathServer = null;

                        // Get server drive; UNC paths will not work for this action
                        if (GetServer(dbPath, ref dbPathServer)) {
                            // dbPathServer is GetServer's lowercased path, not dbPath as passed
                            // in. The connection still goes to serverName, not to any server
                            // GetServer found.
                            Status = DtiPvCreateDatabase(dbName, dbPathServer);

                            // Some Demo Versions will only allow access to UNC style database connections through their private IPC symbolic link.
                            if ((Status == (int)PVSTATUS.PV_SUCCESS) && (PvCreateDSN(hCon, dbName, dbName, dbName, (int)PVOPEN.PV_NORMAL) == (int)PVSTATUS.PV_DATABASE_NOT_ACCESSED)) {
                                // Runs only when PvCreateDSN reported PV_DATABASE_NOT_ACCESSED:
                                // the DSN is deleted and created once more, and that second result
                                // is not checked. Status reflects only the database creation.
                                if (PvDeleteDSN(hCon, dbName) == (int)PVSTATUS.PV_SUCCESS) {
                                    PvCreateDSN(hCon, dbName, dbName, dbName, (int)PVOPEN.PV_NORMAL);
                                }
                            }

                            // Repeats while the create reports PV_CREDENTIALS_REQUIRED. Each round
                            // drops the connection, stops the engine with PvStop directly so
                            // DtiStarted stays set for the final DtiPvStop, shows the prompt,
                            // restarts with PvStart, and retries with the typed user and password.
                            // A failed reconnect leaves Status unchanged, so the user is asked
                            // again. An answer other than Yes, or any other status, ends the loop.
                            while (Status == (int)PVSTATUS.PV_CREDENTIALS_REQUIRED) {
                                DtiPvDisconnect();
                                PvStop(0);

                                ZendeLiaMessageBoxEventArgs e = new ZendeLiaMessageBoxEventArgs();
                                DialogResult dialogResult = ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.msg_Credentials, serverName), null, MessageBoxButtons.YesNo, new EventHandler<ZendeLiaMessageBoxEventArgs>(ZendeLiaMessageBox_Credentials), e);

                                PvStart(0);

                                // The type test means a Tag the handler did not fill ends the loop
                                // the same way as a No.
                                if ((dialogResult == DialogResult.Yes) && (e.Tag is TextBox[])) {
                                    string userName = ((TextBox[])e.Tag)[0].Text;
                                    string userPassword = ((TextBox[])e.Tag)[1].Text;

                                    if (DtiPvConnectServer(serverName, userName, userPassword) == (int)PVSTATUS.PV_SUCCESS) {
                                        Status = DtiPvCreateDatabase(dbName, dbPathServer);

                                        // Some Demo Versions will only allow access to UNC style database connections through their private IPC symbolic link.
                                        if ((Status == (int)PVSTATUS.PV_SUCCESS) && (PvCreateDSN(hCon, dbName, dbName, dbName, (int)PVOPEN.PV_NORMAL) == (int)PVSTATUS.PV_DATABASE_NOT_ACCESSED)) {
                                            if (PvDeleteDSN(hCon, dbName) == (int)PVSTATUS.PV_SUCCESS) {
                                                PvCreateDSN(hCon, dbName, dbName, dbName, (int)PVOPEN.PV_NORMAL);
                                            }
                                        }
                                    }
                                } else {
                                    break;
                                }

                                if (Status != (int)PVSTATUS.PV_CREDENTIALS_REQUIRED)
                                    break;
                            }
                        }

                        // A declined prompt leaves Status at PV_CREDENTIALS_REQUIRED, so Result is
                        // false.
                        Result = (Status == (int)PVSTATUS.PV_SUCCESS);
                    }
                    // Acts on whatever hCon holds after the retries, whether the first or the
                    // credentialed connection.
                    DtiPvDisconnect();
                }
                DtiPvStop();
            }

            return Result;
        }

        /// <summary>
        /// Drops dbName on serverName, deleting its data files when DeleteData is set, then deletes
        /// its DSN. Uses the same credential retry loop as CreateDbName and returns true only when
        /// the drop succeeds.
        /// </summary>
        public bool DeleteDbName(string serverName, string dbName, bool DeleteData)
        {
            short Status;
            bool Result = false;

            // Start the Pervasive API engine.
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS)
            {

                // Initialize the global connection handle.
                hCon = new IntPtr(-1);

                // Server connection request.
                if (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS)
                {
                    Status = -1;

                    // Empties the provider's connection pools first, so pooled connections from
                    // this process are not holding the database during the drop.
                    PsqlConnection.ClearAllPools();

                    Status = DtiPvDropDatabase(dbName, DeleteData);
                    if (Status == (int)PVSTATUS.PV_SUCCESS) {
                        PvDeleteDSN(hCon, dbName); // May already be deleted when database was dropped
                    }

                    // The same retry loop as in CreateDbName: stop the engine, prompt, restart,
                    // reconnect with the typed credentials, and repeat while credentials are still
                    // required.
                    while (Status == (int)PVSTATUS.PV_CREDENTIALS_REQUIRED) {
                        DtiPvDisconnect();
                        PvStop(0);

                        ZendeLiaMessageBoxEventArgs e = new ZendeLiaMessageBoxEventArgs();
                        DialogResult dialogResult = ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.msg_Credentials, serverName), null, MessageBoxButtons.YesNo, new EventHandler<ZendeLiaMessageBoxEventArgs>(ZendeLiaMessageBox_Credentials), e);

                        PvStart(0);

                        if ((dialogResult == DialogResult.Yes) && (e.Tag is TextBox[])) {
                            string userName = ((TextBox[])e.Tag)[0].Text;
                            string userPassword = ((TextBox[])e.Tag)[1].Text;

                            if (DtiPvConnectServer(serverName, userName, userPassword) == (int)PVSTATUS.PV_SUCCESS) {
                                Status = DtiPvDropDatabase(dbName, DeleteData);
                                if (Status == (int)PVSTATUS.PV_SUCCESS) {
                                    PvDeleteDSN(hCon, dbName); // May already be deleted when database was dropped
                                }
                            }
                        } else {
                            break;
                        }

                        if (Status != (int)PVSTATUS.PV_CREDENTIALS_REQUIRED)
                            break;
                    }

                    Result = (Status == (int)PVSTATUS.PV_SUCCESS);
                    DtiPvDisconnect();
                }
                DtiPvStop();
            }
            return Result;
        }

        /// <summary>
        /// Renames a database or changes its dictionary path with PvModifyDatabase, then replaces
        /// the old DSN with one under the new name. Before the call it opens the database under its
        /// old name and calls SetOwner(..., false) on a set of tables; afterwards it opens it under
        /// the new name and calls SetOwner(..., true) on the same set. Returns false when start,
        /// connect or path lookup fails.
        /// </summary>
        public bool ModifyDbName(string serverName, string dbNameExisting, string dbNameNew, string dbPath) {
            short Status;
            bool Result = false;

            // For example, renaming "Plant" to "PLANT" with no path returns true at once, without
            // starting the engine. The same names with a path still go through the full sequence.
            if (String.Equals(dbNameExisting, dbNameNew, StringComparison.OrdinalIgnoreCase) && String.IsNullOrEmpty(dbPath)) {
                return true;
            }

            // Start the Pervasive API engine.
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {

                // Initialize the global connection handle.
                hCon = new IntPtr(-1);

                // Server connection request.
                if (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS) {
                    // An empty dbPath means keep the current dictionary path, read from the
                    // engine. If that lookup also fails, nothing is changed and Result stays
                    // false.
                    if (String.IsNullOrEmpty(dbPath)) {
                        dbPath = DtiPvGetDbDictionaryPath(dbNameExisting);
                    }

                    if (!String.IsNullOrEmpty(dbPath)) {
                        Status = -1;

                        // The pools are emptied here and again after the Sql connection is
                        // disposed, so no pooled connection to the old name is left when
                        // PvModifyDatabase runs.
                        PsqlConnection.ClearAllPools();

                        using (Sql s = new Sql(serverName, dbNameExisting, false)) {
                            if (s != null && s.ConnectionOpen) {
                                // Which tables are handled depends on whether a License table
                                // exists. If it does, only License and Seat; otherwise six fixed
                                // tables plus one "<Directory>_Data" table per Facility row. For
                                // example, a row with Directory "A1" adds "A1_Data".
                                if (s.TableExists("License")) {
                                    s.SetOwner("License", false);
                                    s.SetOwner("Seat", false);
                                }
                                else {
                                    s.SetOwner("Audit", false);
                                    s.SetOwner("UserSecurity", false);
                                    s.SetOwner("SecurityGroup", false);
                                    s.SetOwner("User", false);
                                    s.SetOwner("LPSecurity", false);
                                    s.SetOwner("Options", false);
                                    DataTable dt = s.ReadDataTable("SELECT Directory FROM Facility");
                                    foreach (DataRow dr in dt.Rows) {
                                        s.SetOwner((string)dr["Directory"] + "_Data", false);
                                    }
                                }
                            }
                        }

                        PsqlConnection.ClearAllPools();

                        // Passes a null data path and zero flags. On success the old DSN is
                        // deleted and one under the new name is created, and neither result is
                        // checked.
                        Status = PvModifyDatabase(hCon, dbNameExisting, dbNameNew, dbPath, null, 0);
                        if (Status == (int)PVSTATUS.PV_SUCCESS) {
                            PvDeleteDSN(hCon, dbNameExisting);
                            PvCreateDSN(hCon, dbNameNew, dbNameNew, dbNameNew, (int)PVOPEN.PV_NORMAL);
                        }

                        // Same retry loop as in CreateDbName, here repeating the modify and the
                        // DSN swap with the typed credentials.
                        while (Status == (int)PVSTATUS.PV_CREDENTIALS_REQUIRED) {
                            DtiPvDisconnect();
                            PvStop(0);

                            ZendeLiaMessageBoxEventArgs e = new ZendeLiaMessageBoxEventArgs();
                            DialogResult dialogResult = ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.msg_Credentials, serverName), null, MessageBoxButtons.YesNo, new EventHandler<ZendeLiaMessageBoxEventArgs>(ZendeLiaMessageBox_Credentials), e);

                            PvStart(0);

                            if ((dialogResult == DialogResult.Yes) && (e.Tag is TextBox[])) {
                                string userName = ((TextBox[])e.Tag)[0].Text;
                                string userPassword = ((TextBox[])e.Tag)[1].Text;

                                if (DtiPvConnectServer(serverName, userName, userPassword) == (int)PVSTATUS.PV_SUCCESS) {
                                    Status = PvModifyDatabase(hCon, dbNameExisting, dbNameNew, dbPath, null, 0);
                                    if (Status == (int)PVSTATUS.PV_SUCCESS) {
                                        PvDeleteDSN(hCon, dbNameExisting);
                                        PvCreateDSN(hCon, dbNameNew, dbNameNew, dbNameNew, (int)PVOPEN.PV_NORMAL);
                                    }
                                }
                            } else {
                                break;
                            }

                            if (Status != (int)PVSTATUS.PV_CREDENTIALS_REQUIRED)
                                break;
                        }

                        // This pass runs whatever Status ended as, connecting by dbNameNew.
                        using (Sql s = new Sql(serverName, dbNameNew, false)) {
                            if (s != null && s.ConnectionOpen) {
                                if (s.TableExists("License")) {
                                    s.SetOwner("License", true);
                                    s.SetOwner("Seat", true);
                                }
                                else {
                                    s.SetOwner("Audit", true);
                                    s.SetOwner("UserSecurity", true);
                                    s.SetOwner("SecurityGroup", true);
                                    s.SetOwner("User", true);
                                    s.SetOwner("LPSecurity", true);
                                    s.SetOwner("Options", true);
                                    DataTable dt = s.ReadDataTable("SELECT Directory FROM Facility");
                                    foreach (DataRow dr in dt.Rows) {
                                        s.SetOwner((string)dr["Directory"] + "_Data", true);
                                    }
                                }
                            }
                        }

                        Result = (Status == (int)PVSTATUS.PV_SUCCESS);
                    }
                    DtiPvDisconnect();
                }
                DtiPvStop();
            }

            return Result;
        }

        /// <summary>
        /// Type 0 returns current licenses in use, 1 the peak, 2 the maximum. Returns -1 for any
        /// other Type, and when start, connect or the usage query fails. The uint counters are cast
        /// to int.
        /// </summary>
        public int GetLicenseCount(string serverName, int Type) {
            int Result = -1;

            // Start the Pervasive API engine.
            if (DtiPvStart() == (int)PVSTATUS.PV_SUCCESS) {

                // Initialize the global connection handle.
                hCon = new IntPtr(-1);

                // Server connection request.
                if (DtiPvConnectServer(serverName) == (int)PVSTATUS.PV_SUCCESS) {
                    PVMKDEUSAGE usage = new PVMKDEUSAGE();
                    if (PvGetMkdeUsage(hCon, ref usage) == (int)PVSTATUS.PV_SUCCESS) {
                        switch (Type) {
                            case 0:
                                Result = (int)usage.currentLicensesInUse;
                                break;
                            case 1:
                                Result = (int)usage.peakLicensesInUse;
                                break;
                            case 2:
                                Result = (int)usage.maxLicenses;
                                break;
                        }
                    }
                    DtiPvDisconnect();
                }
                DtiPvStop();
            }

            return Result;
        }

        /// <summary>
        /// Opens FileName through BtrCall and sets or clears its owner name, using the fixed
        /// clientID string as that name. Set == -1 clears the owner; any other value is passed as
        /// the key-number character of B_SET_OWNER. Returns true on success or B_OWNER_ALREADY_SET.
        /// Returns false for an empty name or a failed open. Touches neither hCon nor DtiStarted.
        /// </summary>
        public unsafe bool SetOwner(string FileName, int Set) {
            bool Result = false;

            if (!String.IsNullOrEmpty(FileName)) {
                // The appended null gives the ANSI copy a terminator, and the key length counts
                // it: "c:\a.btr" is 8 characters, so the length is 9.
                FileName += "\0";

                // Parameters.
                IntPtr pPosBlock, pKeyBuffer;
                uint uDataLen;
                byte uKeyLength;
                BtrStatus uStatus = BtrStatus.B_NO_ERROR;

                // The client identifier is the decimal string of 27297 plus a terminating null, so
                // its length is 6.
                string clientID = ((int)27297).ToString("D") + "\0";

                // 128 bytes is the Btrieve position block size. The engine keeps the open file's
                // state there, so the same block must go to the owner and close calls.
                pPosBlock = Marshal.AllocHGlobal(128);

                uStatus = BtrStatus.B_NO_ERROR;

                // Open MicroKernel engine with the specified open mode.
                pKeyBuffer = Marshal.StringToHGlobalAnsi(clientID);
                uDataLen = (uint)clientID.Length;
                IntPtr pFileName = Marshal.StringToHGlobalAnsi(FileName);
                uKeyLength = (byte)FileName.Length;
                // B_OPEN takes the file name in the key buffer and, here, the clientID string in
                // the data buffer; the key-number argument carries the open mode, 0.
                uStatus = BtrCall(BtrOperation.B_OPEN, pPosBlock, pKeyBuffer, ref uDataLen, pFileName, uKeyLength, (char)0);
                // Both unmanaged strings are freed right after the call; only the position block
                // has to outlive it.
                Marshal.FreeHGlobal(pKeyBuffer);
                Marshal.FreeHGlobal(pFileName);

                if (uStatus == BtrStatus.B_NO_ERROR) {
                    // Set or clear the owner name of the opened file.
                    pKeyBuffer = Marshal.StringToHGlobalAnsi(clientID);
                    uDataLen = (uint)clientID.Length;
                    // For the owner operations the clientID string is passed as both data and key
                    // buffer, with lengths that include its terminator.
                    pFileName = Marshal.StringToHGlobalAnsi(clientID);
                    uKeyLength = (byte)clientID.Length;
                    if (Set == -1) {
                        uStatus = BtrCall(BtrOperation.B_CLEAR_OWNER, pPosBlock, pKeyBuffer, ref uDataLen, pFileName, uKeyLength, (char)0);
                    } else {
                        uStatus = BtrCall(BtrOperation.B_SET_OWNER, pPosBlock, pKeyBuffer, ref uDataLen, pFileName, uKeyLength, (char)Set);
                    }
                    Marshal.FreeHGlobal(pKeyBuffer);
                    Marshal.FreeHGlobal(pFileName);

                    Result = (uStatus == BtrStatus.B_NO_ERROR ? true : (uStatus == BtrStatus.B_OWNER_ALREADY_SET));

                    // Close.
                    BtrCall(BtrOperation.B_CLOSE, pPosBlock, IntPtr.Zero, ref uDataLen, IntPtr.Zero, 0, (char)0);
                }
                // The position block is freed whether or not the open succeeded.
                Marshal.FreeHGlobal(pPosBlock);
            }

            return Result;
        }

        /// <summary>
        /// This function opens the dictionary files and returns a list containing all of the table names.
        /// </summary>
        /// <returns>
        /// Gets a list containing all of the table names.
        /// </returns>
        public List<string> GetTableNames(string dbPath, string userName, string userPassword) {
            // Returns an empty list when the dictionary cannot be opened or PvGetTableNames fails;
            // entries with an empty name are skipped.
            List<string> listTableNames = new List<string>();

            // Set up the command to retrieve the table names
            IntPtr dictHandle = new IntPtr(-1);
            if (PvOpenDictionary(dbPath, ref dictHandle, userName, userPassword) == (int)PVSTATUS.PV_SUCCESS) {
                uint tableCount = 0;  // Declared to be 4 bytes, but must be passed by reference.
                IntPtr pTableStruct = new IntPtr(-1);
                IntPtr pTmp;
                PVTABLEMAP ourStruct;
                // Note tableCount must be passed by reference since it will actually
                // be set to the number of tables found.
                if (PvGetTableNames(dictHandle, ref pTableStruct, ref tableCount) == (int)PVSTATUS.PV_SUCCESS) {
                    pTmp = pTableStruct;
                    // Walks the native array tableCount times, copying each entry into ourStruct.
                    // pTmp then advances by Marshal.SizeOf(PVTABLEMAP), which is 21 bytes with
                    // Pack = 1 and ANSI characters.
                    for (int i = 0; i < tableCount; i++) {
                        ourStruct = (PVTABLEMAP)Marshal.PtrToStructure(pTmp, typeof(PVTABLEMAP));
                        if (!String.IsNullOrEmpty(ourStruct.tablename)) {
                            listTableNames.Add(ourStruct.tablename);
                        }
                        Marshal.DestroyStructure(pTmp, typeof(PVTABLEMAP));
                        pTmp = (IntPtr)((int)pTmp + Marshal.SizeOf(typeof(PVTABLEMAP)));
                    }
                    Marshal.DestroyStructure(pTmp, typeof(PVTABLEMAP));
                    Marshal.FreeCoTaskMem(pTmp);
                }
                if (PvFreeTableNames(pTableStruct) == (int)PVSTATUS.PV_SUCCESS) {
                    Marshal.FreeCoTaskMem(pTableStruct);
                }
            }
            // The dictionary is closed even when the table listing failed.
            if (PvCloseDictionary(dictHandle) == (int)PVSTATUS.PV_SUCCESS) {
                Marshal.FreeCoTaskMem(dictHandle);
            }
            return listTableNames;
        }


        /// <summary>
        /// This function returns a list containing the indexes found in a given Btrieve database file.
        /// </summary>
        /// <returns>
        /// Returns a integer array containing all index numbers.
        /// </returns>
        public static unsafe int[] BtrieveIndexes(string FileName) {
            List<int> Result = new List<int>();

            try {
                // Check the Parameter(s)
                if (!String.IsNullOrEmpty(FileName)) {
                    // Appended for the same reason as in SetOwner: the terminator is part of the
                    // key buffer and its length.
                    FileName += "\0";

                    // Parameters.
                    IntPtr pPosBlock, pDataBuffer, pKeyBuffer;
                    uint uDataLen;
                    byte uKeyLength;
                    char chKeyNumber;
                    BtrStatus uStatus;

                    // clientID = 27297
                    string clientID = ((int)27297).ToString("D") + "\0";

                    // A private position block, since this method is static and shares nothing
                    // with other calls.
                    pPosBlock = Marshal.AllocHGlobal(128);

                    // Open MicroKernel engine with the specified open mode.
                    pKeyBuffer = Marshal.StringToHGlobalAnsi(clientID);
                    uDataLen = (uint)clientID.Length;
                    IntPtr pFileName = Marshal.StringToHGlobalAnsi(FileName);
                    uKeyLength = (byte)FileName.Length;
                    chKeyNumber = (char)0;

                    uStatus = BtrCall(BtrOperation.B_OPEN, pPosBlock, pKeyBuffer, ref uDataLen, pFileName, uKeyLength, chKeyNumber);
                    Marshal.FreeHGlobal(pKeyBuffer);
                    Marshal.FreeHGlobal(pFileName);

                    if (uStatus == BtrStatus.B_NO_ERROR) {
                        // Retrieve the statistics for the opened data.
                        pDataBuffer = Marshal.AllocHGlobal(8096);

                        uDataLen = 8096;
                        pKeyBuffer = Marshal.AllocHGlobal(255);
                        uKeyLength = 255;
                        chKeyNumber = (char)0;
                        // Key number 0 with a 255-byte key buffer; the engine writes the
                        // statistics into pDataBuffer.
                        uStatus = BtrCall(BtrOperation.B_STAT, pPosBlock, pDataBuffer, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                        if (uStatus == BtrStatus.B_NO_ERROR) {
                            ushort number_of_indexes = (ushort)Marshal.ReadInt16((IntPtr)((uint)pDataBuffer + 4));
                            int i = 0;
                            // i walks every 16-byte description, while Result.Count only grows for
                            // descriptions without flag 0x10. The loop ends once number_of_indexes
                            // key numbers are collected. For example, with a count of 2 and flags
                            // [0x10, 0, 0], description 0 is skipped, 1 and 2 are added, and i
                            // stops at 3.
                            while (Result.Count < number_of_indexes) {
                                ushort flags = (ushort)Marshal.ReadInt16((IntPtr)((uint)pDataBuffer + 16 + (16 * i) + 4));
                                if ((flags & 0x10) != 0x10) {
                                    // The key number is the byte at offset 14 of each description;
                                    // for i = 2 the description starts at 16 + 32 = 48, its flags
                                    // are at 52 and its number at 62.
                                    Result.Add(Marshal.ReadByte((IntPtr)((uint)pDataBuffer + 16 + (16 * i) + 14)));
                                }
                                i++;
                            }
                        }
                        Marshal.FreeHGlobal(pDataBuffer);
                        Marshal.FreeHGlobal(pKeyBuffer);

                        // Close.
                        BtrCall(BtrOperation.B_CLOSE, pPosBlock, IntPtr.Zero, ref uDataLen, IntPtr.Zero, 0, (char)0);
                        // B_STOP follows the close, with no position block, as in
                        // BtrieveFileRebuild.
                        BtrCall(BtrOperation.B_STOP, IntPtr.Zero, IntPtr.Zero, ref uDataLen, IntPtr.Zero, 0, (char)0);
                    }
                    Marshal.FreeHGlobal(pPosBlock);
                }
            } catch { 
            }
            return Result.ToArray();
        }


        /// <summary>
        /// Reads a Btrieve file's statistics into the outputs and returns true when open and B_STAT
        /// both succeed. All outputs start at zero or false, so a failed read returns false with
        /// them unset, except FileSize.
        /// </summary>
        public static unsafe bool BtrieveStat(string FileName, out long FileSize, out long NumRecords, out int RecordLength, out bool Variable, out int NumIndexes, out int FileVersion) {
            // Check the Parameter(s)
            bool Result = false;

            FileSize = 0;
            RecordLength = 0;
            NumIndexes = 0;
            FileVersion = 0;
            NumRecords = 0;
            Variable = false;

            try {
                if (!String.IsNullOrEmpty(FileName)) {
                    // FileSize is taken from the file system before the open, so it keeps the
                    // length even when the open fails. A missing file throws here; the catch
                    // returns false with FileSize 0.
                    FileSize = new FileInfo(FileName).Length;
                    FileName += "\0";

                    // Parameters.
                    IntPtr pPosBlock, pDataBuffer, pKeyBuffer;
                    uint uDataLen;
                    byte uKeyLength;
                    char chKeyNumber;
                    BtrStatus uStatus;

                    // clientID = 27297
                    string clientID = ((int)27297).ToString("D") + "\0";

                    pPosBlock = Marshal.AllocHGlobal(128);

                    // Open MicroKernel engine with the specified open mode.
                    pKeyBuffer = Marshal.StringToHGlobalAnsi(clientID);
                    uDataLen = (uint)clientID.Length;
                    IntPtr pFileName = Marshal.StringToHGlobalAnsi(FileName);
                    uKeyLength = (byte)FileName.Length;
                    // Opens with the key-number byte 0xFF, where SetOwner and BtrieveIndexes use
                    // 0.
                    chKeyNumber = (char)0xFF;

                    uStatus = BtrCall(BtrOperation.B_OPEN, pPosBlock, pKeyBuffer, ref uDataLen, pFileName, uKeyLength, chKeyNumber);
                    Marshal.FreeHGlobal(pKeyBuffer);
                    Marshal.FreeHGlobal(pFileName);

                    if (uStatus == BtrStatus.B_NO_ERROR) {
                        // Retrieve the statistics for the opened data. Specify keynum = -1.
                        pDataBuffer = Marshal.AllocHGlobal(8096);

                        uDataLen = 8096;
                        pKeyBuffer = Marshal.AllocHGlobal(255);
                        uKeyLength = 255;
                        chKeyNumber = (char)0xFF;
                        uStatus = BtrCall(BtrOperation.B_STAT, pPosBlock, pDataBuffer, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                        if (uStatus == BtrStatus.B_NO_ERROR) {
                            // Offsets read from the statistics block: 0 is the record length
                            // (unsigned 16-bit), 4 the index count (one byte), 5 the file version,
                            // 6 the record count (32-bit), and 10 the flags, whose bit 0 sets
                            // Variable.
                            RecordLength = (ushort)Marshal.ReadInt16(pDataBuffer);
                            NumIndexes = Marshal.ReadByte((IntPtr)((uint)pDataBuffer + 4));
                            int Version = Marshal.ReadByte((IntPtr)((uint)pDataBuffer + 5));
                            // The version byte is split into its two hex digits: 0x95 gives 9 * 10
                            // + 5 = 95, and 0x62 gives 62.
                            FileVersion = (((Version & 0xF0) >> 4) * 10) + (Version & 0xF);
                            // The uint cast keeps counts above 2^31 positive in the long; bytes FF
                            // FF FF FF give 4294967295, not -1.
                            NumRecords = (uint)Marshal.ReadInt32((IntPtr)((uint)pDataBuffer + 6));
                            int Flags = Marshal.ReadInt32((IntPtr)((uint)pDataBuffer + 10));
                            Variable = ((Flags & 0x1) == 0x1);
                            Result = true;
                        }
                        Marshal.FreeHGlobal(pDataBuffer);
                        Marshal.FreeHGlobal(pKeyBuffer);

                        // Close.
                        BtrCall(BtrOperation.B_CLOSE, pPosBlock, IntPtr.Zero, ref uDataLen, IntPtr.Zero, 0, (char)0);
                    }
                    // The position block is freed on both the success and the failed-open paths.
                    Marshal.FreeHGlobal(pPosBlock);
                }
            }
            catch { }
            return Result;
        }

        /// <summary>
        /// Empties the existing Btrieve file Destination, then copies records from Source into it
        /// by Type. Type 0 copies in physical order; 1 follows key Index; 2 steps key-only along
        /// Index and fetches each full record with get-equal; 3 copies the first FromStart and last
        /// FromEnd physical records; 4 reads physical positions computed from page layout. Feedback
        /// receives percentages and stops the copy by returning false; it gets 100 at the end. Any
        /// other Type copies nothing and returns false.
        /// </summary>
        public static unsafe bool BtrieveFileRebuild(string Source, string Destination, int Type, int Index, int FromStart, int FromEnd, out int RecordsLost, Func<int, bool> Feedback) {
            bool Result = false;

            // RecordsLost stays -1 unless a successful copy is followed by a successful B_STAT on
            // Destination.
            RecordsLost = -1;

            if (!String.IsNullOrEmpty(Source) && !String.IsNullOrEmpty(Destination)) {
                string n_Source = Source;
                n_Source += "\0";
                // pSource and pDestination are the 128-byte position blocks for the two open
                // files; pPosBlock below only carries the clientID string for each open.
                IntPtr pSource = Marshal.AllocHGlobal(128);

                string n_Destination = Destination;
                n_Destination += "\0";
                IntPtr pDestination = Marshal.AllocHGlobal(128);

                // Parameters.
                IntPtr pPosBlock, pDataBuffer, pKeyBuffer, pDestKeyBuffer;
                uint uDataLen;
                byte uKeyLength, uDestKeyLength;
                char chKeyNumber, chDestKeyNumber;
                BtrStatus uStatus = BtrStatus.B_NO_ERROR;

                string clientID = ((int)27297).ToString("D") + "\0";

                pPosBlock = Marshal.StringToHGlobalAnsi(clientID);
                uDataLen = (uint)clientID.Length;
                IntPtr pFileName = Marshal.StringToHGlobalAnsi(n_Source);
                uKeyLength = (byte)n_Source.Length;
                chKeyNumber = (char)0;

                // Open Source Database
                uStatus = BtrCall(BtrOperation.B_OPEN, pSource, pPosBlock, ref uDataLen, pFileName, uKeyLength, chKeyNumber);
                Marshal.FreeHGlobal(pPosBlock);
                Marshal.FreeHGlobal(pFileName);

                // Destination is opened only after Source opened. If Destination fails, Source is
                // still closed and B_STOP issued below.
                if (uStatus == BtrStatus.B_NO_ERROR) {

                    // Open Destination Database
                    pPosBlock = Marshal.StringToHGlobalAnsi(clientID);
                    uDataLen = (uint)clientID.Length;
                    pFileName = Marshal.StringToHGlobalAnsi(n_Destination);
                    uKeyLength = (byte)n_Destination.Length;
                    chKeyNumber = (char)0;

                    uStatus = BtrCall(BtrOperation.B_OPEN, pDestination, pPosBlock, ref uDataLen, pFileName, uKeyLength, chKeyNumber);
                    Marshal.FreeHGlobal(pPosBlock);
                    Marshal.FreeHGlobal(pFileName);

                    if (uStatus == BtrStatus.B_NO_ERROR) {

                        // Empty the destination file.
                        pDataBuffer = Marshal.AllocHGlobal(255);
                        uDataLen = 255;
                        pDestKeyBuffer = Marshal.AllocHGlobal(255);
                        uDestKeyLength = 255;
                        chDestKeyNumber = (char)0xFF;

                        // Empties Destination by repeating step-first then delete.
                        // B_DATALENGTH_ERROR is accepted, since the 255-byte buffer may be shorter
                        // than a record. The loop ends at the first other status, normally when
                        // the file is empty.
                        uStatus = BtrCall(BtrOperation.B_STEP_FIRST, pDestination, pDataBuffer, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                        while (uStatus == BtrStatus.B_NO_ERROR || uStatus == BtrStatus.B_DATALENGTH_ERROR) {
                            uStatus = BtrCall(BtrOperation.B_DELETE, pDestination, pDataBuffer, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                            if (uStatus == BtrStatus.B_NO_ERROR || uStatus == BtrStatus.B_DATALENGTH_ERROR) {
                                uStatus = BtrCall(BtrOperation.B_STEP_FIRST, pDestination, pDataBuffer, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                            }
                        }
                        Marshal.FreeHGlobal(pDataBuffer);

                        // Stat, Source File
                        int n_Record_Length = 0;
                        int n_Page_Size = 0;
                        int n_File_Version = 0;
                        long n_Records = 0;
                        bool n_Variable = false;

                        pKeyBuffer = Marshal.AllocHGlobal(255);
                        uKeyLength = 255;

                        pDataBuffer = Marshal.AllocHGlobal(8096);
                        uDataLen = 8096;
                        chKeyNumber = (char)0xFF;

                        uStatus = BtrCall(BtrOperation.B_STAT, pSource, pDataBuffer, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                        if (uStatus == BtrStatus.B_NO_ERROR) {
                            n_Record_Length = (ushort)Marshal.ReadInt16(pDataBuffer);
                            // The page size at offset 2 is used only by Type 4; the other fields
                            // match the offsets BtrieveStat reads.
                            n_Page_Size = (ushort)Marshal.ReadInt16((IntPtr)pDataBuffer + 2);
                            int Version = Marshal.ReadByte((IntPtr)pDataBuffer + 5);
                            n_File_Version = (((Version & 0xF0) >> 4) * 10) + (Version & 0xF);
                            n_Records = (uint)Marshal.ReadInt32((IntPtr)pDataBuffer + 6);
                            int Flags = Marshal.ReadInt32((IntPtr)pDataBuffer + 10);
                            n_Variable = ((Flags & 0x1) == 0x1);
                        }

                        Marshal.FreeHGlobal(pDataBuffer);

                        //
                        // Btrieve data file reconstruction.
                        //

                        // Local variables.
                        IntPtr pCursorData;

                        switch (Type) {

                            // Physical copy without indexing.
                            case 0:

                                int oldPercent_0 = -1;
                                int recordsProcessed_0 = 0;

                                pCursorData = Marshal.AllocHGlobal(8096);
                                uDataLen = 8096;

                                chKeyNumber = (char)0;

                                uStatus = BtrCall(BtrOperation.B_STEP_FIRST, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                while ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                    if (Feedback != null) {
                                        // Percent is records passed so far over the source count:
                                        // 250 of 1000 gives 25. Feedback is called only when the
                                        // value changes, so it runs about once per percent, not
                                        // per record. recordsProcessed_0 counts only while
                                        // Feedback is set.
                                        int Percent = (int)(((double)recordsProcessed_0 / (double)n_Records) * 100);
                                        if (Percent != oldPercent_0) {
                                            oldPercent_0 = Percent;
                                            if (!Feedback(oldPercent_0)) {
                                                break;
                                            }
                                        }
                                        recordsProcessed_0++;
                                    }
                                    // The insert uses the length the previous read wrote into
                                    // uDataLen, so each record keeps its own size; uDataLen goes
                                    // back to 8096 before the next read. B_DUPLICATE_KEY_VALUE
                                    // from an insert does not stop the copy.
                                    uStatus = BtrCall(BtrOperation.B_INSERT, pDestination, pCursorData, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                                    if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                        uDataLen = 8096;
                                        uStatus = BtrCall(BtrOperation.B_STEP_NEXT, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                    }
                                }

                                // Reaching end of file counts as success. A false from Feedback
                                // breaks the loop with uStatus still at its last value, so Result
                                // follows that status.
                                if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE) || (uStatus == BtrStatus.B_END_OF_FILE)) {
                                    Result = true;
                                }

                                Marshal.FreeHGlobal(pCursorData);

                                // Feedback.
                                if (Feedback != null) {
                                    Feedback(100);
                                }

                                // We're done, now.
                                break;

                            // Logical copy with indexing.
                            case 1:

                                int oldPercent_1 = -1;
                                int recordsProcessed_1 = 0;

                                pCursorData = Marshal.AllocHGlobal(8096);
                                uDataLen = 8096;

                                // The key number comes from Index, so records are read in that
                                // key's order.
                                chKeyNumber = (char)Index;

                                uStatus = BtrCall(BtrOperation.B_GET_FIRST, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                while ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                    if (Feedback != null) {
                                        int Percent = (int)(((double)recordsProcessed_1 / (double)n_Records) * 100);
                                        if (Percent != oldPercent_1) {
                                            oldPercent_1 = Percent;
                                            if (!Feedback(oldPercent_1)) {
                                                break;
                                            }
                                        }
                                        recordsProcessed_1++;
                                    }
                                    uStatus = BtrCall(BtrOperation.B_INSERT, pDestination, pCursorData, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                                    if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                        uDataLen = 8096;
                                        uStatus = BtrCall(BtrOperation.B_GET_NEXT, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                    }
                                }

                                if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE) || (uStatus == BtrStatus.B_END_OF_FILE)) {
                                    Result = true;
                                }

                                Marshal.FreeHGlobal(pCursorData);

                                // Feedback.
                                if (Feedback != null) {
                                    Feedback(100);
                                }

                                // We're done, now.
                                break;

                            // Logical common groups copy with indexing.
                            case 2:

                                int oldPercent_2 = -1;
                                int recordsProcessed_2 = 0;

                                pCursorData = Marshal.AllocHGlobal(8096);
                                uDataLen = 8096;

                                chKeyNumber = (char)Index;

                                // B_GET_FIRST + KEY_BIAS, operation 62, reads only the first key
                                // value of Index into pKeyBuffer. The loop then calls B_GET_EQUAL
                                // with that key to fetch a full record and inserts it. A key whose
                                // get-equal fails is skipped by resetting uStatus, and B_GET_NEXT
                                // + KEY_BIAS, 56, moves to the next key.
                                uStatus = BtrCall(BtrOperation.B_GET_FIRST + (ushort)BtrOperation.KEY_BIAS, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                while ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                    if (Feedback != null) {
                                        int Percent = (int)(((double)recordsProcessed_2 / (double)n_Records) * 100);
                                        if (Percent != oldPercent_2) {
                                            oldPercent_2 = Percent;
                                            if (!Feedback(oldPercent_2)) {
                                                break;
                                            }
                                        }
                                        recordsProcessed_2++;
                                    }
                                    uDataLen = 8096;
                                    uStatus = BtrCall(BtrOperation.B_GET_EQUAL, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                    if (uStatus == BtrStatus.B_NO_ERROR) {
                                        uStatus = BtrCall(BtrOperation.B_INSERT, pDestination, pCursorData, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                                    } else {
                                        uStatus = BtrStatus.B_NO_ERROR;
                                    }
                                    if (uStatus == BtrStatus.B_NO_ERROR) {
                                        uStatus = BtrCall(BtrOperation.B_GET_NEXT + (ushort)BtrOperation.KEY_BIAS, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                    }
                                }

                                if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE) || (uStatus == BtrStatus.B_END_OF_FILE)) {
                                    Result = true;
                                }

                                Marshal.FreeHGlobal(pCursorData);

                                // Feedback.
                                if (Feedback != null) {
                                    Feedback(100);
                                }

                                // We're done, now.
                                break;

                            // Partial physical copy without indexing.
                            case 3:

                                int oldPercent_3 = -1;
                                // recordsTotal is the denominator for the percentages of both
                                // halves: FromStart 10 and FromEnd 5 give 15.
                                int recordsTotal = FromStart + FromEnd;
                                int recordsCur;

                                pCursorData = Marshal.AllocHGlobal(8096);
                                uDataLen = 8096;

                                chKeyNumber = (char)0;

                                // The start block is skipped when FromStart is zero or negative,
                                // and the end block likewise for FromEnd.
                                if (FromStart > 0) {
                                    recordsCur = 0;
                                    uStatus = BtrCall(BtrOperation.B_STEP_FIRST, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                    while ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                        if (Feedback != null) {
                                            int Percent = (int)(((double)recordsCur / (double)recordsTotal) * 100);
                                            if (Percent != oldPercent_3) {
                                                oldPercent_3 = Percent;
                                                if (!Feedback(oldPercent_3)) {
                                                    break;
                                                }
                                            }
                                        }
                                        uStatus = BtrCall(BtrOperation.B_INSERT, pDestination, pCursorData, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                                        recordsCur++;
                                        // The count is checked right after each insert and before
                                        // the next step, so exactly FromStart records are inserted
                                        // unless end of file comes first. For FromStart 3, records
                                        // 1 to 3 go in and the loop breaks.
                                        if (recordsCur >= FromStart)
                                            break;
                                        if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                            uDataLen = 8096;
                                            uStatus = BtrCall(BtrOperation.B_STEP_NEXT, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                        }
                                    }
                                    if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE) || (uStatus == BtrStatus.B_END_OF_FILE)) {
                                        Result = true;
                                    }
                                }

                                if (FromEnd > 0) {
                                    recordsCur = 0;
                                    uDataLen = 8096;
                                    // The end block starts at the last physical record and walks
                                    // backward with B_STEP_PREVIOUS, so those records are inserted
                                    // last-first.
                                    uStatus = BtrCall(BtrOperation.B_STEP_LAST, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                    while ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                        if (Feedback != null) {
                                            // The end block continues the percentage: FromStart
                                            // 10, FromEnd 5 and recordsCur 2 give 12 / 15 * 100 =
                                            // 80.
                                            int Percent = (int)((double)(FromStart + recordsCur) / (double)recordsTotal * 100);
                                            if (Percent != oldPercent_3) {
                                                oldPercent_3 = Percent;
                                                if (!Feedback(oldPercent_3)) {
                                                    break;
                                                }
                                            }
                                        }
                                        uStatus = BtrCall(BtrOperation.B_INSERT, pDestination, pCursorData, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                                        recordsCur++;
                                        if (recordsCur >= FromEnd)
                                            break;
                                        if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                            uDataLen = 8096;
                                            uStatus = BtrCall(BtrOperation.B_STEP_PREVIOUS, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                        }
                                    }
                                    if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE) || (uStatus == BtrStatus.B_END_OF_FILE)) {
                                        Result = true;
                                    }
                                }

                                // We're done, now.
                                Marshal.FreeHGlobal(pCursorData);

                                // Feedback.
                                if (Feedback != null) {
                                    Feedback(100);
                                }

                                break;

                            // Physical copy by direct record address.
                            case 4:
                                int oldPercent_4 = -1;
                                FileInfo tmpFile = new FileInfo(n_Source.TrimEnd(new char[] { '\0' }));
                                // Counts pages: file length over page size plus one for the main
                                // file, and the same for each extension file .^01 up to .^64,
                                // stopping at the first one missing. For example, a 40960-byte
                                // file with 4096-byte pages gives 11.
                                long fileCount = (tmpFile.Length / n_Page_Size) + 1;
                                string fileBase = tmpFile.FullName.Substring(0, tmpFile.FullName.Length - tmpFile.Extension.Length);
                                for (int i = 1; i <= 64; i++) {
                                    string fileTrailer = String.Format(".^{0:D2}", i);
                                    FileInfo tmpFileExt = new FileInfo(fileBase + fileTrailer);
                                    if (!tmpFileExt.Exists) break;
                                    fileCount += (tmpFileExt.Length / n_Page_Size) + 1;
                                }

                                // Two positions are tried per counted page. If that count does not
                                // fit a uint, nothing is copied and Result stays false.
                                if (fileCount * 2 <= UInt32.MaxValue) {
                                    uint pointers = (uint)fileCount * 2;

                                    // Works out how many records fit on a data page. For a fixed
                                    // 100-byte record at version 95, the step is 102 and the
                                    // header 10, so a 4096-byte page holds (4096 - 10) / 102 = 40.
                                    int pointersPerDataPageStep = n_Record_Length + 2 + (n_Variable ? ((n_File_Version >= 80) ? 6 : 4) : 0);
                                    int pageHeaderSize = (n_File_Version >= 80) ? ((n_File_Version >= 95) ? 10 : 8) : 6;
                                    int pointersPerDataPageReal = (n_Page_Size - pageHeaderSize) / pointersPerDataPageStep;

                                    pCursorData = Marshal.AllocHGlobal(8096);
                                    chKeyNumber = (char)0;
                                    uDataLen = 8096;
                                    uStatus = BtrStatus.B_NO_ERROR;
                                    for (uint ipointernumber = 0; ipointernumber < pointers; ipointernumber++) {
                                        if (Feedback != null) {
                                            int Percent = (int) (((double) ipointernumber / (double) pointers) * 100);
                                            if (Percent != oldPercent_4) {
                                                oldPercent_4 = Percent;
                                                if (!Feedback(oldPercent_4)) {
                                                    break;
                                                }
                                            }
                                        }

                                        for (uint ipointerstep = 0; ipointerstep < pointersPerDataPageReal; ipointerstep++) {
                                            uint Offset;
                                            // The position depends on the version's tens digit.
                                            // For 6x, the byte offset has its 16-bit halves
                                            // swapped: pointer 1, step 0 gives 4096 + 6 = 0x1006,
                                            // which becomes 0x10060000. 7x uses pointer * 256 +
                                            // step, 8x pointer * 128 + step, and later versions
                                            // pointer * records-per-page + step.
                                            switch (n_File_Version / 10) {
                                                case 6:
                                                    Offset = ipointernumber * 4096 + ipointerstep * (uint)pointersPerDataPageStep + 6;
                                                    Offset = ((Offset >> 16) & 0xffff) | ((Offset & 0xffff) << 16);
                                                    break;
                                                case 7:
                                                    Offset = ipointernumber * 256 + ipointerstep;
                                                    break;
                                                case 8:
                                                    Offset = ipointernumber * 128 + ipointerstep;
                                                    break;
                                                default:
                                                    Offset = (uint)((long)ipointernumber * pointersPerDataPageReal + ipointerstep);
                                                    break;
                                            }

                                            // The position goes at the start of pCursorData, where
                                            // B_GET_DIRECT reads it. A failed direct read counts
                                            // as an empty slot and is skipped; an insert status
                                            // other than success or duplicate key ends both loops.
                                            Marshal.WriteIntPtr(pCursorData, (IntPtr)(int)Offset);
                                            uDataLen = 8096;
                                            uStatus = BtrCall(BtrOperation.B_GET_DIRECT, pSource, pCursorData, ref uDataLen, pKeyBuffer, uKeyLength, chKeyNumber);
                                            if (uStatus == BtrStatus.B_NO_ERROR) {
                                                uStatus = BtrCall(BtrOperation.B_INSERT, pDestination, pCursorData, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                                            }
                                            else {
                                                uStatus = BtrStatus.B_NO_ERROR;
                                            }
                                            if (uStatus != BtrStatus.B_NO_ERROR && uStatus != BtrStatus.B_DUPLICATE_KEY_VALUE) {
                                                break;
                                            }
                                        }
                                        if (uStatus != BtrStatus.B_NO_ERROR && uStatus != BtrStatus.B_DUPLICATE_KEY_VALUE) {
                                            break;
                                        }
                                    }
                                    if ((uStatus == BtrStatus.B_NO_ERROR) || (uStatus == BtrStatus.B_DUPLICATE_KEY_VALUE)) {
                                        Result = true;
                                    }
                                    Marshal.FreeHGlobal(pCursorData);

                                    // Feedback.
                                    if (Feedback != null) {
                                        Feedback(100);
                                    }
                                }

                                // We're done, now.
                                break;
                        }

                        // The destination's record count is read only after a copy that reported
                        // success.
                        if (Result) {
                            // Stat, Destination File
                            pDataBuffer = Marshal.AllocHGlobal(8096);
                            uDataLen = 8096;
                            chDestKeyNumber = (char)0;

                            uStatus = BtrCall(BtrOperation.B_STAT, pDestination, pDataBuffer, ref uDataLen, pDestKeyBuffer, uDestKeyLength, chDestKeyNumber);
                            if (uStatus == BtrStatus.B_NO_ERROR) {
                                // The destination count is read from offset 6, as in BtrieveStat.
                                // A source count of 1000 and destination count of 990 give
                                // RecordsLost 10; a larger destination count leaves it at -1.
                                long n_Records_Destination = (uint)Marshal.ReadInt32((IntPtr)pDataBuffer + 6);
                                long Lost = (long)n_Records - n_Records_Destination;
                                if (Lost >= 0) {
                                    RecordsLost = (int)Lost;
                                }
                            }

                            Marshal.FreeHGlobal(pDataBuffer);
                        }

                        Marshal.FreeHGlobal(pDestKeyBuffer);
                        Marshal.FreeHGlobal(pKeyBuffer);

                        // Close Destination Database
                        BtrCall(BtrOperation.B_CLOSE, pDestination, IntPtr.Zero, ref uDataLen, IntPtr.Zero, 0, (char)0);
                    }

                    // Close Source Database
                    BtrCall(BtrOperation.B_CLOSE, pSource, IntPtr.Zero, ref uDataLen, IntPtr.Zero, 0, (char)0);
                    // B_STOP runs after both files are closed, using no position block.
                    BtrCall(BtrOperation.B_STOP, IntPtr.Zero, IntPtr.Zero, ref uDataLen, IntPtr.Zero, 0, (char)0);
                }

                // Both position blocks are freed on every path once Source and Destination were
                // non-empty.
                Marshal.FreeHGlobal(pDestination);
                Marshal.FreeHGlobal(pSource);
            }

            return Result;
        }

        /// <summary>
        /// Renames destinationFileName to the backup name, moves sourceFileName into its place,
        /// then does the same for the extension files .^01 to .^64. Returns false on any exception,
        /// keeping the moves already made. An existing backup file makes the first File.Move throw,
        /// so nothing moves.
        /// </summary>
        public static bool ReplaceBtrieve(string sourceFileName, string destinationFileName, string destinationBackupFileName) {
            try {
                File.Move(destinationFileName, destinationBackupFileName);
                if (File.Exists(destinationBackupFileName)) {
                    File.Move(sourceFileName, destinationFileName);

                    // The base name is the path minus its extension: "c:\d\a.dat" gives "c:\d\a",
                    // whose extension files are "c:\d\a.^01" and onward.
                    int dotPos = sourceFileName.Length - Path.GetExtension(sourceFileName).Length;
                    string sourceFileNameNoExt = sourceFileName.Substring(0, dotPos);

                    dotPos = destinationFileName.Length - Path.GetExtension(destinationFileName).Length;
                    string destinationFileNameNoExt = destinationFileName.Substring(0, dotPos);

                    dotPos = destinationBackupFileName.Length - Path.GetExtension(destinationBackupFileName).Length;
                    string destinationBackupFileNameNoExt = destinationBackupFileName.Substring(0, dotPos);

                    for (int i = 1; i <= 64; i++) {
                        bool moved = false;

                        string fileTrailer = String.Format(".^{0:D2}", i);
                        string sourceFileNameExt = sourceFileNameNoExt + fileTrailer;
                        string destinationFileNameExt = destinationFileNameNoExt + fileTrailer;
                        string destinationBackupFileNameExt = destinationBackupFileNameNoExt + fileTrailer;

                        // For each extension number, an old backup file is deleted, the current
                        // destination file moved to backup, and the source file moved in. The loop
                        // stops at the first number where none of the three files existed.
                        if (File.Exists(destinationBackupFileNameExt)) {
                            File.Delete(destinationBackupFileNameExt);
                            moved = true;
                        }
                        if (File.Exists(destinationFileNameExt)) {
                            File.Move(destinationFileNameExt, destinationBackupFileNameExt);
                            moved = true;
                        }
                        if (File.Exists(sourceFileNameExt)) {
                            File.Move(sourceFileNameExt, destinationFileNameExt);
                            moved = true;
                        }
                        if (!moved) {
                            break;
                        }
                    }
                    return true;
                }
            }
            catch { }
            return false;
        }
    }
}
