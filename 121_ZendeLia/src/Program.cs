using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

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
			Application.Run(new frmReporting(null, null));
		}
	}
}
