/*
 * Starts the backup form as a single instance. It first reads the application type from op10.dat,
 * then uses that type to build the registry path of the ExceptionReporting setting, which decides
 * whether an UnhandledExceptionManager is created.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;
using System.Threading;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		#region Startup

		[STAThread]
		static void Main()
		{
			bool createdNew;
			// The mutex name is the assembly's full name, so a second launch finds it already
			// owned and returns at once.
			Mutex m = new Mutex(true, Assembly.GetExecutingAssembly().FullName, out createdNew);
			if (!createdNew)
			{
				return;
			}

			string appExecFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string appType = string.Empty;
			string op10File = Path.Combine(appExecFolder, "op10.dat");
			StringBuilder appSet = new StringBuilder(255);

			// Set the application type based on the setting in OP10.DAT
			if (File.Exists(op10File) && NativeMethods.GetPrivateProfileString("OP10", "App", "", appSet, 255, op10File) > 0)
			{
				appType = appSet.ToString().ToUpper();
			}

			// If op10.dat or its App value is missing, appType stays empty and the path ends in
			// "Operator10_".
			string regPath = string.Format(@"Software\ZendeLiaSoftware\Operator10_{0}\Options", appType);

			using (RegistryKey app_subKey = Registry.CurrentUser.CreateSubKey(regPath))
			{
				if (app_subKey != null)
				{
					// A missing value defaults to "1", which turns exception reporting on.
					if (app_subKey.GetValue("ExceptionReporting", "1").ToString().Equals("1"))
					{
						if (userVars.SendDebugOutput)
						{
							Trace.Write("Starting UnhandledExceptionManager");
						}
						new UnhandledExceptionManager();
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
				// An InvalidOperationException is raised if a window was already created; it is
				// ignored.
				Application.SetCompatibleTextRenderingDefault(false);
			}
			catch (InvalidOperationException)
			{ }
			try
			{
				Application.Run(new Backup());
			}
			catch (ObjectDisposedException)
			{
				// Suppress unhandled exception occurring upon exit
			}
			// Keeps the mutex referenced until Run returns, so it cannot be collected and freed
			// while the form is open.
			GC.KeepAlive(m);
		}
		#endregion
	}
}
