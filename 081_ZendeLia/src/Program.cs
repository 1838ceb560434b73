/*
 * Starts the desktop application. It first turns on debug output if a debug switch is passed and a
 * debug console assembly beside the executable can be loaded and initialised by reflection. It
 * then reads the application type from a profile file, lets only one instance per type run, and
 * installs an unhandled exception handler unless a per-user registry setting turns it off. Last,
 * it runs the main form, passing it the console's ShowWindow method and console instance.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Trace = System.Diagnostics.Trace;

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
			// These stay null unless the debug console loads and exposes Init. Either way they are
			// handed to the main form at the end.
			MethodInfo debugConsoleInvocationMethod = null;
			object debugConsoleInstance = null;

			foreach (string argument in args)
			{
				// Only an argument that is "debug" in any case once leading and trailing dashes or
				// slashes are trimmed turns debug output on, e.g. "--DEBUG" or "/debug". The loop
				// stops at the first match, and every other argument is ignored.
				if (argument.StartsWith("-") || argument.StartsWith("/"))
				{
					if ("debug".Equals(argument.Trim(new char[] { '-', '/' }).Trim(), StringComparison.OrdinalIgnoreCase))
					{
						userVars.SendDebugOutput = true;
						break;
					}
				}
			}

			var appRoot = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

			if (userVars.SendDebugOutput)
			{
				bool useDebugConsole = false;

				try
				{
					string debugConsolePath = System.IO.Path.Combine(appRoot, "DebugConsole.dll");

					// A missing DLL, or any reflection failure absorbed by the empty catch, leaves
					// debug output off. This means the later Trace calls run only when the console
					// actually initialised.
					if (File.Exists(debugConsolePath))
					{
						// Get a Type object for class with known namespace and partial name.
						var debugConsoleAssembly = System.Reflection.Assembly.LoadFile(debugConsolePath);

						// The type lookup ignores case and returns null instead of throwing. A
						// null type then makes CreateInstance throw, which the catch absorbs.
						Type debugConsoleClass = debugConsoleAssembly.GetType("ZendeLia.DebugConsole", false, true);

						debugConsoleInstance = Activator.CreateInstance(debugConsoleClass);

						// Init runs only when a public static Instance field exists, and it is
						// called with false. The variable is then reused to hold ShowWindow, which
						// is what the main form receives.
						MemberInfo[] mems = debugConsoleClass.GetMember("Instance", MemberTypes.Field, BindingFlags.Public | BindingFlags.Static);
						if (mems.Length > 0)
						{
							debugConsoleInvocationMethod = mems[0].ReflectedType.GetMethod("Init");

							if (debugConsoleInvocationMethod != null)
							{
								debugConsoleInvocationMethod.Invoke(debugConsoleInstance, new object[] { false });
								debugConsoleInvocationMethod = mems[0].ReflectedType.GetMethod("ShowWindow");

								useDebugConsole = true;
							}
						}
					}
				}
				catch
				{
				}

				userVars.SendDebugOutput = useDebugConsole;
			}

			if (userVars.SendDebugOutput)
				Trace.Write("Starting Operator10 DataView application");

			string instanceKey = "";
			string appTypeForProcessInspectionByTitle = "";
			string cfgFilePath = System.IO.Path.Combine(appRoot, "op10.dat");
			StringBuilder tempApp = new StringBuilder(255);

			// Reads key App from section OP10 and matches its value case-insensitively through
			// ToUpper. A missing file or empty value leaves both strings empty, which means a bare
			// registry key name and no title check. Any other value ends the program before
			// anything starts.
			if (File.Exists(cfgFilePath) && NativeMethods.GetPrivateProfileString("OP10", "App", "", tempApp, 255, cfgFilePath) > 0)
			{
				switch (tempApp.ToString().ToUpper())
				{
					case "WTR":
						instanceKey = "WTR";
						appTypeForProcessInspectionByTitle = " Water";
						break;
					case "WAS":
						instanceKey = "WAS";
						appTypeForProcessInspectionByTitle = " Wastewater";
						break;
					case "PRE":
						instanceKey = "PRE";
						appTypeForProcessInspectionByTitle = " Pretreatment";
						break;
					default:
						return;
				}
			}

			bool mutexIsNew;

			//ensure only one instance runs at a time. Running two instances together can have inconsistent results.
			Mutex mutex = new Mutex(true, System.Reflection.Assembly.GetExecutingAssembly().FullName, out mutexIsNew);

			// The mutex name is the assembly's full name, so all application types share it. If
			// another process holds it, an unknown type exits at once. A known type exits only if
			// a same-named process already has a window title containing its suffix, so a Water
			// instance can still start beside a Wastewater one.
			if (!mutexIsNew)
			{
				if (userVars.SendDebugOutput)
					Trace.Write("Found existing mutex for Operator10 DataView application");

				if (string.IsNullOrEmpty(appTypeForProcessInspectionByTitle))
					return;

				foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName))
				{
					if (p.MainWindowTitle.Contains(appTypeForProcessInspectionByTitle))
					{
						if (userVars.SendDebugOutput)
							Trace.Write("Found matching application type for existing mutex for Operator10 DataView application");
						return;
					}
				}
			}

			if (userVars.SendDebugOutput)
				Trace.Write("Instantiating fresh instance of Operator10 DataView application");

			//start unhandled exception monitor
			string regKey = $@"Software\ZendeLiaSoftware\Operator10_{instanceKey}\Options";
			// CreateSubKey opens or creates the per-type Options key, ending in _WTR for type WTR
			// or in a bare underscore when no type was read. ExceptionReporting defaults to "1",
			// so reporting is on unless the stored value is something else.
			using (RegistryKey options = Registry.CurrentUser.CreateSubKey(regKey))
			{
				if (options != null)
				{
					if (options.GetValue("ExceptionReporting", "1").ToString().Equals("1"))
					{
						if (userVars.SendDebugOutput)
							Trace.Write("Starting UnhandledExceptionManager");

						// The instance is not kept; constructing it is the only step taken here.
						new UnhandledExceptionManager();
					}
					else
					{
						if (userVars.SendDebugOutput)
							Trace.Write("Refused starting UnhandledExceptionManager due to user setting");
					}
				}
			}

			// Visual styles and form skinning are set up before the main form is constructed.
			Application.EnableVisualStyles();

			//This will throw an exception if called after the first window has been created, thus we ignore it in that case
			try { Application.SetCompatibleTextRenderingDefault(false); } catch (InvalidOperationException) { }

			DevExpress.Skins.SkinManager.EnableFormSkins();
			DevExpress.Skins.SkinManager.EnableMdiFormSkins();

			// An ObjectDisposedException escaping the message loop is swallowed, so Main still
			// reaches the KeepAlive below and the mutex stays referenced until then.
			try
			{
				Application.Run(new frmDataViewMain(debugConsoleInvocationMethod, debugConsoleInstance));
			}
			catch (ObjectDisposedException)
			{
			}

			//prevent mutex disposal
			GC.KeepAlive(mutex);
		}
	}
}
