using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The start-up splash of the programs: shown on its own thread while the main window is being
    /// built (ShowSplashScreen) and closed once that window is shown (CloseForm).
    /// </summary>
    public class frmSplashScreen : Form
    {
        private static frmSplashScreen _splash;
        private static Thread _thread;
        private static readonly ManualResetEvent _shown = new ManualResetEvent(false);

        private frmSplashScreen()
        {
            Name = "frmSplashScreen";
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(400, 140);
            BackColor = Color.White;
            Label title = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Segoe UI", 16F),
                Text = ZendeLiaLicense.AppSplit("Operator10\u00AE") + Environment.NewLine + "Loading..."
            };
            Controls.Add(title);
        }

        /// <summary>Shows the splash on a thread of its own; a second call while it is up does nothing.</summary>
        public static void ShowSplashScreen()
        {
            if (_thread != null)
                return;
            _shown.Reset();
            _thread = new Thread(() =>
            {
                _splash = new frmSplashScreen();
                _splash.Shown += (s, e) => _shown.Set();
                Application.Run(_splash);
            });
            _thread.IsBackground = true;
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
        }

        /// <summary>Closes the splash, if it is up (waiting a moment for one still starting).</summary>
        public static void CloseForm()
        {
            if (_thread == null)
                return;
            _shown.WaitOne(5000);
            frmSplashScreen splash = _splash;
            if (splash != null && splash.IsHandleCreated && !splash.IsDisposed)
                splash.BeginInvoke(new MethodInvoker(splash.Close));
            _splash = null;
            _thread = null;
        }
    }
}
