using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The Windows API members the suite calls. There is no kernel32, user32, gdi32, shell32,
    /// winspool or mpr here, so each member does its work in managed code: INI files, disk space,
    /// processes, files and the suite's own windows are handled for real. Calls about windows of
    /// other programs, device contexts, printers and the network answer as Windows does when
    /// there is nothing to find (no window, no DC, no printer, no network).
    /// </summary>
    public static class NativeMethods
    {
        #region Constants
        public const int WM_SETREDRAW = 0x000B;
        public const int WM_COPYDATA = 0x004A;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_PRINTCLIENT = 0x0318;
        public const int SC_MOVE = 0xF010;
        public const int SW_RESTORE = 9;
        public const int PRF_CLIENT = 0x0004;
        public const int TVM_SETBKCOLOR = 0x1100 + 29;
        public const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;
        public const int TVS_EX_DOUBLEBUFFER = 0x0004;
        public const byte AC_SRC_OVER = 0x00;
        public const byte AC_SRC_ALPHA = 0x01;
        public const int ULW_ALPHA = 0x00000002;
        private const int SW_HIDE = 0;
        private const uint LMEM_ZEROINIT = 0x0040;
        #endregion

        #region Structures and enums
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left, Top, Right, Bottom;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [Flags]
        public enum SHGFI : uint
        {
            SmallIcon = 0x000000001,
            ShellIconSize = 0x000000004,
            UseFileAttributes = 0x000000010,
            Icon = 0x000000100,
            TypeName = 0x000000400
        }

        public enum FileOperationType : uint
        {
            FO_DELETE = 0x0003
        }

        [Flags]
        public enum FileOperationFlags : ushort
        {
            FOF_NOCONFIRMATION = 0x0010,
            FOF_ALLOWUNDO = 0x0040
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public struct SHFILEOPSTRUCT_x86
        {
            public FileOperationType wFunc;
            public string pFrom;
            public FileOperationFlags fFlags;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEOPSTRUCT_x64
        {
            public FileOperationType wFunc;
            public string pFrom;
            public FileOperationFlags fFlags;
        }

        /// <summary>
        /// TASK_TRIGGER_TYPE of Task Scheduler 1.0.
        /// </summary>
        public enum TaskTriggerType
        {
            TimeTriggerOnce = 0,
            TimeTriggerDaily = 1,
            TimeTriggerWeekly = 2,
            TimeTriggerMonthlyDate = 3,
            TimeTriggerMonthlyDOW = 4
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DailyTrigger
        {
            public ushort DaysInterval;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WeeklyTrigger
        {
            public ushort WeeksInterval;
            public ushort DaysOfTheWeek;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MonthlyDateTrigger
        {
            public uint DaysOfTheMonth;
            public ushort Months;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MonthlyDOWTrigger
        {
            public ushort WhichWeeks;
            public ushort DaysOfTheWeek;
            public ushort Months;
        }

        /// <summary>
        /// TRIGGER_TYPE_UNION: the same 8 bytes read as the trigger of each type.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct TriggerUnion
        {
            [FieldOffset(0)] public DailyTrigger dailyTrigger;
            [FieldOffset(0)] public WeeklyTrigger weeklyTrigger;
            [FieldOffset(0)] public MonthlyDateTrigger monthDateTrigger;
            [FieldOffset(0)] public MonthlyDOWTrigger monthDOWTrigger;
        }

        [Flags]
        public enum PRINTER_STATUS : uint
        {
            RUNNING = 0x00000000,
            PAUSED = 0x00000001,
            ERROR = 0x00000002,
            PENDING_DELETION = 0x00000004,
            PAPER_JAM = 0x00000008,
            PAPER_OUT = 0x00000010,
            MANUAL_FEED = 0x00000020,
            PAPER_PROBLEM = 0x00000040,
            OFFLINE = 0x00000080,
            IO_ACTIVE = 0x00000100,
            BUSY = 0x00000200,
            PRINTING = 0x00000400,
            OUTPUT_BIN_FULL = 0x00000800,
            NOT_AVAILABLE = 0x00001000,
            WAITING = 0x00002000,
            PROCESSING = 0x00004000,
            INITIALIZING = 0x00008000,
            WARMING_UP = 0x00010000,
            TONER_LOW = 0x00020000,
            NO_TONER = 0x00040000,
            PAGE_PUNT = 0x00080000,
            USER_INTERVENTION = 0x00100000,
            OUT_OF_MEMORY = 0x00200000,
            DOOR_OPEN = 0x00400000,
            SERVER_UNKNOWN = 0x00800000,
            POWER_SAVE = 0x01000000,
            SERVER_OFFLINE = 0x02000000
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct PRINTER_INFO_2
        {
            public string pDriverName;
            public string pPortName;
            public string pComment;
            public PRINTER_STATUS Status;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct PRINTER_DEFAULTS
        {
            public IntPtr pDatatype;
            public IntPtr pDevMode;
            public int DesiredAccess;
        }

        public enum ResourceScope : uint { RESOURCE_GLOBALNET = 0x00000002 }
        public enum ResourceType : uint { RESOURCETYPE_DISK = 0x00000001 }
        [Flags]
        public enum ResourceUsage : uint { RESOURCEUSAGE_CONTAINER = 0x00000002 }
        public enum ResourceDisplayType : uint { RESOURCEDISPLAYTYPE_SERVER = 0x00000002 }
        public enum Error { NO_ERROR = 0, ERROR_NO_NETWORK = 1222 }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class NETRESOURCE
        {
            public ResourceScope dwScope;
            public ResourceType dwType;
            public ResourceDisplayType dwDisplayType;
            public ResourceUsage dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct OFSTRUCT
        {
            public byte cBytes;
            public byte fFixedDisk;
            public ushort nErrCode;
            public ushort Reserved1;
            public ushort Reserved2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szPathName;
        }

        [Flags]
        public enum OpenFileStyle : uint { OF_EXIST = 0x00004000 }

        [Flags]
        public enum ProcessAccessFlags : uint
        {
            PROCESS_VM_READ = 0x00000010,
            PROCESS_QUERY_INFORMATION = 0x00000400
        }
        #endregion

        #region INI files (kernel32 profile functions)
        /// <summary>
        /// Reads key from [section] of an INI file (both ignore case), or def when either is
        /// missing. At most nSize - 1 characters are copied; the count copied is returned.
        /// </summary>
        public static uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName)
        {
            string value = (lpDefault ?? "").TrimEnd(' ');
            if (File.Exists(lpFileName))
            {
                string[] lines = File.ReadAllLines(lpFileName, Encoding.Default);
                int index = FindKey(lines, lpAppName, lpKeyName, out int end);
                if (index >= 0)
                {
                    value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
                    if (value.Length > 1 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                        value = value.Substring(1, value.Length - 2);
                }
            }
            if (value.Length > nSize - 1) value = value.Substring(0, (int)nSize - 1);
            lpReturnedString.Clear().Append(value);
            return (uint)value.Length;
        }

        /// <summary>
        /// Sets key=value in [section], adding the section, the key or the file as needed.
        /// </summary>
        public static bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName)
        {
            try
            {
                List<string> lines = File.Exists(lpFileName) ? File.ReadAllLines(lpFileName, Encoding.Default).ToList() : new List<string>();
                string line = lpKeyName + "=" + lpString;
                int index = FindKey(lines.ToArray(), lpAppName, lpKeyName, out int end);
                if (index >= 0) lines[index] = line;
                else if (end >= 0) lines.Insert(end, line);
                else lines.AddRange(new[] { "[" + lpAppName + "]", line });
                File.WriteAllLines(lpFileName, lines, Encoding.Default);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// The line of the key in the section, or -1. sectionEnd is the line after the section's
        /// last entry, or -1 when the section is missing.
        /// </summary>
        private static int FindKey(string[] lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (inSection) return -1;
                    inSection = string.Equals(line.TrimStart('[').TrimEnd(']').Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                }
                else if (inSection && line.Length > 0 && !line.StartsWith(";"))
                {
                    sectionEnd = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
                }
            }
            return -1;
        }
        #endregion

        #region Files and disks
        /// <summary>
        /// Space on the mounted drive that holds the directory.
        /// </summary>
        public static bool GetDiskFreeSpaceEx(string lpDirectoryName, ref ulong lpFreeBytesAvailable, ref ulong lpTotalNumberOfBytes, ref ulong lpTotalNumberOfFreeBytes)
        {
            string path = Path.GetFullPath(lpDirectoryName);
            DriveInfo drive = DriveInfo.GetDrives()
                .Where(d => d.IsReady && path.StartsWith(d.RootDirectory.FullName, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(d => d.RootDirectory.FullName.Length).FirstOrDefault();
            if (drive == null) return false;
            lpFreeBytesAvailable = (ulong)drive.AvailableFreeSpace;
            lpTotalNumberOfBytes = (ulong)drive.TotalSize;
            lpTotalNumberOfFreeBytes = (ulong)drive.TotalFreeSpace;
            return true;
        }

        /// <summary>
        /// True when the file is a PE image with a CLI header (data directory 14), i.e. a .NET
        /// assembly.
        /// </summary>
        public static bool FileIsCLRAssembly(string fileName)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    Stream s = reader.BaseStream;
                    if (reader.ReadUInt16() != 0x5A4D) return false;          // "MZ"
                    s.Position = 0x3C;
                    int pe = reader.ReadInt32();
                    s.Position = pe;
                    if (reader.ReadUInt32() != 0x00004550) return false;      // "PE\0\0"
                    s.Position = pe + 24;
                    bool pe32Plus = reader.ReadUInt16() == 0x20B;
                    s.Position = pe + 24 + (pe32Plus ? 112 : 96) + 14 * 8;
                    return reader.ReadUInt32() != 0;
                }
            }
            catch (EndOfStreamException)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens nothing: with OF_EXIST it only looks for the file (as given, beside the program,
        /// then on PATH) and returns 1 with its full path, or -1 (HFILE_ERROR).
        /// </summary>
        public static int OpenFile(string lpFileName, out OFSTRUCT lpReOpenBuff, OpenFileStyle uStyle)
        {
            lpReOpenBuff = new OFSTRUCT();
            IEnumerable<string> dirs = new[] { "", AppDomain.CurrentDomain.BaseDirectory }
                .Concat((Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator));
            string found = dirs.Select(d => Path.GetFullPath(Path.Combine(d, lpFileName))).FirstOrDefault(File.Exists);
            if (found == null) return -1;
            lpReOpenBuff.szPathName = found;
            return 1;
        }

        public static bool Is64BitProcess
        {
            get { return Environment.Is64BitProcess; }
        }

        /// <summary>
        /// FO_DELETE of the null-separated paths in pFrom. There is no recycle bin here, so
        /// FOF_ALLOWUNDO deletes too. Returns 0 on success.
        /// </summary>
        public static int SHFileOperation_x86(ref SHFILEOPSTRUCT_x86 lpFileOp)
        {
            return DeletePaths(lpFileOp.pFrom);
        }

        public static int SHFileOperation_x64(ref SHFILEOPSTRUCT_x64 lpFileOp)
        {
            return DeletePaths(lpFileOp.pFrom);
        }

        private static int DeletePaths(string pFrom)
        {
            foreach (string path in pFrom.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Directory.Exists(path)) Directory.Delete(path, true);
                else if (File.Exists(path)) File.Delete(path);
                else return 2;  // ERROR_FILE_NOT_FOUND
            }
            return 0;
        }

        private static readonly List<Icon> _icons = new List<Icon>();

        /// <summary>
        /// The file's icon (large or small) and a type name such as "TXT File".
        /// </summary>
        public static IntPtr SHGetFileInfo(string pszPath, FileAttributes dwFileAttributes, out SHFILEINFO psfi, uint cbFileInfo, SHGFI uFlags)
        {
            psfi = new SHFILEINFO();
            if ((uFlags & SHGFI.TypeName) != 0)
            {
                string ext = Path.GetExtension(pszPath).TrimStart('.').ToUpperInvariant();
                psfi.szTypeName = ext.Length == 0 ? "File" : ext + " File";
            }
            if ((uFlags & SHGFI.Icon) != 0)
            {
                Icon icon = File.Exists(pszPath) ? Icon.ExtractAssociatedIcon(pszPath) : SystemIcons.WinLogo;
                if ((uFlags & SHGFI.SmallIcon) != 0) icon = new Icon(icon, SystemInformation.SmallIconSize);
                // Kept alive, as the shell's icon would be, so the handle stays valid.
                lock (_icons) _icons.Add(icon);
                psfi.hIcon = icon.Handle;
            }
            return new IntPtr(1);
        }

        /// <summary>
        /// Releases an icon SHGetFileInfo handed out: it is no longer kept alive.
        /// </summary>
        public static bool DestroyIcon(IntPtr hIcon)
        {
            lock (_icons) return _icons.RemoveAll(i => i.Handle == hIcon) > 0;
        }
        #endregion

        #region Memory, timing and math
        public static IntPtr LocalAlloc(uint uFlags, int uBytes)
        {
            IntPtr p = Marshal.AllocHGlobal(uBytes);
            if ((uFlags & LMEM_ZEROINIT) != 0) Marshal.Copy(new byte[uBytes], 0, p, uBytes);
            return p;
        }

        public static bool QueryPerformanceCounter(ref long lpPerformanceCount)
        {
            lpPerformanceCount = Stopwatch.GetTimestamp();
            return true;
        }

        /// <summary>
        /// Splits value into a mantissa in [0.5, 1) and a power of two: value = mantissa * 2^exp.
        /// </summary>
        public static double frexp(double value, out IntPtr exp)
        {
            if (value == 0 || double.IsNaN(value) || double.IsInfinity(value))
            {
                exp = IntPtr.Zero;
                return value;
            }
            int e = (int)Math.Floor(Math.Log(Math.Abs(value), 2)) + 1;
            double m = value / Math.Pow(2, e);
            if (Math.Abs(m) >= 1) { m /= 2; e++; }
            else if (Math.Abs(m) < 0.5) { m *= 2; e--; }
            exp = new IntPtr(e);
            return m;
        }
        #endregion

        #region Processes and modules (psapi)
        public static bool EnumProcesses(uint[] lpidProcess, int cb, out uint lpcbNeeded)
        {
            uint[] ids = Process.GetProcesses().Select(p => (uint)p.Id).ToArray();
            int count = Math.Min(ids.Length, Math.Min(cb / 4, lpidProcess.Length));
            Array.Copy(ids, lpidProcess, count);
            lpcbNeeded = (uint)count * 4;
            return true;
        }

        /// <summary>
        /// The handle of a process is its id; IntPtr.Zero when there is no such process.
        /// </summary>
        public static IntPtr OpenProcess(ProcessAccessFlags dwDesiredAccess, bool bInheritHandle, uint dwProcessId)
        {
            return Directory.Exists("/proc/" + dwProcessId) ? new IntPtr(dwProcessId) : IntPtr.Zero;
        }

        /// <summary>
        /// Module handles are the module's position in the process's list plus one; the list read here
        /// is the one the module calls on this handle answer from, until CloseHandle.
        /// </summary>
        public static bool EnumProcessModules(IntPtr hProcess, uint[] lphModule, int cb, out uint lpcbNeeded)
        {
            (modulesOf = modulesOf ?? new Dictionary<IntPtr, List<string>>())[hProcess] = Modules(hProcess);
            int count = Math.Min(modulesOf[hProcess].Count, Math.Min(cb / 4, lphModule.Length));
            for (int i = 0; i < count; i++) lphModule[i] = (uint)i + 1;
            lpcbNeeded = (uint)count * 4;
            return true;
        }

        public static uint GetModuleBaseNameA(IntPtr hProcess, IntPtr hModule, StringBuilder lpBaseName, int nSize)
        {
            return CopyModuleText(Path.GetFileName(modulesOf[hProcess][hModule.ToInt32() - 1]), lpBaseName, nSize);
        }

        public static uint GetModuleFileNameEx(IntPtr hProcess, IntPtr hModule, StringBuilder lpFilename, int nSize)
        {
            return CopyModuleText(modulesOf[hProcess][hModule.ToInt32() - 1], lpFilename, nSize);
        }

        [ThreadStatic] private static Dictionary<IntPtr, List<string>> modulesOf;

        /// <summary>
        /// The files the process has mapped (/proc/id/maps), each once, in the order mapped: its modules.
        /// </summary>
        private static List<string> Modules(IntPtr hProcess)
        {
            return File.ReadLines("/proc/" + hProcess.ToInt32() + "/maps").Select(l => l.Split(new[] { ' ' }, 6, StringSplitOptions.RemoveEmptyEntries))
                .Where(f => f.Length == 6 && f[5].StartsWith("/")).Select(f => f[5]).Distinct().ToList();
        }

        private static uint CopyModuleText(string text, StringBuilder buffer, int nSize)
        {
            if (text.Length > nSize - 1) text = text.Substring(0, nSize - 1);
            buffer.Clear().Append(text);
            return (uint)text.Length;
        }

        public static bool CloseHandle(IntPtr hObject)
        {
            modulesOf?.Remove(hObject);
            return hObject != IntPtr.Zero;
        }

        /// <summary>
        /// Native libraries of Windows (the Palm conduit manager) can't be loaded here: 0, as
        /// LoadLibrary gives when the DLL is not found.
        /// </summary>
        public static int LoadLibrary(string lpFileName)
        {
            return 0;
        }

        public static IntPtr GetProcAddress(int hModule, string procName)
        {
            return IntPtr.Zero;
        }

        public static bool FreeLibrary(int hModule)
        {
            return false;
        }
        #endregion

        #region Windows
        /// <summary>
        /// Finds a top-level window of this program by its title; other programs' windows are
        /// not visible here.
        /// </summary>
        public static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            foreach (Form f in Application.OpenForms)
                if (f.IsHandleCreated && f.Text == lpWindowName) return f.Handle;
            return IntPtr.Zero;
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            Form f = Control.FromHandle(hWnd) as Form;
            if (f == null) return false;
            f.Activate();
            return true;
        }

        /// <summary>
        /// SW_HIDE and SW_RESTORE on a window of this program; returns whether it was visible.
        /// </summary>
        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            Form f = Control.FromHandle(hWnd) as Form;
            if (f == null) return false;
            bool wasVisible = f.Visible;
            if (nCmdShow == SW_HIDE) f.Hide();
            else if (nCmdShow == SW_RESTORE)
            {
                f.WindowState = FormWindowState.Normal;
                f.Show();
            }
            return wasVisible;
        }

        public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            return IntPtr.Zero;
        }

        public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, ref COPYDATASTRUCT lParam)
        {
            return IntPtr.Zero;
        }

        public static IntPtr WindowFromPoint(Point Point)
        {
            return IntPtr.Zero;
        }

        public static int GetClassLong(IntPtr hWnd, int nIndex)
        {
            return 0;
        }

        public static int SetClassLong(IntPtr hWnd, int nIndex, int dwNewLong)
        {
            return 0;
        }
        #endregion

        #region Device contexts (gdi32)
        public static IntPtr GetDC(IntPtr hWnd)
        {
            return IntPtr.Zero;
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            return 0;
        }

        public static IntPtr CreateCompatibleDC(IntPtr hDC)
        {
            return IntPtr.Zero;
        }

        public static bool DeleteDC(IntPtr hdc)
        {
            return false;
        }

        public static IntPtr SelectObject(IntPtr hDC, IntPtr hObject)
        {
            return IntPtr.Zero;
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            return false;
        }

        public static bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags)
        {
            return false;
        }

        public static int GetDeviceCaps(IntPtr hdc, int nIndex)
        {
            return 0;
        }

        public static bool GetViewportExtEx(IntPtr hdc, out Size lpSize)
        {
            lpSize = Size.Empty;
            return false;
        }

        public static bool SetWindowOrgEx(IntPtr hdc, int X, int Y, ref Point lpPoint)
        {
            return false;
        }

        public static bool SetViewportOrgEx(IntPtr hdc, int X, int Y, out Point lpPoint)
        {
            lpPoint = Point.Empty;
            return false;
        }

        public static bool OffsetViewportOrgEx(IntPtr hdc, int nXOffset, int nYOffset, out Point lpPoint)
        {
            lpPoint = Point.Empty;
            return false;
        }

        public static bool ScaleViewportExtEx(IntPtr hdc, int Xnum, int Xdenom, int Ynum, int Ydenom, IntPtr lpSize)
        {
            return false;
        }
        #endregion

        #region Printers (winspool) and network (mpr)
        public static bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, ref PRINTER_DEFAULTS pDefault)
        {
            phPrinter = IntPtr.Zero;
            return false;
        }

        public static bool GetPrinter(IntPtr hPrinter, int dwLevel, IntPtr pPrinter, int cbBuf, out int pcbNeeded)
        {
            pcbNeeded = 0;
            return false;
        }

        public static bool ClosePrinter(IntPtr hPrinter)
        {
            return false;
        }

        public static int WNetOpenEnum(ResourceScope dwScope, ResourceType dwType, ResourceUsage dwUsage, NETRESOURCE lpNetResource, out IntPtr lphEnum)
        {
            lphEnum = IntPtr.Zero;
            return (int)Error.ERROR_NO_NETWORK;
        }

        public static int WNetEnumResource(IntPtr hEnum, ref uint lpcCount, IntPtr lpBuffer, ref uint lpBufferSize)
        {
            return (int)Error.ERROR_NO_NETWORK;
        }

        public static int WNetCloseEnum(IntPtr hEnum)
        {
            return (int)Error.ERROR_NO_NETWORK;
        }
        #endregion
    }
}
