using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public class Operator10StartTests
    {
        const string MainKey = @"Software\ZendeLiaSoftware\Operator10_WAS\Main", OptionsKey = @"Software\ZendeLiaSoftware\Operator10_WAS\Options";

        /// <summary>The main window behind the licence check: its Load, which holds the check, is skipped.</summary>
        class BehindTheCheck : frmOperator10
        {
            public BehindTheCheck() : base(null, null) { }
            protected override void OnLoad(EventArgs e) { }
        }

        // Operator10.exe, started on the database the registry names (as Open Database leaves it), reads op10.dat
        // (the WAS keys), opens the licence database that database names and ends at the code's licence message:
        // no keycode is stored. The code exits the process after the message, so the program runs as its own
        // process and the message is read off its window on the X display.
        [Fact]
        public void AStartWithoutAKeycodeEndsAtTheLicenceMessage() => OnTheSharedDatabase(() =>
        {
            Process program = null;
            try
            {
                program = Process.Start(new ProcessStartInfo("mono", "\"" + Exe("Operator10.exe") + "\"") { UseShellExecute = false });
                string message = null;
                for (int i = 0; i < 120 && message == null && !program.HasExited; i++)
                {
                    Thread.Sleep(500);
                    message = X11.WindowNames().FirstOrDefault(n => n.StartsWith("The license database"));
                }
                Assert.Equal(Message, message);
            }
            finally
            {
                if (program != null && !program.HasExited) { program.Kill(); program.WaitForExit(); }
            }
        });

        const string Message = "The license database 'WAS123456' does not contain a keycode.";
        static string Exe(string name) => Path.Combine(Path.GetDirectoryName(typeof(frmOperator10).Assembly.Location), name);

        /// <summary>Runs a start with the registry naming the shared database and the update check off; the values are put back after.</summary>
        static void OnTheSharedDatabase(Action start)
        {
            var db = Database.Shared;
            var saved = new[] { (MainKey, "ServerName"), (MainKey, "DbName"), (MainKey, "ProviderType"), (OptionsKey, "CheckForUpdates") }
                .Select(v => (v.Item1, v.Item2, Value: Registry.CurrentUser.CreateSubKey(v.Item1).GetValue(v.Item2))).ToList();
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(MainKey)) { key.SetValue("ServerName", Database.Server); key.SetValue("DbName", db.DataDb); key.SetValue("ProviderType", (int)DBProviderType.Pervasive); }
                using (var key = Registry.CurrentUser.CreateSubKey(OptionsKey)) key.SetValue("CheckForUpdates", "0");
                start();
            }
            finally
            {
                foreach (var (path, name, value) in saved)
                    using (var key = Registry.CurrentUser.CreateSubKey(path))
                        if (value == null) key.DeleteValue(name, false); else key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Starts a program of the suite as its own process, presses its message box's OK (Enter, while the box is there: a
        /// window can have its name before it is shown) and returns its exit code once it has quit, which shows an exception
        /// after the message.
        /// </summary>
        internal static int ExitCodeAfterOk(string exe, string arguments, string message)
        {
            using (var program = Process.Start(new ProcessStartInfo("mono", "\"" + Exe(exe) + "\" " + arguments) { UseShellExecute = false }))
            {
                try
                {
                    bool answered = false;
                    for (int i = 0; i < 120 && !program.WaitForExit(500); i++)
                        answered |= X11.Press(message, X11.Return);
                    Assert.True(answered, "no message " + message);
                    Assert.True(program.HasExited, "the program did not quit");
                }
                finally
                {
                    if (!program.HasExited) { program.Kill(); program.WaitForExit(); }
                }
                return program.ExitCode;
            }
        }

        /// <summary>DataView.exe or Charts.exe started on the shared database, as the main program's start above, to its licence message.</summary>
        internal static int ExitCodeAfterTheLicenceMessage(string exe)
        {
            int exitCode = -1;
            OnTheSharedDatabase(() => exitCode = ExitCodeAfterOk(exe, "", Message));
            return exitCode;
        }

        /// <summary>
        /// The names (titles, control texts) of the windows on the X display, as Mono's WinForms sets them, and a key
        /// pressed in one of them, as the keyboard sends it, for a program running as its own process.
        /// </summary>
        internal static class X11
        {
            [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
            [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
            [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
            [DllImport("libX11.so.6")] static extern int XFree(IntPtr data);
            [DllImport("libX11.so.6")] static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
            [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr w, bool propagate, IntPtr mask, ref XKeyEvent e);
            [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);

            /// <summary>Xlib's XKeyEvent, in an XEvent's 24 longs.</summary>
            [StructLayout(LayoutKind.Sequential, Size = 192)]
            struct XKeyEvent
            {
                public int type; public IntPtr serial; public int send_event; public IntPtr display, window, root, subwindow, time;
                public int x, y, x_root, y_root; public uint state, keycode; public int same_screen;
            }

            public const int Return = 0xff0d;

            public static List<string> WindowNames()
            {
                var windows = new List<(IntPtr Window, string Name)>();
                IntPtr display = XOpenDisplay(null);
                try { Walk(display, XDefaultRootWindow(display), windows); }
                finally { XCloseDisplay(display); }
                return windows.Select(w => w.Name).ToList();
            }

            /// <summary>Presses and releases the key (an X keysym) in the window of that name; false when no window has it.</summary>
            public static bool Press(string windowName, int keysym)
            {
                var windows = new List<(IntPtr Window, string Name)>();
                IntPtr display = XOpenDisplay(null);
                try
                {
                    IntPtr root = XDefaultRootWindow(display);
                    Walk(display, root, windows);
                    IntPtr w = windows.FirstOrDefault(x => x.Name == windowName).Window;
                    if (w == IntPtr.Zero) return false;
                    var key = new XKeyEvent { type = 2 /* KeyPress */, display = display, window = w, root = root, same_screen = 1, keycode = XKeysymToKeycode(display, (IntPtr)keysym) };
                    XSendEvent(display, w, true, (IntPtr)1 /* KeyPressMask */, ref key);
                    key.type = 3;   // KeyRelease
                    XSendEvent(display, w, true, (IntPtr)2 /* KeyReleaseMask */, ref key);
                    XFlush(display);
                    return true;
                }
                finally { XCloseDisplay(display); }
            }

            static void Walk(IntPtr display, IntPtr w, List<(IntPtr, string)> windows)
            {
                if (XFetchName(display, w, out IntPtr name) != 0 && name != IntPtr.Zero) { windows.Add((w, Marshal.PtrToStringAnsi(name))); XFree(name); }
                if (XQueryTree(display, w, out _, out _, out IntPtr children, out int count) == 0 || children == IntPtr.Zero) return;
                var list = new IntPtr[count];
                Marshal.Copy(children, list, 0, count);
                XFree(children);
                foreach (IntPtr child in list) Walk(display, child, windows);
            }
        }

        // Behind the check the main window shows its ribbon, and the Support page its licence caption from the
        // shared resources (no keycode is in force); New View, Add Page and Data Container build a
        // dashboard page holding a data container, which draws (its tool button image comes from the icon library).
        [Fact]
        public void BehindTheCheckTheRibbonBuildsADashboard()
        {
            var db = Database.Shared;
            Database.OnSta(() =>
            {
                var form = new BehindTheCheck();
                try
                {
                    form.Show();
                    frmSplashScreen.CloseForm();
                    var ribbon = (RibbonControl)Ui.Field(form, "ribbon");
                    Assert.Contains("Dashboard", ribbon.Pages.Cast<RibbonPage>().Select(p => p.Text));
                    Ui.Call(ribbon, "SelectPage", Ui.Field(form, "rpageSupport"));
                    Assert.Equal("License Invalid", ((BarItem)Ui.Field(form, "rbtnLicense")).Caption);
                    foreach (var item in new[] { "rbtnNewView", "rbtnAddViewPage", "rbtnAddDataContainer" })
                        ((BarItem)Ui.Field(form, item)).PerformClick();
                    Assert.Equal("New View", frmDashboard.Instance.Text);
                    var container = frmDashboard.Instance.GetCurrentPage().Panel.Controls.OfType<frmBaseContainer>().Single();
                    using (var bitmap = new Bitmap(container.Width, container.Height))
                        container.DrawToBitmap(bitmap, new Rectangle(Point.Empty, container.Size));
                }
                finally
                {
                    // Closing asks whether to save the new view: No drops it.
                    Ui.Run(() => frmDashboard.Instance.Close(), (f => f.Name == "frmMessageBox", box => box.DialogResult = DialogResult.No));
                    form.Dispose();
                }
                return 0;
            });
        }
    }
}
