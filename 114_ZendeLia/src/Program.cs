/*
 * Starts the desktop application one copy at a time. A named mutex turns away a second copy, an
 * INI value picks the registry branch whose option may turn on exception reporting, and the
 * version-check form then runs the message loop.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.Text;
using System.IO;
using System.Threading;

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
            bool instanceCountOne;
            Mutex mtxConnection = null;

            // The mutex is named after the assembly's full name; if another process already holds
            // it, instanceCountOne is false and Main exits.
            mtxConnection = new Mutex(true, Assembly.GetExecutingAssembly().FullName, out instanceCountOne);
            if (!instanceCountOne)
            {
                return;
            }

            string sPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string DatabaseName = string.Empty;
            string DAT = Path.Combine(sPath, "op10.dat");
            StringBuilder st = new StringBuilder(255);

            //Get Ini-Values
            if ((File.Exists(DAT)) && NativeMethods.GetPrivateProfileString("OP10", "App", "", st, (uint)255, DAT) > 0)
            {
                // A missing file or empty value leaves the name empty, giving the branch
                // "Operator10_".
                DatabaseName = st.ToString().ToUpper();
            }

            string AppRegistryPath = string.Format(@"Software\ZendeLiaSoftware\Operator10_{0}\Options", DatabaseName);
            RegistryKey regKey = null;
            using (regKey = Registry.CurrentUser.CreateSubKey(AppRegistryPath))
            {
                if (regKey != null)
                {
                    // A missing value defaults to "1", so reporting is on unless the value is set
                    // otherwise.
                    if (regKey.GetValue("ExceptionReporting", "1").ToString().Equals("1"))
                    {
                        UnhandledExceptionManager UEM = new UnhandledExceptionManager();
                    }
                }
            }


            Application.EnableVisualStyles();
            try
            {
                // This throws InvalidOperationException once a window already exists; that case is
                // ignored.
                Application.SetCompatibleTextRenderingDefault(false);
            }
            catch (InvalidOperationException)
            {
            }

            try
            {
                Application.Run(new ZendeLia.frmCheckVer());
            }
            catch (ObjectDisposedException)
            {
            }

            // Keeps the mutex reachable until the form closes, so garbage collection cannot
            // release the single-instance lock early.
            GC.KeepAlive(mtxConnection);
            
        }
    }
}
