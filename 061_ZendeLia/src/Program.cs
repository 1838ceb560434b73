using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Diagnostics;

namespace ZendeLia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool createdNew = false;

            //Creates a mutex, which ensures that only one instance of a program is loaded at a time.
            Mutex mutex = new Mutex(true, Assembly.GetExecutingAssembly().FullName, out createdNew);

            if (!createdNew)
            {
                return;
            }
            //Operator10's root directory
            string root_dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string MDIChildTitle = "";
            string iniPath = Path.Combine(root_dir, "op10.dat");

            StringBuilder p = new StringBuilder(255);
            if (File.Exists(iniPath) && NativeMethods.GetPrivateProfileString("OP10", "App", "", p, 255, iniPath) > 0)
                MDIChildTitle = p.ToString().ToUpper();

            string regKeyName = string.Format(@"Software\ZendeLiaSoftware\Operator10_{0}\Options", MDIChildTitle);
            using (RegistryKey _userOptions = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regKeyName))
            {
                if (_userOptions != null)
                {
                    if (_userOptions.GetValue("ExceptionReporting", 1).ToString().Equals("1"))  // allow/disallow default exception reporting
                    {
                        if (userVars.SendDebugOutput)
                            Trace.Write("Starting UnhandledExceptionManager");
                        new UnhandledExceptionManager();
                    }
                    else if (userVars.SendDebugOutput)
                        Trace.Write("Refused starting UnhandledExceptionManager due to user setting");
                }
            }
            Application.EnableVisualStyles();
            try {
                Application.SetCompatibleTextRenderingDefault(false);
            } catch (InvalidOperationException) { // SetCompatibleTextRenderingDefault can only be called before CreateControl()
            }
            try {
                Application.Run(new frmCalculateUtil(args));
            }catch (ObjectDisposedException) {
            }
            GC.KeepAlive(mutex);
        }
    }
}
