using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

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
			MethodInfo showMethod = null;
			object consoleInstance = null;

			// scan input for -debug command
			foreach (string s in args)
			{
				// Accepts -debug or /debug in any case. Trimming strips every leading and trailing
				// slash and dash, so "--debug" also matches.
				if ((s.StartsWith("-")) || (s.StartsWith("/")))
				{
					if (s.Trim(new char[] { '/', '-' }).Trim().Equals("debug", StringComparison.OrdinalIgnoreCase))
					{
						userVars.SendDebugOutput = true;
						break;
					}
				}
			}

			// load the debug console if called for
			string filepath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// first lets check for the Debugger Console component and load it for reporting
			if (userVars.SendDebugOutput)
			{
				bool allowShow = false;

				try
				{
					string dllPath = Path.Combine(filepath, "DebugConsole.dll");
					if (File.Exists(dllPath))
					{
						Assembly debugAssembly = Assembly.LoadFile(dllPath);
						Type tBaseScript = debugAssembly.GetType("ZendeLia.DebugConsole", false, true);

						// lets get an instance of the DebugConsole
						consoleInstance = (object)Activator.CreateInstance(tBaseScript);
						// check for the singleton instance
						var instanceMember = tBaseScript.GetMember("Instance", MemberTypes.Field, BindingFlags.Public | BindingFlags.Static);
						if (instanceMember.Length > 0)
						{
							var instanceMemberType = instanceMember[0].ReflectedType;

							// the instance exists, so lets initialize it
							MethodInfo methodToCall = instanceMemberType.GetMethod("Init");
							if (methodToCall != null)
							{
								methodToCall.Invoke(consoleInstance, new object[] { false });

								// as long as the instance is valid, we are good to go.
								showMethod = instanceMemberType.GetMethod("ShowWindow");
								allowShow = true;
							}
						}
					}
				}
				catch { }

				// Debug output stays on only if DebugConsole.dll loaded and exposed Instance and
				// Init. Any failure turns it off silently.
				userVars.SendDebugOutput = allowShow;
			}

			if (userVars.SendDebugOutput)
				Trace.Write("Starting Operator10 Charts application");


			// Load operator10 dat file settings
			string app = "", strLicensedTo = "";
			string iniFile = Path.Combine(filepath, "op10.dat");
			StringBuilder sb = new StringBuilder(255);
			// Without op10.dat or an App entry, app and strLicensedTo stay empty. An unrecognised
			// App value exits before any window opens.
			if (File.Exists(iniFile))
			{
				if (NativeMethods.GetPrivateProfileString("OP10", "App", "", sb, 255u, iniFile) > 0)
				{
                    app = sb.ToString().ToUpper();
                    switch (app)
                    {
                        case "WAS":
                            // The leading space and capital are matched against window titles
                            // below. Ordinal matching keeps " Water" from matching a title ending
                            // " Wastewater".
                            strLicensedTo = " Wastewater";
                            break;
                        case "WTR":
                            strLicensedTo = " Water";
                            break;
                        case "PRE":
                            strLicensedTo = " Pretreatment";
                            break;
                        default:
                            return;
                    }
				}
			}

			// check for multiple instances of application here, 
			// only allow multiple instances if named differently (different application)
			bool result;
			// The mutex name is the same for every application type. So a second launch continues
			// only when no same-named process shows its type in the main window title. With no
			// type known, it always exits.
			System.Threading.Mutex mutex = new System.Threading.Mutex(true, Assembly.GetExecutingAssembly().FullName, out result);
			if (!result)
			{
				if (userVars.SendDebugOutput)
					Trace.Write("Found existing mutex for Operator10 Charts application");
				if (String.IsNullOrEmpty(strLicensedTo))
					return;
				foreach (Process proc in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName))
				{
					if (proc.MainWindowTitle.Contains(strLicensedTo))
					{
						if (userVars.SendDebugOutput)
							Trace.Write("Found matching application type for existing mutex for Operator10 Charts application");
						return;
					}
				}
			}

			// no running instance of the same application type, launch
			if (userVars.SendDebugOutput)
				Trace.Write("Instantiating fresh instance of Operator10 Charts application");

			// The registry key is per type, for example
			// Software\ZendeLiaSoftware\Operator10_WTR\Options.
			string OptionsKeyRegPath = string.Format("Software\\ZendeLiaSoftware\\Operator10_{0}\\Options", app);

			// Option to disable/enable unhandled exception logging
			using (Microsoft.Win32.RegistryKey optionsKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(OptionsKeyRegPath))
			{
				if (optionsKey != null)
				{
					// A missing value counts as "1", so reporting is on by default.
					if (optionsKey.GetValue("ExceptionReporting", "1").ToString().Equals("1"))
					{
						if (userVars.SendDebugOutput)
							Trace.Write("Starting UnhandledExceptionManager");
						UnhandledExceptionManager ueh = new UnhandledExceptionManager();
					}
					else
					{
						if (userVars.SendDebugOutput)
							Trace.Write("Refused starting UnhandledExceptionManager due to user setting");
					}
				}
			}

			System.Windows.Forms.Application.EnableVisualStyles();
			try
			{
				// This call throws if a window was already created. Ignoring that lets startup
				// continue.
				System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			}
			catch (InvalidOperationException) { }
			DevExpress.Skins.SkinManager.EnableFormSkins();
			DevExpress.Skins.SkinManager.EnableMdiFormSkins();
			try
			{
				Application.Run(new frmChartsMain(showMethod, consoleInstance));
			}
			catch (Exception) { }
			// This holds the mutex until Run returns, so a same-type launch keeps being refused
			// while this one runs.
			GC.KeepAlive(mutex);
        }
    }
}
