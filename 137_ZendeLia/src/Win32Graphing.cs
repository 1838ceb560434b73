/*
 * Declares the entry points of a native chart DLL and the numeric codes its messages take, and
 * opens a chart inside a Windows Forms window. OpenChart creates a line chart sized to the form,
 * removes five type bits through CM_SETTYPE with CHART_REMOVE, then imports a chart file from a
 * copy in the temp folder. The other members are imports, constants, enums and structs that
 * callers combine into chart_Send arguments, converting enum values through int to IntPtr. A zero
 * handle is the single failure signal; exceptions raised while creating the chart or copying the
 * file are logged through ErrorHandler rather than thrown.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// All members are static or nested types, so the class carries no instance state and nothing
    /// here needs to be constructed before the imports are called.
    /// </summary>
    public class Win32Graphing
    {
        /// <summary>
        /// The DLL is resolved by name at the first call to any import, so a DLL that cannot be
        /// found surfaces as DllNotFoundException, and a wrong name as EntryPointNotFoundException,
        /// at call time; OpenChart's catch turns either into a zero handle.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern IntPtr chart_Create(uint galleryType, uint chartStyle, IntPtr handleParent, int x, int y, int width, int height, int i0, int i1, uint chartID, uint windowStyle);

        /// <summary>
        /// Generic message entry: command is one of the CM_ codes below, and wParam and lParam
        /// carry either small numbers converted to IntPtr or pointers to unmanaged memory, as
        /// OpenChart does for the import file name. Converting a long at or above 0x80000000, such
        /// as CT_PAINTMARKER, to IntPtr throws OverflowException in a 32-bit process.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern int chart_Send(IntPtr handleChart, uint command, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// command and argument are unsigned 32-bit values, so the long constants of this class
        /// need an explicit cast to uint, and a negative int would be rejected at compile time if
        /// it is a constant.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern int chart_OpenData(IntPtr chartHandle, uint command, uint argument);

        /// <summary>
        /// The bool result is marshalled by default as a 4-byte Win32 BOOL, with any non-zero value
        /// read as true.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern bool chart_CloseData(IntPtr chartHandle, uint command);

        /// <summary>
        /// Series and point are plain int indices and value a double, so no pointer marshalling is
        /// involved; the int result comes back unchanged.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern int chart_SetValue(IntPtr chartHandle, int series, int point, double value);

        /// <summary>
        /// Same signature as chart_SetValue, with only the entry point name different, so swapping
        /// the two at a call site compiles without complaint.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern int chart_SetXvalue(IntPtr chartHandle, int series, int point, double value);

        /// <summary>
        /// num is an int index and value a double; the int result is returned as the native
        /// function gives it.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern int chart_SetConst(IntPtr chartHandle, int num, double value);

        /// <summary>
        /// upper comes before lower in the argument list; both are doubles, so passing them in the
        /// wrong order compiles silently.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern int chart_SetStripe(IntPtr chartHandle, int num, double upper, double lower, uint color);

        /// <summary>
        /// Returns a double straight from the native function; getType is a uint, so an int-backed
        /// enum member fed into it needs an explicit cast.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern double chart_Get(IntPtr chartHandle, int num, uint getType);

        /// <summary>
        /// PAINTSTRUCT is passed by value, and since all its fields are private, callers outside
        /// the struct can only pass a default instance whose fields are zero or null.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern void chart_Paint(IntPtr chartHandle, IntPtr hdc, int x, int y, int width, int height, uint mode, PAINTSTRUCT paintStruct);

        /// <summary>
        /// admConst is an int, so an int-backed enum member such as one from GetSetAdm must be cast
        /// before it is passed.
        /// </summary>
        [DllImport("CFX2032.DLL")]
        public static extern double chart_GetAdm(IntPtr chartHandle, int admConst);

        // the following is based upon copying the Win32 code, which results in a significantly quicker startup time
        // based upon https://docs.microsoft.com/en-us/previous-versions/ee722759(v%3dmsdn.10)
        public static IntPtr OpenChart(Form form, string fileName)
        {
            // Starts at zero so the early exit and both failure paths return the same not-created
            // value.
            IntPtr chartHandle = IntPtr.Zero;

            // File.Exists returns false for a null, empty or inaccessible path instead of
            // throwing, so each of these ends here with a zero handle before the native DLL is
            // loaded.
            if (form == null || !File.Exists(fileName))
                return chartHandle;

            // Reading form.Handle makes Windows Forms create the form's window if it does not
            // exist yet, and that window becomes the chart's parent.
            try
            {
                // Width matches the form; height is the form height minus 25 (the value of
                // CM_SETRGBBARHORZ) and minus the system horizontal scroll bar height, so a
                // 600-pixel form with a 17-pixel scroll bar gives 600 - 25 - 17 = 558.
                // (uint)CS_ALL sets all 32 style bits, and 1000 is passed through as the chart ID.
                chartHandle = chart_Create((uint)Win32GalleryTypes.LINE,
                                            (uint)CS_ALL,
                                            form.Handle,
                                            0, //x
                                            0, //y
                                            form.Width,
                                            form.Height - CM_SETRGBBARHORZ - SystemInformation.HorizontalScrollBarHeight,
                                            0, //i0
                                            0, //i1
                                            1000,
                                            0x50000000u); // WS_CHILD | WS_VISIBLE
            }
            catch (Exception ex)
            {
                // Catches load failures of the DLL as well as any other exception raised while
                // creating; the handle is reset so the caller sees the same zero as for a missing
                // file.
                chartHandle = IntPtr.Zero;
                // ex.ToString() puts the exception type, message, stack trace and inner exceptions
                // into the logged text.
                ErrorHandler.WriteError("Failed to initialize the Win32 chart: " + ex.ToString());
            }

            // Removal and import run only with a live handle; a zero handle skips straight to the
            // return.
            if (chartHandle != IntPtr.Zero)
            {
                // Each CM_SETTYPE send passes CHART_REMOVE (2) as wParam and one CT_ flag as
                // lParam, so the five sends remove CT_TOOL, CT_SERLEGEND, CT_LEGEND, CT_PALETTE
                // and CT_PATTERN one at a time. The int results are discarded, so none of these
                // sends changes what OpenChart returns.
                _ = chart_Send(chartHandle, CM_SETTYPE, (IntPtr)(int)SetStyleOrType.CHART_REMOVE, (IntPtr)CT_TOOL);

                // CT_SERLEGEND is 0x40000000, the highest flag removed here; it still fits a
                // 32-bit IntPtr, unlike CT_PAINTMARKER.
                _ = chart_Send(chartHandle, CM_SETTYPE, (IntPtr)(int)SetStyleOrType.CHART_REMOVE, (IntPtr)CT_SERLEGEND);

                _ = chart_Send(chartHandle, CM_SETTYPE, (IntPtr)(int)SetStyleOrType.CHART_REMOVE, (IntPtr)CT_LEGEND);

                // CT_PALETTE (0x800) and CT_PATTERN (0x100000) follow the same pattern; removing
                // another type bit means one more send with its CT_ flag as lParam.
                _ = chart_Send(chartHandle, CM_SETTYPE, (IntPtr)(int)SetStyleOrType.CHART_REMOVE, (IntPtr)CT_PALETTE);

                _ = chart_Send(chartHandle, CM_SETTYPE, (IntPtr)(int)SetStyleOrType.CHART_REMOVE, (IntPtr)CT_PATTERN);

                // A failure in this block also yields a zero handle, so callers treat a chart
                // whose file could not be loaded like one that was never created.
                try
                {
                    // this hack copies the file to a temporary file name so that it can be read

                    var tempFileName = Path.GetTempFileName();
                    // Path.GetTempFileName already creates an empty file under the new name, so
                    // the copy must be allowed to overwrite it; without true as the third argument
                    // File.Copy would throw IOException.
                    File.Copy(fileName, tempFileName, true);

                    // StringToHGlobalAnsi allocates unmanaged memory holding the path as a
                    // null-terminated string in the system ANSI code page, and that pointer is
                    // what the native call receives as lParam.
                    var strtempFileName = Marshal.StringToHGlobalAnsi(tempFileName);
                    // CHART_CFXFILE (3) as wParam selects the chart file format for CM_IMPORT
                    // (100); the import result is discarded, so only exceptions reach the catch
                    // below.
                    _ = chart_Send(chartHandle, CM_IMPORT, (IntPtr)(int)ImportExport.CHART_CFXFILE, strtempFileName);
                }
                catch (Exception ex)
                {
                    // Covers failures from GetTempFileName, File.Copy and the string allocation,
                    // for example a source file locked by another process or a temp folder where
                    // no unique name can be created.
                    chartHandle = IntPtr.Zero;
                    ErrorHandler.WriteError("Failed to copy GRF file to temporary storage: " + ex.ToString());
                }
            }

            // Callers must check for IntPtr.Zero before handing the result to the other imports.
            return chartHandle;
        }
        /// <summary>
        /// Equals float.MaxValue; widening it to the double that chart_SetValue and chart_SetConst
        /// take is exact, so the value arrives unchanged.
        /// </summary>
        public const float CHART_HIDDEN = (float)3.4028235E+38;
        public const long CHART_LOGN = 0L;
        /// <summary>
        /// The three thicknesses are 1, 4 and 8 and are plain widths, not flags to combine.
        /// </summary>
        public const int CHART_LINETHICKNESS_THIN = 1;
        public const int CHART_LINETHICKNESS_MEDIUM = 4;
        public const int CHART_LINETHICKNESS_THICK = 8;
        // chart type
        public const long CT_3D = 0x100L;
        /// <summary>
        /// CT_ flags are single bits from 0x100 (CT_3D) up to 0x80000000 (CT_PAINTMARKER), leaving
        /// the low byte unused; they are long so the top bit stays a positive value.
        /// </summary>
        public const long CT_HORZ = 0x200L;
        /// <summary>
        /// OpenChart removes this bit right after creation.
        /// </summary>
        public const long CT_TOOL = 0x400L;
        public const long CT_PALETTE = 0x800L;
        public const long CT_LEGEND = 0x1000L;
        public const long CT_TOGETHER = 0x2000L;
        public const long CT_POINTS = 0x4000L;
        public const long CT_SHOWZERO = 0x8000L;
        public const long CT_EACHBAR = 0x10000L;
        public const long CT_CLUSTER = 0x20000L;
        public const long CT_SHOWDATA = 0x40000L;
        public const long CT_DLGGRAY = 0x80000L;
        public const long CT_PATTERN = 0x100000L;
        public const long CT_SHOWVALUES = 0x200000L;
        public const long CT_MENU = 0x400000L;
        public const long CT_SHOWLINES = 0x800000L;
        /// <summary>
        /// CT_SCATTERLINE shares bit 0x800000 with CT_SHOWLINES, so a type value cannot tell the
        /// two apart and either name sets the same bit.
        /// </summary>
        public const long CT_SCATTERLINE = 0x800000L;
        public const long CT_COLORLINE = 0x1000000L;
        public const long CT_NOAREALINE = 0x2000000L;
        /// <summary>
        /// CT_HILOWSTD shares bit 0x2000000 with CT_NOAREALINE in the same way.
        /// </summary>
        public const long CT_HILOWSTD = 0x2000000L;
        public const long CT_NOBORDERS = 0x4000000L;
        public const long CT_PIEVALUES = 0x8000000L;
        public const long CT_TRACKMOUSE = 0x10000000L;
        public const long CT_EVENSPACING = 0x20000000L;
        public const long CT_SERLEGEND = 0x40000000L;
        /// <summary>
        /// 0x80000000 is above int.MaxValue: a cast of this constant to int fails to compile unless
        /// unchecked, and (IntPtr) of it throws OverflowException in a 32-bit process.
        /// </summary>
        public const long CT_PAINTMARKER = 0x80000000L;
        // chart styles
        public const long CTE_STEPLINES = 0x1L;
        /// <summary>
        /// CTE_ values are single bits from 0x1 to 0x800 and reuse numbers from other groups,
        /// CTE_STEPLINES 0x1 equals CS_CHLINE, so the group a value belongs to depends only on the
        /// argument it is passed in.
        /// </summary>
        public const long CTE_SMOOTH = 0x2L;
        public const long CTE_SQUAREPIE = 0x4L;
        public const long CTE_NOLEGINVALIDATE = 0x8L;
        public const long CTE_ACTMINMAX = 0x10L;
        public const long CTE_NOTITLESHADOW = 0x20L;
        public const long CTE_CREATELEGENDS = 0x40L;
        public const long CTE_NOCROSS = 0x80L;
        public const long CTE_LOGBREAK = 0x100L;
        public const long CTE_ONLYCHART = 0x200L;
        public const long CTE_PLAIN2DAXIS = 0x400L;
        public const long CTE_SIDEBYSIDE = 0x800L;
        // style
        public const long CS_CHLINE = 0x1L;
        /// <summary>
        /// CS_CH bits from 0x1 to 0x100 follow Win32GalleryTypes order as bit = 1 &lt;&lt; (gallery
        /// - 1): LINE (1) gives 0x1, SCATTER (8) gives 0x80, HILOW (9) gives 0x100.
        /// </summary>
        public const long CS_CHBAR = 0x2L;
        public const long CS_CHSPLINE = 0x4L;
        public const long CS_CHMARK = 0x8L;
        public const long CS_CHPIE = 0x10L;
        public const long CS_CHAREA = 0x20L;
        public const long CS_CHPARETO = 0x40L;
        public const long CS_CHSCATTER = 0x80L;
        public const long CS_CHHILOW = 0x100L;
        public const long CS_MULTITYPE = 0x800L;
        /// <summary>
        /// CS_CHDEFAULT 0xFFF covers bits 0 to 11: all CS_CH bits, CS_MULTITYPE 0x800 and the two
        /// unnamed bits 0x200 and 0x400.
        /// </summary>
        public const long CS_CHDEFAULT = 0xFFFL;
        /// <summary>
        /// From CS_MINMAX upward each flag is a single bit, one per step, through CS_LOGSCALE at
        /// 0x80000000.
        /// </summary>
        public const long CS_MINMAX = 0x1000L;
        public const long CS_3D = 0x2000L;
        public const long CS_HORZ = 0x4000L;
        public const long CS_TOGETHER = 0x8000L;
        public const long CS_SHOWPOINT = 0x10000L;
        public const long CS_SCALE = 0x20000L;
        public const long CS_TITLES = 0x40000L;
        public const long CS_FONTS = 0x80000L;
        public const long CS_EDITABLE = 0x100000L;
        public const long CS_FILEEXPORT = 0x200000L;
        public const long CS_FILEIMPORT = 0x400000L;
        public const long CS_SCROLLABLE = 0x800000L;
        public const long CS_PRINTABLE = 0x1000000L;
        public const long CS_3DVIEW = 0x2000000L;
        public const long CS_GRID = 0x4000000L;
        public const long CS_RESIZEABLE = 0x8000000L;
        public const long CS_TEMPLATE = 0x10000000L;
        public const long CS_COPY = 0x20000000L;
        public const long CS_CLOSEABLE = 0x40000000L;
        public const long CS_LOGSCALE = 0x80000000L;
        /// <summary>
        /// CS_ALL sets all 32 bits, so OpenChart's (uint)CS_ALL turns on every CS_ flag at once,
        /// including the chart-kind bits below 0x1000.
        /// </summary>
        public const long CS_ALL = 0xFFFFFFFFL;
        /// <summary>
        /// CSE_ flags restart at 0x1, so OR-ing one into a CS_ value would set the CS_ bit of the
        /// same number: CSE_NOSEPARATE 0x1 equals CS_CHLINE.
        /// </summary>
        public const long CSE_NOSEPARATE = 0x1L;
        public const long CSE_NOLASTPAGE = 0x2L;
        public const long CSE_WIN95TOP = 0x4L;
        public const long CSE_CHILDDESTROY = 0x8L;
        public const long CSE_EXPORTXVALUES = 0x10L;
        public const long CSE_FASTLEGENDS = 0x20L;
        public const long CSE_PORTRAIT = 0x40L;
        /// <summary>
        /// CSE_LANDSCAPE 0xC0 contains the CSE_PORTRAIT bit 0x40, so (value &amp; CSE_PORTRAIT) !=
        /// 0 is true for both; compare (value &amp; 0xC0) with each constant to tell them apart.
        /// </summary>
        public const long CSE_LANDSCAPE = 0xC0L;
        // send command
        public const int CM_SETTYPE = 1;
        /// <summary>
        /// com_Send(chart, CM_SETSTYLE, CHART_ADD | CHART_SET | CHART_REMOVE, CS_3D | CS_HORZ | CS_TOGETHER | CS_SHOWPOINT | CS_SCALE | CS_TITLES | CS_FONTS | CS_EDITABLE)
        /// </summary>
        public const int CM_SETSTYLE = 2;
        /// <summary>
        /// com_Send(chart, CM_SETGAP, CHART_LEFTGAP | CHART_RIGHTGAP | CHART_TOPGAP | ..., i)
        /// </summary>
        public const int CM_SETGAP = 3;
        /// <summary>
        /// com_Send(chart, SM_SETDECIMALS, CD_ALL | CD_VALUES | CD_YLEG | ..., Win64.MAKELPPARAM(int, int))
        /// </summary>
        public const int CM_SETDECIMALS = 4;
        /// <summary>
        /// com_Send(chart, CM_SETPOINTTYPE, CHART_NOMK | CHART_RECTMK | ..., i)
        /// </summary>
        public const int CM_SETPOINTTYPE = 5;
        /// <summary>
        /// com_Send(chart, CM_SETSCHEME, CHART_CSPATTERN | CHART_CSBWPATTERN | CHART_CSSOLID, 0)
        /// </summary>
        public const int CM_SETSCHEME = 6;
        /// <summary>
        /// com_Send(chart, CM_SETSTACKED, CHART_NOSTACKED | CHART_STACKED | CHART_STACKED100, 0)
        /// </summary>
        public const int CM_SETSTACKED = 7;
        /// <summary>
        /// com_Send(chart, CM_SETGRID, CHART_NOGRID | CHART_HORZGRID | CHART_VERTGRID | CHART_BOTHGRID, 0)
        /// </summary>
        public const int CM_SETGRID = 8;
        /// <summary>
        /// com_Send(chart, CM_SETWALLWIDTH, nWidth, nWidth)
        /// </summary>
        public const int CM_SETWALLWIDTH = 9;
        /// <summary>
        /// com_Send(chart, CM_SETCOLOR, CHART_FGROUND | CHART_BGROUND, rgbColor)
        /// </summary>
        public const int CM_SETCOLOR = 10;
        /// <summary>
        /// com_Send(chart, CM_SETBKCOLOR, 0, RGB(255,255,255))
        /// </summary>
        public const int CM_SETBKCOLOR = 11;
        /// <summary>
        /// com_Send(chart, CM_SETPATTERN, i, p)
        /// </summary>
        public const int CM_SETPATTERN = 12;
        /// <summary>
        /// com_Send(chart, CM_SETBARHORZGAP, nBarWidth, nHorzGap)
        /// </summary>
        public const int CM_SETBARHORZGAP = 13;
        /// <summary>
        /// com_Send(chart, CM_SET3DVIEW, nAngleX, nAngleY)
        /// </summary>
        public const int CM_SET3DVIEW = 14;
        /// <summary>
        /// com_Send(chart, CM_SETPIXFACTOR, 0, (nAngleX&lt;&lt;16)|nAngleY)
        /// </summary>
        public const int CM_SETPIXFACTOR = 15;
        /// <summary>
        /// com_Send(chart, CM_SETLINEWIDTH, CI_HORZGRID | CI_VERTGRID | CI_2DLINE | CI_FIXED | CI_LOOPPOS | CI_HORZGRID2, i)
        /// </summary>
        public const int CM_SETLINEWIDTH = 16;
        /// <summary>
        /// com_Send(chart, CM_SETLINESTYLE, CI_HORZGRID | CI_VERTGRID | CI_2DLINE | CI_FIXED | CI_LOOPPOS | CI_HORZGRID2, i)
        /// </summary>
        public const int CM_SETLINESTYLE = 17;
        /// <summary>
        /// com_Send(chart, CM_SETLINECOLOR, CI_HORZGRID | CI_VERTGRID | CI_2DLINE | CI_FIXED | CI_LOOPPOS | CI_HORZGRID2, rgbColor)
        /// </summary>
        public const int CM_SETLINECOLOR = 18;
        /// <summary>
        /// com_Send(chart, CM_SETFIXEDWIDTH, dV, i)
        /// </summary>
        public const int CM_SETFIXEDWIDTH = 19;
        /// <summary>
        /// com_Send(chart, CM_SETFIXEDSTYLE, dV, i)
        /// </summary>
        public const int CM_SETFIXEDSTYLE = 20;
        /// <summary>
        /// com_Send(chart, CM_SETFIXEDCOLOR, dV, rgbColor)
        /// </summary>
        public const int CM_SETFIXEDCOLOR = 21;
        /// <summary>
        /// com_Send(chart, CM_SETFIXEDGAP, i, i)
        /// </summary>
        public const int CM_SETFIXEDGAP = 22;
        /// <summary>
        /// com_Send(chart, CM_SETDBLCLK, CHART_BALLOONCLK | CHART_DIALOGCLK | CHART_NONECLK, 0)
        /// </summary>
        public const int CM_SETDBLCLK = 23;
        /// <summary>
        /// com_Send(chart, CM_SETRIGCLK, CHART_BALLOONCLK | CHART_DIALOGCLK | CHART_NONECLK | CHART_MENUCLK, 0)
        /// </summary>
        public const int CM_SETRIGCLK = 24;
        /// <summary>
        /// com_Send(chart, CM_SETRGBBARHORZ, rgb(255,0,0), rgb(0,255,0))
        /// </summary>
        public const int CM_SETRGBBARHORZ = 25;
        /// <summary>
        /// com_Send(chart, CM_SETRGBBK, rgbFGround, rgbBGround)
        /// </summary>
        public const int CM_SETRGBBK = 26;
        /// <summary>
        /// com_Send(chart, CM_SETRGB2DBK, rgbFGround, rgbBGround)
        /// </summary>
        public const int CM_SETRGB2DBK = 27;
        /// <summary>
        /// com_Send(chart, CM_SETRGB3DBK, rgbFGround, rgbBGround)
        /// </summary>
        public const int CM_SETRGB3DBK = 28;
        /// <summary>
        /// com_Send(chart, CM_SETFONT, CHART_LEFTFT | CHART_RIGHTFT | CHART_TOPFT | CHART_BOTTOMFT | CHART_XLEGFT | CHART_YLEGFT, 0)
        /// </summary>
        public const int CM_SETFONT = 29;
        /// <summary>
        /// com_Send(chart, CM_SETSTATUS, i, 0)
        /// </summary>
        public const int CM_SETSTATUS = 30;
        /// <summary>
        /// com_Send(chart, CM_SHOWSTATUS, CTP_TOP | CTP_LEFT | CTP_BOTTOM | CTP_RIGHT | CTP_FIXED | CTP_FLOAT | CTP_SWITCH, style)
        ///   style: CS_ZOOM | CS_GRID | CS_CLOSEABLE | CS_PRINTABLE | CS_SCALE | CS_GALLERY | CS_PALETTE | CS_PATTERN | CS_COLOR | CS_TOOLS | CS_TESTCOLUMNS
        /// </summary>
        public const int CM_SHOWSTATUS = 31;
        /// <summary>
        /// com_Send(chart, CM_SETLANGUAGE, i, 0)
        /// </summary>
        public const int CM_SETLANGUAGE = 32;
        /// <summary>
        /// com_Send(chart, CM_SETTITLE, CHART_LEFTTIT | CHART_RIGHTTIT | CHART_TOPTIT | CHART_BOTTOMTIT, szString)
        /// </summary>
        public const int CM_SETTITLE = 33;
        /// <summary>
        /// com_Send(chart, CM_GETTITLE, i, szBuffer)
        /// </summary>
        public const int CM_GETTITLE = 34;
        /// <summary>
        /// com_Send(chart, CM_SETHTEXT, i, szString)
        /// </summary>
        public const int CM_SETHTEXT = 35;
        /// <summary>
        /// com_Send(chart, CM_GETHTEXT, Win64.MAKELPPARAM(i,j), i)
        /// </summary>
        public const int CM_GETHTEXT = 36;
        /// <summary>
        /// com_Send(chart, CM_SETLEGEND, i, szString)
        /// </summary>
        public const int CM_SETLEGEND = 37;
        /// <summary>
        /// com_Send(chart, CM_SETSERLEG, i, szString)
        /// </summary>
        public const int CM_SETSERLEG = 38;
        /// <summary>
        /// com_Send(chart, CM_SETKEYLEG, Win64.MAKELPPARAM(i,j), szString)
        /// </summary>
        public const int CM_SETKEYLEG = 39;
        /// <summary>
        /// com_Send(chart, CM_SETFIXLEG, nIndex, szString)
        /// </summary>
        public const int CM_SETFIXLEG = 40;
        /// <summary>
        /// com_Send(chart, CM_SETYLEG, i, szString)
        /// </summary>
        public const int CM_SETYLEG = 41;
        /// <summary>
        /// com_Send(chart, CM_SETKEYSER, Win64.MAKELPPARAM(i,j), szString)
        /// </summary>
        public const int CM_SETKEYSER = 42;
        /// <summary>
        /// com_Send(chart, CM_GETKEYSER, Win64.MAKELPPARAM(i,j), szBuffer)
        /// </summary>
        public const int CM_GETKEYSER = 43;
        /// <summary>
        /// com_Send(chart, CM_GETLEGEND, i, szBuffer)
        /// </summary>
        public const int CM_GETLEGEND = 44;
        /// <summary>
        /// com_Send(chart, CM_GETSERLEG, i, szBuffer)
        /// </summary>
        public const int CM_GETSERLEG = 45;
        /// <summary>
        /// com_Send(chart, CM_GETKEYLEG, Win64.MAKELPPARAM(i,j), szBuffer)
        /// </summary>
        public const int CM_GETKEYLEG = 46;
        /// <summary>
        /// com_Send(chart, CM_GETFIXLEG, nIndex, szBuffer)
        /// </summary>
        public const int CM_GETFIXLEG = 47;
        /// <summary>
        /// com_Send(chart, CM_GETYLEG, i, szBuffer)
        /// </summary>
        public const int CM_GETYLEG = 48;
        /// <summary>
        /// com_Send(chart, CM_SETHWNDMSG, 0, hwndNotify)
        /// </summary>
        public const int CM_SETHWNDMSG = 49;
        /// <summary>
        /// com_Send(chart, CM_SETID, CHART_CHARTID, 0)
        /// </summary>
        public const int CM_SETID = 50;
        /// <summary>
        /// com_Send(chart, CM_SETSTATUSTEXT, Win64.MAKELPPARAM(CDS_STATUSTEXT | CDS_STATUSFINDTEXT, 0, szString)
        /// </summary>
        public const int CM_SETSTATUSTEXT = 51;
        /// <summary>
        /// i = com_Send(chart, CM_GETLAST, 0, 0)
        /// </summary>
        public const int CM_GETLAST = 52;
        /// <summary>
        /// i = com_Send(chart, CM_EXPORTFILE, CHART_STANDARD | CHART_COMPRESSED | CHART_SEPARATE | CHART_NOLASTPAGE | CHART_EXPORTXVALUES |
        /// CHART_FASTLEGENDS | CHART_PORTRAIT | CHART_LANDSCAPE, wsFileName)
        /// </summary>
        public const int CM_EXPORTFILE = 53;
        /// <summary>
        /// i = com_Send(chart, CM_IMPORTFILE, dwExtendStyle, wsFileName)
        /// </summary>
        public const int CM_IMPORTFILE = 54;
        /// <summary>
        /// com_Send(chart, CM_NEW, 0, 0)
        /// </summary>
        public const int CM_NEW = 55;
        /// <summary>
        /// i = com_Send(chart, CM_WRITETEMPLATE, dwStyle, wsFileName)
        /// </summary>
        public const int CM_WRITETEMPLATE = 56;
        /// <summary>
        /// i = com_Send(chart, CM_READTEMPLATE, dwStyle, wsFileName)
        /// </summary>
        public const int CM_READTEMPLATE = 57;
        /// <summary>
        /// com_Send(chart, CM_GETSTATUS, 0, 0)
        /// </summary>
        public const int CM_GETSTATUS = 58;
        /// <summary>
        /// com_Send(chart, CM_SETRGBFONT, COLORREF clrFG, COLORREF clrBG)
        /// </summary>
        public const int CM_SETRGBFONT = 59;
        /// <summary>
        /// hwndEdit = com_Send(chart, CM_GETEDIT, CE_NUMERIC, CE_CENTERED);
        /// </summary>
        public const int CM_GETEDIT = 60;
        /// <summary>
        /// com_Send(chart, CM_COPYDATA, CHART_DATA, 0)
        /// </summary>
        public const int CM_COPYDATA = 61;
        /// <summary>
        /// com_Send(chart, CM_COPYBITMAP, 0, 0)
        /// </summary>
        public const int CM_COPYBITMAP = 62;
        /// <summary>
        /// com_Send(chart, CM_PRINT, 0, 0)
        /// </summary>
        public const int CM_PRINT = 63;
        /// <summary>
        /// com_Send(chart, CM_SETHFONT, 0, hFont)
        /// </summary>
        public const int CM_SETHFONT = 64;
        /// <summary>
        /// com_Send(chart, CM_SETFIXEDBKCOLOR, dValue, rgbColor)
        /// </summary>
        public const int CM_SETFIXEDBKCOLOR = 65;
        /// <summary>
        /// com_Send(chart, CM_GETLASTEXTRA, 0, 0)
        /// </summary>
        public const int CM_GETLASTEXTRA = 66;
        /// <summary>
        /// com_Send(chart, CM_SETLINEBKCOLOR, CI_HORZGRID | CI_VERTGRID | CI_2DLINE | CI_FIXED | CI_LOOPPOS |
        /// CI_HORZGRID2, elementOrColor)
        /// </summary>
        public const int CM_SETLINEBKCOLOR = 67;
        /// <summary>
        /// com_Send(chart, CM_SETTOOL, CTOOL_BKCOLOR | CTOOL_OPTIONS | CTOOL_MOVE, i)
        /// com_Send(chart, CM_SETTOOL, CTBS_BUTTON | CTBS_SEPARATOR | CTBS_MENU | CTBS_ICONCOMBO | CTBS_HWND | CTBS_DESTROY, Win64.MAKELPPARAM(i, j))
        /// </summary>
        public const int CM_SETTOOL = 68;
        /// <summary>
        /// com_Send(chart, CM_GETSERIEPOINT, Win64.MAKELPPARAM(i,j), value)
        /// </summary>
        public const int CM_GETSERIEPOINT = 69;
        /// <summary>
        /// com_Send(chart, CM_SETVERTGRIDGAP, Win64.MAKELPPARAM(i,j), c)
        /// </summary>
        public const int CM_SETVERTGRIDGAP = 70;
        /// <summary>
        /// com_Send(chart, CM_SETXLEGTYPE, CHART_LEGABCISSA | CHART_LEGRIGHT, 0)
        /// </summary>
        public const int CM_SETXLEGTYPE = 71;
        /// <summary>
        /// CM_LEGSTYLE has the same code 71 as CM_SETXLEGTYPE, so the chart receives identical
        /// messages whichever name is used, and a switch over CM_ codes cannot list both as case
        /// labels.
        /// </summary>
        public const int CM_LEGSTYLE = 71;
        /// <summary>
        /// com_Send(chart, CM_SETCONSTTYPE, CC_HIDETEXT | CC_HIDE, Win64.MAKELPPARAM(i, j))
        /// </summary>
        public const int CM_SETCONSTTYPE = 72;
        /// <summary>
        /// com_Send(chart, CM_SETITEMWIDTH, SetItem, value)
        /// </summary>
        public const int CM_SETITEMWIDTH = 73;
        /// <summary>
        /// com_Send(chart, CM_SETITEMCOLOR, SetItem, rgb)
        /// </summary>
        public const int CM_SETITEMCOLOR = 74;
        /// <summary>
        /// com_Send(chart, CM_SETITEMSTYLE, SetItem, style)
        /// </summary>
        public const int CM_SETITEMSTYLE = 75;
        /// <summary>
        /// com_Send(chart, CM_SHOWDIALOG, CDIALOG_GENERAL, 0)
        /// </summary>
        public const int CM_SHOWDIALOG = 76;
        /// <summary>
        /// com_Send(chart, CM_SETLEGENDWIDTH, i, value)
        /// </summary>
        public const int CM_SETLEGENDWIDTH = 77;
        /// <summary>
        /// CM_TOOLSIZE likewise equals CM_SETLEGENDWIDTH (77), with the same consequences for
        /// switches.
        /// </summary>
        public const int CM_TOOLSIZE = 77;
        /// <summary>
        /// com_Send(chart, CM_SCROLL, i, 0)
        /// </summary>
        public const int CM_SCROLL = 78;
        /// <summary>
        /// com_Send(chart, CM_BARBITMAP, i, DWORD_PTR hBitmap)
        /// </summary>
        public const int CM_BARBITMAP = 79;
        /// <summary>
        /// com_Send(chart, CM_MARKERSIZE, i, value)
        /// </summary>
        public const int CM_MARKERSIZE = 80;
        /// <summary>
        /// com_Send(chart, CM_MARKERVOLUME, i, value)
        /// </summary>
        public const int CM_MARKERVOLUME = 81;
        /// <summary>
        /// com_Send(chart,CM_DEPTH, dwValue, wValue)
        /// </summary>
        public const int CM_DEPTH = 82;
        /// <summary>
        /// com_Send(chart,CM_LIGHT, dwValue, wValue)
        /// </summary>
        public const int CM_LIGHT = 83;
        /// <summary>
        /// com_Send(chart, CM_SHAPE, i, style)
        /// </summary>
        public const int CM_SHAPE = 84;
        /// <summary>
        /// com_Send(chart, CM_MULTITYPE, type, actChart)
        /// </summary>
        public const int CM_MULTITYPE = 85;
        /// <summary>
        /// com_Send(chart, CM_MULTISHAPE, typeOfMulti, style)
        /// </summary>
        public const int CM_MULTISHAPE = 86;
        /// <summary>
        /// com_Send(chart, CM_GALLERYTOOL, src, dest)
        /// </summary>
        public const int CM_GALLERYTOOL = 87;
        /// <summary>
        /// com_Send(chart, CM_CLEARLEGEND, CHART_LEGEND | CHART_SERLEG |
        /// CHART_KEYLEG | CHART_KEYSER | CHART_FIXLEG | CHART_YLEG, 0);
        /// </summary>
        public const int CM_CLEARLEGEND = 88;
        /// <summary>
        /// com_Send(chart, CM_MAXVALUES, nValues, CHART_ADVISEDATA | CHART_ALLOWMORESERIES | CHART_UPDATEITEMS)
        /// </summary>
        public const int CM_MAXVALUES = 89;
        /// <summary>
        /// com_Send(chart, CM_REALTIMESTYLE, COD_VALUES | COD_CONSTANTS | COD_COLORS | COD_STRIPES, 0)
        /// </summary>
        public const int CM_REALTIMESTYLE = 90;
        /// <summary>
        /// Codes 91 to 94 carry no usage summary; the CM_ sequence runs without gaps from 1 to 109,
        /// each code one above the previous apart from the two shared values 71 and 77.
        /// </summary>
        public const int CM_EXPORT = 91;
        public const int CM_TBBITMAP = 92;
        public const int CM_TBITEMID = 93;
        public const int CM_TBITEMSTYLE = 94;
        /// <summary>
        /// com_Send(chart, CM_ENABLETBITEM, id, enable)
        /// </summary>
        public const int CM_ENABLETBITEM = 95;
        /// <summary>
        /// com_Send(chart, CM_MULTIYAXIS, CHART_MULTIYAXIS3D | CHART_MULTIYAXIS2D, (WORD)count)
        /// </summary>
        public const int CM_MULTIYAXIS = 96;
        /// <summary>
        /// com_Send(chart, CM_TOOLSTYLE, CTOOL_LEGEND | CTOOL_SERLEGEND | CTOOL_TB, CTS_HIDEFOCUS | CTS_WHITELINE | CTS_DELIMITER | ...)
        /// </summary>
        public const int CM_TOOLSTYLE = 97;
        /// <summary>
        /// com_Send(chart, CM_ZOOM, CHART_ZOOMXYAXIS | CHART_ZOOMYAXIS, value)
        /// </summary>
        public const int CM_ZOOM = 98;
        /// <summary>
        /// CM_SETITEMBKCOLOR (99) sits between CM_ZOOM and CM_IMPORT; of all CM_ codes OpenChart
        /// sends only CM_SETTYPE (1) and CM_IMPORT (100).
        /// </summary>
        public const int CM_SETITEMBKCOLOR = 99;
        /// <summary>
        /// com_Send(chart, CM_IMPORT, CHART_DATA | CHART_COMPRESSED |
        ///                            CHART_COLORMATCH | CHART_INTERNATIONAL,
        ///                            wsFileName)
        /// </summary>
        public const int CM_IMPORT = 100;
        /// <summary>
        /// com_Send(chart, CM_SEPARATESLICE, CHART_NORMAL, iSeries)
        /// </summary>
        public const int CM_SEPARATESLICE = 101;
        /// <summary>
        /// com_Send(chart, CM_GETPAINTINFO, GetPaintInfo.CPI_GETDC, 0);
        /// </summary>
        public const int CM_GETPAINTINFO = 102;
        /// <summary>
        /// com_Send(chart, CM_TOOLPOS, CTP_TOP | CTP_LEFT | CTP_BOTTOM | CTP_RIGHT | CTP_FIXED | CTP_FLOAT | CTP_SWITCH, 0))
        /// </summary>
        public const int CM_TOOLPOS = 103;
        /// <summary>
        /// com_Send(chart, CM_MULTIPOINT, i, count)
        /// </summary>
        public const int CM_MULTIPOINT = 104;
        /// <summary>
        /// com_Send(chart, CM_EXTTYPE, CHART_NOEXTREME | CHART_MINEXTREME | CHART_MAXEXTREME, dV)
        /// </summary>
        public const int CM_EXTTYPE = 105;
        /// <summary>
        /// com_Send(chart, CM_EXTSTYLE, CHART_NOEXTLINE | CHART_SOLIDEXTLINE | CHART_HASHEXTLINE, i)
        /// </summary>
        public const int CM_EXTSTYLE = 106;
        /// <summary>
        /// com_Send(chart, CM_MOUSECAPTURE, value, 0)
        /// </summary>
        public const int CM_MOUSECAPTURE = 107;
        /// <summary>
        /// com_Send(chart, CM_MULTILINESTYLE, CLS_NOLINE | CLS_SOLID | CLS_DASH | CLS_DOT | CLS_DASHDOT | CLS_DASHDOTDOT, 0)
        /// </summary>
        public const int CM_MULTILINESTYLE = 108;
        /// <summary>
        /// itemIndex = com_Send(chart, CM_CURRENTAXIS, CHART_AXISY1 | CHART_AXISY2 | CHART_AXISZ, 0)
        /// </summary>
        public const int CM_CURRENTAXIS = 109;

        /// <summary>
        /// Held in a long, 0x80000000 is the positive 2147483648; it does not fit an int, so
        /// passing it where an int is expected needs an unchecked cast or a uint parameter.
        /// </summary>
        public const long CHART_TRANSPARENT = 0x80000000;

        /// <summary>
        /// 0x4000 is a single bit, separate from CHART_TRANSPARENT's top bit.
        /// </summary>
        public const int CHART_PS_TRANSPARENT = 0x4000;

        /// <summary>
        /// CL_ flags are single bits from 0x1 to 0x400 that can be OR-ed together.
        /// </summary>
        public const int CL_NOTCLIPPED = 0x0001;
        public const int CL_NOTCHANGECOLOR = 0x0002;
        public const int CL_HIDE = 0x0004;
        /// <summary>
        /// CL_HIDEXLEG and CL_HIDE are both 0x4, so setting either one sets the other.
        /// </summary>
        public const int CL_HIDEXLEG = 0x0004;
        public const int CL_FORCESERLEG = 0x0008;
        public const int CL_GETLEGEND = 0x0010;
        public const int CL_HIDEYLEG = 0x0020;
        public const int CL_2LEVELS = 0x0040;
        public const int CL_VERTXLEG = 0x0080;
        public const int CL_SHOWZLEG = 0x0100;
        public const int CL_PIELEGEND = 0x0200; // display in pie chart the legend instead of xlegend
        public const int CL_SINGLELINE = 0x0400;
        /// <summary>
        /// CC_HIDETEXT and CC_HIDE are separate bits, so both together give 3.
        /// </summary>
        public const int CC_HIDETEXT = 0x01;
        public const int CC_HIDE = 0x02;
        /// <summary>
        /// CHART_GS flags are eleven single bits from 0x1 to 0x400, each combinable with the others
        /// by OR.
        /// </summary>
        public const long CHART_GSVALUES = 0x00000001;
        public const long CHART_GSLEGENDS = 0x00000002;
        public const long CHART_GSCOLORS = 0x00000004;
        public const long CHART_GSPATTERNS = 0x00000008;
        public const long CHART_GSPALETTE = 0x00000010;
        public const long CHART_GSPATTPAL = 0x00000020;
        public const long CHART_GSREADTEMP = 0x00000040;
        public const long CHART_GSREADFILE = 0x00000080;
        public const long CHART_GSGALLERY = 0x00000100;
        public const long CHART_GSOPTIONS = 0x00000200;
        public const long CHART_GSRESIZE = 0x00000400;
        /// <summary>
        /// CST_ mixes single bits with masks built from them: CST_FILE 0x3 = CST_IMPORT |
        /// CST_EXPORT, and CST_COPY 0xC = CST_COPYBITMAP | CST_COPYDATA.
        /// </summary>
        public const long CST_IMPORT = 0x00000001;
        public const long CST_EXPORT = 0x00000002;
        public const long CST_FILE = 0x00000003;
        public const long CST_COPYBITMAP = 0x00000004;
        public const long CST_COPYDATA = 0x00000008;
        public const long CST_COPY = 0x0000000C;
        public const long CST_PRINT = 0x00000010;
        /// <summary>
        /// CST_FILEEDIT 0x1F covers IMPORT, EXPORT, COPYBITMAP, COPYDATA and PRINT (0x1 + 0x2 + 0x4
        /// + 0x8 + 0x10).
        /// </summary>
        public const long CST_FILEEDIT = 0x0000001F;
        public const long CST_SPACE1 = 0x00000020;
        public const long CST_GALLERY = 0x00000040;
        public const long CST_SPACECOMBO = 0x00000080;
        public const long CST_COLOR = 0x00000100;
        /// <summary>
        /// Written with seven hex digits, but 0x0000200 is the single bit 0x200 like its
        /// neighbours.
        /// </summary>
        public const long CST_SPACE2 = 0x0000200;
        public const long CST_3D = 0x00000400;
        public const long CST_ROTATE = 0x00000800;
        public const long CST_CLUSTER = 0x00001000;
        public const long CST_ZOOM = 0x00002000;
        /// <summary>
        /// CST_VIEW 0x3C00 = CST_3D | CST_ROTATE | CST_CLUSTER | CST_ZOOM (0x400 + 0x800 + 0x1000 +
        /// 0x2000); CST_SPACE3 at 0x4000 lies just outside it.
        /// </summary>
        public const long CST_VIEW = 0x00003C00;
        public const long CST_SPACE3 = 0x00004000;
        public const long CST_LEGEND = 0x00008000;
        public const long CST_SERLEGEND = 0x00010000;
        public const long CST_VGRID = 0x00020000;
        public const long CST_HGRID = 0x00040000;
        /// <summary>
        /// CST_LEGGRID 0x78000 = CST_LEGEND | CST_SERLEGEND | CST_VGRID | CST_HGRID (0x8000 +
        /// 0x10000 + 0x20000 + 0x40000).
        /// </summary>
        public const long CST_LEGGRID = 0x00078000;
        public const long CST_SPACE4 = 0x00080000;
        public const long CST_TITLES = 0x00100000;
        public const long CST_FONTS = 0x00200000;
        public const long CST_TOOLS = 0x00400000;
        public const long CST_OPTIONS = 0x00800000;
        /// <summary>
        /// CST_OTHER 0xF80000 = CST_SPACE4 | CST_TITLES | CST_FONTS | CST_TOOLS | CST_OPTIONS; for
        /// any of these masks, (value &amp; mask) == mask checks that every member bit is set,
        /// while != 0 checks for at least one.
        /// </summary>
        public const long CST_OTHER = 0x00F80000;
        /// <summary>
        /// CSG_ bits use the same numbers as the CS_CH bits for the first nine kinds and continue
        /// to CSG_BARHORZ 0x2000; CSG_DOUGHNUT 0x1000 is 1 &lt;&lt; (13 - 1), matching DOUGHNUT =
        /// 13 in Win32GalleryTypes.
        /// </summary>
        public const long CSG_LINE = 0x00000001;
        public const long CSG_BAR = 0x00000002;
        public const long CSG_SPLINE = 0x00000004;
        public const long CSG_MARK = 0x00000008;
        public const long CSG_PIE = 0x00000010;
        public const long CSG_AREA = 0x00000020;
        public const long CSG_PARETO = 0x00000040;
        public const long CSG_SCATTER = 0x00000080;
        public const long CSG_HILOW = 0x00000100;
        public const long CSG_SURFACE = 0x00000200;
        public const long CSG_POLAR = 0x00000400;
        public const long CSG_CUBE = 0x00000800;
        public const long CSG_DOUGHNUT = 0x00001000;
        public const long CSG_BARHORZ = 0x00002000;
        /// <summary>
        /// CSG_ALL sets all 32 bits, not only the fourteen named gallery bits.
        /// </summary>
        public const long CSG_ALL = 0xFFFFFFFF;
        /// <summary>
        /// CF_ font values pack three fields: style bits 0x100 to 0x800 (mask 0xF00), a family
        /// counted in 0x1000 steps (mask 0xF000), and a face counted in 0x10000 steps (mask
        /// 0xF0000); bold Swiss Courier is 0x100 | 0x2000 | 0x10000 = 0x12100.
        /// </summary>
        public const long CF_BOLD = 0x00000100;
        public const long CF_ITALIC = 0x00000200;
        public const long CF_UNDERLINE = 0x00000400;
        public const long CF_STRIKEOUT = 0x00000800;
        /// <summary>
        /// CF_FDONTCARE and CF_ARIAL are both 0, so OR-ing them changes nothing; a value with no
        /// family or face bits set reads as these two.
        /// </summary>
        public const long CF_FDONTCARE = 0x00000000;
        public const long CF_FROMAN = 0x00001000;
        public const long CF_FSWISS = 0x00002000;
        /// <summary>
        /// Families are counted values, not bits: CF_FMODERN 0x3000 equals CF_FROMAN | CF_FSWISS,
        /// so OR-ing two families produces a third, and only one may be chosen.
        /// </summary>
        public const long CF_FMODERN = 0x00003000;
        public const long CF_FSCRIPT = 0x00004000;
        public const long CF_FDECORATIVE = 0x00005000;
        public const long CF_ARIAL = 0x00000000;
        public const long CF_COURIER = 0x00010000;
        public const long CF_COURIERNEW = 0x00020000;
        /// <summary>
        /// Faces behave the same way: CF_HELVETICA 0x30000 equals CF_COURIER | CF_COURIERNEW, so
        /// pick one face and read it back with value &amp; 0xF0000.
        /// </summary>
        public const long CF_HELVETICA = 0x00030000;
        public const long CF_MODERN = 0x00040000;
        public const long CF_ROMAN = 0x00050000;
        public const long CF_SCRIPT = 0x00060000;
        public const long CF_SYMBOL = 0x00070000;
        public const long CF_TIMES = 0x00080000;
        public const long CF_TIMESNEWR = 0x00090000;
        public const long CF_WINGDINGS = 0x000A0000;

        /// <summary>
        /// COD_VALUES to COD_STATUSITEMS are counted codes 1 to 7 in the low bits, not flags:
        /// COD_COLORS 3 equals COD_VALUES | COD_CONSTANTS. The modifiers from COD_RESETMINMAX 0x80
        /// upward are bits that do not overlap those low codes.
        /// </summary>
        public const long COD_VALUES = 0x00000001;
        public const long COD_CONSTANTS = 0x00000002;
        public const long COD_COLORS = 0x00000003;
        public const long COD_STRIPES = 0x00000004;
        public const long COD_INIVALUES = 0x00000005;
        public const long COD_XVALUES = 0x00000006;
        public const long COD_STATUSITEMS = 0x00000007;
        public const long COD_SCROLLLEGEND = 0x00004000;
        public const long COD_NOINVALIDATE = 0x00002000;
        public const long COD_SMOOTH = 0x00001000;
        public const long COD_REMOVE = 0x00000800;
        public const long COD_ADDPOINTS = 0x00000400;
        /// <summary>
        /// COD_REALTIMESCROLL 0x300 includes the COD_REALTIME bit 0x100 plus 0x200, so setting it
        /// also sets COD_REALTIME.
        /// </summary>
        public const long COD_REALTIMESCROLL = 0x00000300;
        public const long COD_REALTIME = 0x00000100;
        public const long COD_RESETMINMAX = 0x00000080;
        /// <summary>
        /// COD_UNKNOWN 0xFFFF sets all low 16 bits and so overlaps every code and modifier above;
        /// COD_UNCHANGE is 0.
        /// </summary>
        public const long COD_UNKNOWN = 0x0000FFFF;
        public const long COD_UNCHANGE = 0x00000000;
        /// <summary>
        /// CR_ results split by sign: five negative codes from -1 to -5 and four non-negative ones
        /// from 0 to 3, so a test for &lt; 0 picks out exactly the negative group.
        /// </summary>
        public const long CR_OUTRANGE = -1;
        public const long CR_NOOPEN = -2;
        public const long CR_FAIL = -3;
        public const long CR_INVALID = -4;
        public const long CR_BADCODE = -5;
        public const long CR_SUCCESS = 0x00000000;
        public const long CR_NEW = 0x00000001;
        public const long CR_KEEPALL = 0x00000002;
        public const long CR_LOSTLAST = 0x00000003;
        /// <summary>
        /// CRT_LOOPPOS and CRT_NOWAITARROW are separate bits, combinable to 3.
        /// </summary>
        public const int CRT_LOOPPOS = 0x0001;
        public const int CRT_NOWAITARROW = 0x0002;
        /// <summary>
        /// CPAINT_PRINT 1 and CPAINT_BKGND 2 are separate bits, combinable to 3.
        /// </summary>
        public const int CPAINT_BKGND = 0x0002;
        public const int CPAINT_PRINT = 0x0001;
        /// <summary>
        /// CTOOL_ bits start at 0x1000, clear of the ToolStyleOrSize indices 0 to 2, so they do not
        /// overlap those indices in one value.
        /// </summary>
        public const int CTOOL_BKCOLOR = 0x1000;
        public const int CTOOL_OPTIONS = 0x2000;
        public const int CTOOL_MOVE = 0x4000;
        /// <summary>
        /// CTBS_ mixes single bits with composites: CTBS_HWND 0x88 contains the CTBS_ICONCOMBO bit
        /// 0x08, and CTBS_GROUP2STATE 0x3000 = CTBS_GROUP | CTBS_2STATE, so test these with
        /// equality on the masked value rather than a single-bit check.
        /// </summary>
        public const int CTBS_BUTTON = 0x0001;
        public const int CTBS_SEPARATOR = 0x0002;
        public const int CTBS_MENU = 0x0004;
        public const int CTBS_ICONCOMBO = 0x0008;
        public const int CTBS_HWND = 0x0088;
        public const int CTBS_DESTROY = 0x0010;
        public const int CTBS_REPEAT = 0x0800;
        public const int CTBS_GROUP = 0x1000;
        public const int CTBS_2STATE = 0x2000;
        public const int CTBS_GROUP2STATE = 0x3000;
        public const int CTBS_HEAD = 0x4000;
        /// <summary>
        /// CTS_ style bits run from 0x8000 to 0x8000000 and do not overlap the CTBS_ values, which
        /// stop at 0x4000.
        /// </summary>
        public const int CTS_HIDEFOCUS = 0x8000;
        public const int CTS_WHITELINE = 0x10000;
        public const int CTS_DELIMITER = 0x20000;
        public const int CTS_SIZEABLE = 0x40000;
        public const int CTS_HORZLAYER = 0x80000;
        public const int CTS_VERTLAYER = 0x100000;
        public const int CTS_SIZELAYER = 0x200000;
        public const int CTS_DBLCLKS = 0x400000;
        public const int CTS_DOCKABLE = 0x800000;
        public const int CTS_SPLITTER = 0x1000000;
        public const int CTS_3DFRAME = 0x2000000;
        public const int CTS_BORDERLAYER = 0x4000000;
        public const int CTS_BORDERIFLAYER = 0x8000000;
        /// <summary>
        /// CTP_ positions 0 to 4 are counted values, not bits; CTP_FLOAT and CTP_SWITCH sit at
        /// 32767 and 32766, the largest signed 16-bit values, well away from the small positions.
        /// </summary>
        public const int CTP_TOP = 0;
        public const int CTP_LEFT = 1;
        public const int CTP_BOTTOM = 2;
        public const int CTP_RIGHT = 3;
        public const int CTP_FIXED = 4;
        public const int CTP_FLOAT = 32767;
        public const int CTP_SWITCH = 32766;

        /// <summary>
        /// CHART_L values are six bits from 0x1 to 0x20 and CHART_TB values three bits from 0x1 to
        /// 0x4; the two groups reuse the same numbers.
        /// </summary>
        public const int CHART_LWORDBREAK = 0x0001;
        public const int CHART_LSKIPEMPTY = 0x0002;
        public const int CHART_LSHOWMENU = 0x0004;
        public const int CHART_LOPTIONSDLG = 0x0008;
        public const int CHART_LRIGHTALIGN = 0x0010;
        public const int CHART_LNOCOLOR = 0x0020;
        public const int CHART_TBBALLOON = 0x0001;
        public const int CHART_TBSTANDARD = 0x0002;
        public const int CHART_TBNOTOOLTIPS = 0x0004;

        /// <summary>
        /// Every CFX_ID is an offset from CFX_ID_FIRST (29440), so changing this base moves all of
        /// them together; for example CFX_ID_PRINT is 29440 + 19 = 29459.
        /// </summary>
        public const int CFX_ID_FIRST = 29440;
        public const int CFX_ID_CLOSE = CFX_ID_FIRST + 1;
        public const int CFX_ID_EXPORTDATA = CFX_ID_FIRST + 2;
        public const int CFX_ID_EXPORTBITMAP = CFX_ID_FIRST + 3;
        public const int CFX_ID_LEGEND = CFX_ID_FIRST + 4;
        public const int CFX_ID_SERIESLEGEND = CFX_ID_FIRST + 5;
        public const int CFX_ID_TOOLBAR = CFX_ID_FIRST + 6;
        public const int CFX_ID_PALETTE = CFX_ID_FIRST + 7;
        public const int CFX_ID_PATTERN = CFX_ID_FIRST + 8;
        public const int CFX_ID_STATUS = CFX_ID_FIRST + 9;
        public const int CFX_ID_DATAEDITOR = CFX_ID_FIRST + 10;
        public const int CFX_ID_3D = CFX_ID_FIRST + 11;
        public const int CFX_ID_CLUSTER = CFX_ID_FIRST + 12;
        public const int CFX_ID_HORZGRID = CFX_ID_FIRST + 13;
        public const int CFX_ID_VERTGRID = CFX_ID_FIRST + 14;
        public const int CFX_ID_ZOOM = CFX_ID_FIRST + 15;
        public const int CFX_ID_GALLERY = CFX_ID_FIRST + 16;
        public const int CFX_ID_COLOR = CFX_ID_FIRST + 17;
        public const int CFX_ID_TOOLS = CFX_ID_FIRST + 18;
        public const int CFX_ID_PRINT = CFX_ID_FIRST + 19;
        public const int CFX_ID_HELPCONTENTS = CFX_ID_FIRST + 20;
        public const int CFX_ID_HELPHOWTOUSE = CFX_ID_FIRST + 21;
        public const int CFX_ID_EXPORTMETAFILE = CFX_ID_FIRST + 22;
        public const int CFX_ID_APPLY = CFX_ID_FIRST + 23;
        /// <summary>
        /// Gallery IDs follow Win32GalleryTypes as offset = 79 + gallery: LINE (1) gives 29520 and
        /// DOUGHNUT (13) gives 29532, while CFX_ID_HORZBAR at offset 93 has no gallery member.
        /// </summary>
        public const int CFX_ID_LINE = CFX_ID_FIRST + 80;
        public const int CFX_ID_BAR = CFX_ID_FIRST + 81;
        public const int CFX_ID_SPLINE = CFX_ID_FIRST + 82;
        public const int CFX_ID_MARK = CFX_ID_FIRST + 83;
        public const int CFX_ID_PIE = CFX_ID_FIRST + 84;
        public const int CFX_ID_AREA = CFX_ID_FIRST + 85;
        public const int CFX_ID_PARETO = CFX_ID_FIRST + 86;
        public const int CFX_ID_SCATTER = CFX_ID_FIRST + 87;
        public const int CFX_ID_HILOW = CFX_ID_FIRST + 88;
        public const int CFX_ID_SURFACE = CFX_ID_FIRST + 89;
        public const int CFX_ID_POLAR = CFX_ID_FIRST + 90;
        public const int CFX_ID_CUBE = CFX_ID_FIRST + 91;
        public const int CFX_ID_DOUGHNUT = CFX_ID_FIRST + 92;
        public const int CFX_ID_HORZBAR = CFX_ID_FIRST + 93;
        /// <summary>
        /// The dialog range spans offsets 256 to 511 (29696 to 29951); CFX_ID_ROTATE shares 29696
        /// with CFX_ID_DLGFIRST, and CFX_ID_LAST equals CFX_ID_DLGLAST.
        /// </summary>
        public const int CFX_ID_DLGFIRST = CFX_ID_FIRST + 256;
        public const int CFX_ID_DLGLAST = CFX_ID_FIRST + 511;
        public const int CFX_ID_ROTATE = CFX_ID_FIRST + 256;
        public const int CFX_ID_OPTIONS = CFX_ID_FIRST + 257;
        public const int CFX_ID_EDITTITLES = CFX_ID_FIRST + 258;
        public const int CFX_ID_PAGESETUP = CFX_ID_FIRST + 259;
        public const int CFX_ID_DLGPRINT = CFX_ID_FIRST + 260;
        public const int CFX_ID_EXPORTFILE = CFX_ID_FIRST + 261;
        public const int CFX_ID_IMPORTFILE = CFX_ID_FIRST + 262;
        public const int CFX_ID_EXPORTTEMPLATE = CFX_ID_FIRST + 263;
        public const int CFX_ID_IMPORTTEMPLATE = CFX_ID_FIRST + 264;
        public const int CFX_ID_ABOUT = CFX_ID_FIRST + 265;
        public const int CFX_ID_GENERAL = CFX_ID_FIRST + 266;
        public const int CFX_ID_SERIES = CFX_ID_FIRST + 267;
        public const int CFX_ID_SCALE = CFX_ID_FIRST + 268;
        public const int CFX_ID_FONTS = CFX_ID_FIRST + 269;
        public const int CFX_ID_FONTLT = CFX_ID_FIRST + 270;
        public const int CFX_ID_FONTRT = CFX_ID_FIRST + 271;
        public const int CFX_ID_FONTTT = CFX_ID_FIRST + 272;
        public const int CFX_ID_FONTBT = CFX_ID_FIRST + 273;
        public const int CFX_ID_FONTXL = CFX_ID_FIRST + 274;
        public const int CFX_ID_FONTYL = CFX_ID_FIRST + 275;
        public const int CFX_ID_FONTFX = CFX_ID_FIRST + 276;
        public const int CFX_ID_FONTLY = CFX_ID_FIRST + 277;
        public const int CFX_ID_FONTVAL = CFX_ID_FIRST + 278;
        public const int CFX_ID_LAST = CFX_ID_FIRST + 511;
        /// <summary>
        /// The reserved range runs from offset 512 to 1023 (29952 to 30463), and CFX_ID_TOOLTIP is
        /// its first value.
        /// </summary>
        public const int CFX_ID_RESERVEDFIRST = CFX_ID_FIRST + 512;
        public const int CFX_ID_TOOLTIP = CFX_ID_FIRST + 512;
        public const int CFX_ID_RESERVEDLAST = CFX_ID_FIRST + 1023;

        /// <summary>
        /// CDIALOG_ names alias CFX_ID values, so a dialog is identified by the same number as its
        /// command: CDIALOG_EXPORTFILE is 29701, CDIALOG_PRINT 29700 and CDIALOG_GENERAL 29440 +
        /// 266 = 29706.
        /// </summary>
        public const int CDIALOG_EXPORTFILE = CFX_ID_EXPORTFILE;
        public const int CDIALOG_IMPORTFILE = CFX_ID_IMPORTFILE;
        public const int CDIALOG_WRITETEMPLATE = CFX_ID_EXPORTTEMPLATE;
        public const int CDIALOG_READTEMPLATE = CFX_ID_IMPORTTEMPLATE;
        public const int CDIALOG_PAGESETUP = CFX_ID_PAGESETUP;
        public const int CDIALOG_ABOUT = CFX_ID_ABOUT;
        public const int CDIALOG_OPTIONS = CFX_ID_OPTIONS;
        public const int CDIALOG_EDITTITLES = CFX_ID_EDITTITLES;
        public const int CDIALOG_FONTS = CFX_ID_FONTS;
        public const int CDIALOG_ROTATE = CFX_ID_ROTATE;
        public const int CDIALOG_GENERAL = CFX_ID_GENERAL;
        public const int CDIALOG_SERIES = CFX_ID_SERIES;
        public const int CDIALOG_SCALE = CFX_ID_SCALE;
        public const int CDIALOG_PRINT = CFX_ID_DLGPRINT;


        /// <summary>
        /// Colors are numbered 1 to 16 with no 0 member, so default(ChartColor) is 0 and matches no
        /// named color.
        /// </summary>
        public enum ChartColor
        {
            CHART_WHITE = 1,
            CHART_BLACK = 2,
            CHART_LTGRAY = 3,
            CHART_DKGRAY = 4,
            CHART_RED = 5,
            CHART_DKRED = 6,
            CHART_BLUE = 7,
            CHART_DKBLUE = 8,
            CHART_GREEN = 9,
            CHART_DKGREEN = 10,
            CHART_CYAN = 11,
            CHART_DKCYAN = 12,
            CHART_YELLOW = 13,
            CHART_DKYELLOW = 14,
            CHART_VIOLET = 15,
            CHART_DKVIOLET = 16,
        }

        /// <summary>
        /// Values 0 to 5 are indices, not bits: CHART_LEGEND is 0, so OR-ing it with another member
        /// returns that member and cannot combine the two.
        /// </summary>
        public enum ClearLegend
        {
            CHART_LEGEND = 0,
            CHART_SERLEG = 1,
            CHART_KEYLEG = 2,
            CHART_KEYSER = 3,
            CHART_FIXLEG = 4,
            CHART_YLEG = 5,
        }
        /// <summary>
        /// Indices 0 to 3; the members are int-backed, so a cast to uint is needed wherever they
        /// feed a uint parameter.
        /// </summary>
        public enum Get
        {
            CHART_GVALUES = 0,
            CHART_GINIVALUES = 1,
            CHART_GXVALUES = 2,
            CHART_GCONST = 3,
        }
        /// <summary>
        /// Thirteen indices from 0 to 12 with no gaps; CPI_GETDC and CPI_RELEASEDC are 0 and 1.
        /// </summary>
        public enum GetPaintInfo
        {
            CPI_GETDC = 0,
            CPI_RELEASEDC = 1,
            CPI_PIXELTOMARKER = 2,
            CPI_MARKERTOPIXEL = 3,
            CPI_VALUETOPIXEL = 4,
            CPI_PIXELTOVALUE = 5,
            CPI_POSITION = 6,
            CPI_DIMENSION = 7,
            CPI_PRINTINFO = 8,
            CPI_SCROLLINFO = 9,
            CPI_3DINFO = 10,
            CPI_3DTO2D = 11,
            CPI_SCREENTOCHART = 12,
        }
        /// <summary>
        /// Seventeen indices from 0 to 16; the second-axis variants MIN2, MAX2, GAP2 and SCALE2 sit
        /// at 10 to 13, not beside their first-axis counterparts at 0 to 3.
        /// </summary>
        public enum GetSetAdm
        {
            CSA_MIN = 0,
            CSA_MAX = 1,
            CSA_GAP = 2,
            CSA_SCALE = 3,
            CSA_YLEGGAP = 4,
            CSA_PIXXVALUE = 5,
            CSA_XMIN = 6,
            CSA_XMAX = 7,
            CSA_XGAP = 8,
            CSA_LOGBASE = 9,
            CSA_MIN2 = 10,
            CSA_MAX2 = 11,
            CSA_GAP2 = 12,
            CSA_SCALE2 = 13,
            CSA_XSCALE = 14,
            CSA_LOGBASE2 = 15,
            CSA_LOGBASEX = 16,
        }
        /// <summary>
        /// Three-value order: HLC_CLOSE is 1 here but OHLC_CLOSE is 2 below, so indices from one
        /// enum cannot be reused for the other.
        /// </summary>
        public enum HiLowClose
        {
            HLC_LOW = 0,
            HLC_CLOSE = 1,
            HLC_HIGH = 2,
        }
        /// <summary>
        /// OpenChart passes CHART_CFXFILE (3) as wParam of CM_IMPORT, converting it through int to
        /// IntPtr.
        /// </summary>
        public enum ImportExport
        {
            CHART_DATA = 0,
            CHART_BITMAP = 1,
            CHART_METAFILE = 2,
            CHART_CFXFILE = 3,
            CHART_CFXTEMPLATE = 4,
            CHART_INTERNALFILE = 5,
            CHART_INTERNALTEMPLATE = 6,
        }
        /// <summary>
        /// Four-value order with OHLC_OPEN inserted at 1, which shifts close and high up by one
        /// compared with HiLowClose.
        /// </summary>
        public enum OpenHiLowClose
        {
            OHLC_LOW = 0,
            OHLC_OPEN = 1,
            OHLC_CLOSE = 2,
            OHLC_HIGH = 3,
        }
        /// <summary>
        /// Four indices 0 to 3; CHART_BALLOONCLK is 0, so an unset value reads as that member.
        /// </summary>
        public enum SetClick
        {
            CHART_BALLOONCLK = 0,
            CHART_DIALOGCLK = 1,
            CHART_NONECLK = 2,
            CHART_MENUCLK = 3,
        }
        /// <summary>
        /// Two indices, 0 and 1; the CM_SETCOLOR summary takes one of them as wParam.
        /// </summary>
        public enum SetColor
        {
            CHART_FGROUND = 0,
            CHART_BGROUND = 1,
        }
        /// <summary>
        /// CD_ALL is 0, like the first member of most enums here, so OR-ing it with another index
        /// returns that index unchanged.
        /// </summary>
        public enum SetDecimals
        {
            CD_ALL = 0,
            CD_VALUES = 1,
            CD_YLEG = 2,
            CD_XLEG = 3,
            CD_YLEG2 = 4,
        }
        /// <summary>
        /// Ten indices from 0 to 9 that name a text position, separate from the CF_ bit fields that
        /// describe the font itself.
        /// </summary>
        public enum SetFont
        {
            CHART_LEFTFT = 0,
            CHART_RIGHTFT = 1,
            CHART_TOPFT = 2,
            CHART_BOTTOMFT = 3,
            CHART_XLEGFT = 4,
            CHART_YLEGFT = 5,
            CHART_FIXEDFT = 6,
            CHART_LEGENDFT = 7,
            CHART_VALUESFT = 8,
            CHART_POINTFT = 9,
        }
        /// <summary>
        /// CHART_ALLGAP is 4, a separate index rather than the OR of the four sides, since 0 | 1 |
        /// 2 | 3 would be 3.
        /// </summary>
        public enum SetGap
        {
            CHART_LEFTGAP = 0,
            CHART_RIGHTGAP = 1,
            CHART_TOPGAP = 2,
            CHART_BOTTOMGAP = 3,
            CHART_ALLGAP = 4,
        }
        /// <summary>
        /// CHART_BOTHGRID 3 equals CHART_HORZGRID | CHART_VERTGRID, so the first four values behave
        /// as two bits, and CHART_GRIDY2 4 is a third bit.
        /// </summary>
        public enum SetGrid
        {
            CHART_NOGRID = 0,
            CHART_HORZGRID = 1,
            CHART_VERTGRID = 2,
            CHART_BOTHGRID = 3,
            CHART_GRIDY2 = 4,
        }
        /// <summary>
        /// These CI_ names live inside the enum while the CM_SETLINEWIDTH summaries write them
        /// bare, so code must qualify them as SetItem.CI_HORZGRID and cast them to int before
        /// converting to IntPtr.
        /// </summary>
        public enum SetItem
        {
            CI_HORZGRID = 0,
            CI_VERTGRID = 1,
            CI_2DLINE = 2,
            CI_FIXED = 3,
            CI_LOOPPOS = 4,
            CI_HORZGRID2 = 5,
        }
        /// <summary>
        /// Five styles 0 to 4 shared by items, lines and fixed lines, with CHART_SOLID as the 0
        /// default.
        /// </summary>
        public enum SetItemOrLineOrFixedStyle
        {
            CHART_SOLID = 0,
            CHART_DASH = 1,
            CHART_DOT = 2,
            CHART_DASHDOT = 3,
            CHART_DASHDOTDOT = 4,
        }
        /// <summary>
        /// Seven marker indices 0 to 6, with CHART_NONEMK as the 0 default.
        /// </summary>
        public enum SetPointType
        {
            CHART_NONEMK = 0,
            CHART_RECTMK = 1,
            CHART_CIRCLEMK = 2,
            CHART_TRIANGLEMK = 3,
            CHART_MARBLEMK = 4,
            CHART_CUBEMK = 5,
            CHART_MANYMK = 6,
        }
        /// <summary>
        /// Three indices 0 to 2; CHART_CSSOLID is 0 and so the default.
        /// </summary>
        public enum SetScheme
        {
            CHART_CSSOLID = 0,
            CHART_CSBWPATTERN = 1,
            CHART_CSPATTERN = 2,
        }
        /// <summary>
        /// Three indices 0 to 2; CHART_NOSTACKED is 0 and so the default.
        /// </summary>
        public enum SetStacked
        {
            CHART_NOSTACKED = 0,
            CHART_STACKED = 1,
            CHART_STACKED100 = 2,
        }
        /// <summary>
        /// OpenChart uses CHART_REMOVE (2) as wParam of CM_SETTYPE; CHART_ADD is 0, so the three
        /// are alternatives, not bits.
        /// </summary>
        public enum SetStyleOrType
        {
            CHART_ADD = 0,
            CHART_SET = 1,
            CHART_REMOVE = 2,
        }
        /// <summary>
        /// Four title positions 0 to 3, in the same left, right, top, bottom order as SetGap and
        /// SetFont.
        /// </summary>
        public enum SetTitle
        {
            CHART_LEFTTIT = 0,
            CHART_RIGHTTIT = 1,
            CHART_TOPTIT = 2,
            CHART_BOTTOMTIT = 3,
        }
        /// <summary>
        /// Three indices 0 to 2, so CTOOL_LEGEND (0) adds nothing when OR-ed and the three are used
        /// one at a time.
        /// </summary>
        public enum ToolStyleOrSize
        {
            CTOOL_LEGEND = 0,
            CTOOL_SERLEGEND = 1,
            CTOOL_TB = 2,
        }

        /// <summary>
        /// OpenChart creates with LINE (1); values run 0 to 13 without gaps, and CHART_USERTYPE 0
        /// is the default(Win32GalleryTypes) value.
        /// </summary>
        public enum Win32GalleryTypes
        {
            CHART_USERTYPE = 0,
            LINE = 1,
            BAR = 2,
            SPLINE = 3,
            MARK = 4,
            PIE = 5,
            AREA = 6,
            PARETO = 7,
            SCATTER = 8,
            HILOW = 9,
            SURFACE = 10,
            POLAR = 11,
            CUBE = 12,
            DOUGHNUT = 13,
        }

        /// <summary>
        /// Sequential layout of three ints gives a 12-byte block in x, y, z order; the fields are
        /// private and there is no constructor, so outside the struct only the zero point can be
        /// created.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT3D
        {
            private int x;
            private int y;
            private int z;
        }

        /// <summary>
        /// C# structs default to sequential layout without an attribute, and the field order
        /// follows the Win32 PAINTSTRUCT; with every field private, a caller can only pass default
        /// values to chart_Paint.
        /// </summary>
        public struct PAINTSTRUCT
        {
            private IntPtr hdc;         // the display context for the painting
            private bool fErase;        // TRUE if the background must be erased
            private NativeMethods.RECT rcPaint;      // define the upper-left and lower-right corners of the rectangle in which the painting is requested
            private bool fRestore;      // reserved
            private bool fIncUpdate;    // reserved
            private byte[] rgbReserved; // reserved

        }

    }


}
