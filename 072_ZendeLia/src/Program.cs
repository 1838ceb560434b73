/*
 * Starts the desktop application. It turns on debug tracing from a command-line switch and loads
 * an optional debug console by reflection. It reads the application type from op10.dat and refuses
 * to start a second copy of the same type. It enables the exception manager from a per-type
 * registry option, then runs frmOperator10 with the console objects.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.Data;
using ZendeLia;

namespace ZendeLia
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            System.Reflection.MethodInfo mi = null;
            object debugConsole = null;
            string option;
            bool firstInstance;

            //check command line arguments
            foreach (string argument in args)
            {
                // Only switches count, in a case-insensitive match: "-debug", "/DEBUG" and
                // "--debug" all match. The loop stops at the first match.
                if (argument.StartsWith("-") || argument.StartsWith("/"))
                {
                    if (argument.Trim(new char[] { '/', '-' }).Trim().Equals("debug", StringComparison.OrdinalIgnoreCase))
                    {
                        userVars.SendDebugOutput = true;
                        break;
                    }
                }
            }

            //now check if we are starting the debug console
            string pathName = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (userVars.SendDebugOutput)
            {
                //attemp to load
                bool sendDebug = false;
                try
                {
                    string consoleTarget = Path.Combine(pathName, "DebugConsole.dll");
                    if (File.Exists(consoleTarget))
                    {
                        Assembly dllAssembly = Assembly.LoadFile(consoleTarget);
                        // With throwOnError false a missing type yields null, which makes
                        // CreateInstance throw; the empty catch swallows that.
                        var type = dllAssembly.GetType("ZendeLia.DebugConsole", throwOnError: false, ignoreCase: true);

                        debugConsole = Activator.CreateInstance(type);
                        // Only the presence of a public static Instance field is checked; the
                        // methods are then looked up on the type that declares it.
                        var instance = type.GetMember("Instance", MemberTypes.Field, BindingFlags.Public | BindingFlags.Static);
                        if (instance.Length > 0)
                        {
                            mi = instance[0].ReflectedType.GetMethod("Init");
                            if (mi != null)
                            {
                                // Init runs on the new instance with false, and mi is then
                                // re-pointed to ShowWindow, which is what reaches frmOperator10.
                                mi.Invoke(debugConsole, new object[] { false });
                                mi = instance[0].ReflectedType.GetMethod("ShowWindow");
                                sendDebug = true;
                            }
                        }
                    }
                }
                catch
                {

                }
                userVars.SendDebugOutput = sendDebug;
            }

            if (userVars.SendDebugOutput)
            {
                Trace.Write("Starting Operator10 main application");
            }

            string appType = "";
            string appTitleText = "";
            string configFile = System.IO.Path.Combine(pathName, "op10.dat");
            var text = new System.Text.StringBuilder(255);
            // The file is read as an INI file, key App in section OP10, into a 255-character
            // buffer. If the file is missing or the value is empty, appType and appTitleText stay
            // "".
            if (File.Exists(configFile) &&
                    NativeMethods.GetPrivateProfileString("OP10", "App", "", text, (uint)text.Capacity, configFile) > 0)
            {
                appType = text.ToString().ToUpper();
                switch (appType)
                {
                    case "WAS":
                        appTitleText = " Wastewater";
                        break;
                    case "WTR":
                        appTitleText = " Water";
                        break;
                    case "PRE":
                        appTitleText = " Pretreatment";
                        break;
                    // An unrecognised App value ends Main here, before the mutex, so nothing
                    // starts.
                    default:
                        return;
                }
            }

            //check for an existing instance of the application
            Mutex singleInstanceMutex = new Mutex(true, Assembly.GetExecutingAssembly().FullName, out firstInstance);
            // The mutex is named after the assembly's full name, so every application type shares
            // it, and a second launch of any type reaches this branch.
            if (!firstInstance)
            {
                if (userVars.SendDebugOutput)
                {
                    Trace.Write("Found existing mutex for Operator10 main application");
                }

                // With no known type there is no title to compare, so any running instance blocks
                // startup.
                if (String.IsNullOrEmpty(appTitleText))
                {
                    return;
                }

                // Startup is blocked only if a same-named process has a window title containing
                // this type's text. For example, starting WTR while only a Wastewater window is
                // open goes ahead, because " Water" is not found in that title.
                foreach (System.Diagnostics.Process existingProcess 
                    in System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName))
                {
                    if (existingProcess.MainWindowTitle.Contains(appTitleText))
                    {
                        if (userVars.SendDebugOutput)
                        {
                            Trace.Write("Found matching application type for existing mutex for Operator10 main application");
                        }

                        return;
                    }
                }
            }

            if (userVars.SendDebugOutput)
            {
                Trace.Write("Instantiating fresh instance of Operator10 main application");
            }

            // Settings are kept per type, for example Operator10_WTR. CreateSubKey opens the key,
            // or creates it if absent.
            string keyPath = string.Format("Software\\ZendeLiaSoftware\\Operator10_{0}\\Options", appType);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                if (key != null)
                {
                    // The default "1" keeps exception reporting on unless the user has stored
                    // another value.
                    option = key.GetValue("ExceptionReporting", "1").ToString();
                    if (option.Equals("1"))
                    {
                        if (userVars.SendDebugOutput)
                        {
                            Trace.Write("Starting UnhandledExceptionManager");
                        }

                        //track exceptions using the UnhandledExceptionManger
                        UnhandledExceptionManager manager = new UnhandledExceptionManager();
                    }
                    else
                    {
                        if (userVars.SendDebugOutput)
                        {
                            Trace.Write("Refused starting UnhandledExceptionManager due to user setting");
                        }
                    }
                }
            }

            Application.EnableVisualStyles();
            try
            {
                // This call throws InvalidOperationException if a window has already been created
                // in the process.
                Application.SetCompatibleTextRenderingDefault(false);
            }
            catch (System.InvalidOperationException)
            {
                // Can be safely ignored
            }

            // Ensure our app skins are picked up, both for (our) regular and all Mdi-type forms
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.Skins.SkinManager.EnableMdiFormSkins();

            try
            {
                // mi is null or ShowWindow, and debugConsole is null or the console instance; the
                // form receives both as they are.
                Application.Run(new frmOperator10(mi, debugConsole));
            }
            catch (System.ObjectDisposedException)
            {
                // Can be safely ignored
            }

            // Keeps the mutex reachable until the message loop returns, so it is not collected and
            // released while the application is running.
            GC.KeepAlive(singleInstanceMutex);
            return;
        }
    }
}
