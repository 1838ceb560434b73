using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZendeLia
{
	static class Program
	{
		/// <summary>
		/// Operator10 starts the interface with the user name as its one argument.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// One interface per machine: a second start finds the mutex taken and exits.
			bool createdNew;
			Mutex mutex = new Mutex(true, Assembly.GetExecutingAssembly().FullName, out createdNew);
			if (!createdNew)
				return;

			if (args.Length > 0)
				ZendeLiaLicense.UserName = args[0];

			// The application type in op10.dat names the options key; without it the key is
			// "Operator10_".
			string app = "";
			string iniFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "op10.dat");
			StringBuilder sb = new StringBuilder(255);
			if (File.Exists(iniFile) && NativeMethods.GetPrivateProfileString("OP10", "App", "", sb, 255u, iniFile) > 0)
				app = sb.ToString().ToUpper();

			// A missing ExceptionReporting value counts as "1", so reporting is on by default.
			using (RegistryKey optionsKey = Registry.CurrentUser.CreateSubKey(string.Format("Software\\ZendeLiaSoftware\\Operator10_{0}\\Options", app)))
			{
				if (optionsKey != null && optionsKey.GetValue("ExceptionReporting", "1").ToString().Equals("1"))
					new UnhandledExceptionManager();
			}

			Application.EnableVisualStyles();
			try { Application.SetCompatibleTextRenderingDefault(false); } catch (InvalidOperationException) { }
			DevExpress.Skins.SkinManager.EnableFormSkins();
			Application.Run(new frmOpcDdeInterface(null, null));
			GC.KeepAlive(mutex);
		}

		/// <summary>
		/// The message a running interface answers by coming to the front (frmOpcDdeInterface.WndProc).
		/// </summary>
		public static class SingleInstance
		{
			/// <summary>
			/// WM_APP + 1.
			/// </summary>
			public const int WM_SHOWFIRSTINSTANCE = 0x8001;
		}

		public static class WinApi
		{
			/// <summary>
			/// Restores the window, also from the tray, and brings it to the front.
			/// </summary>
			public static void ShowToFront(IntPtr window)
			{
				NativeMethods.ShowWindow(window, NativeMethods.SW_RESTORE);
				NativeMethods.SetForegroundWindow(window);
			}
		}
	}
}
