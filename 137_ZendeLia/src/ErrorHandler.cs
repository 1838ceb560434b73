using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Linq;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public static class ErrorHandler
	{
		public static string ErrorLog = null;

		public static ErrorLevelType ErrorLevel = ErrorLevelType.Most;
		public static DateTime LastErrorDateTime = DateTime.MinValue;
		public static string LastErrorText = "";
		public static object LastError = null;

		public enum ErrorLevelType
		{
			None = 0,
			Some = 1,
			Most = 2
		}

		public static bool LogExists
		{
			get
			{
				return File.Exists(ErrorLog);
			}
		}

		public static void SetErrorLog()
		{
			string logFolder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "ZendeLia");
			if (!Directory.Exists(logFolder)) { Directory.CreateDirectory(logFolder); }
			// The log lives under the common application data folder, in an ZendeLia subfolder. The
			// folder is created if it does not exist.
			ErrorLog = Path.Combine(logFolder, ZendeLiaLicense.AppSplit("ErrorLog") + ".txt");
		}

		public static bool WriteError(string Text)
		{
			try
			{
				// Nothing is written until SetErrorLog has set a path, yet the method still
				// returns true.
				if (!string.IsNullOrEmpty(ErrorLog))
				{
					// Line breaks are turned into backslashes, so each error takes one line in the
					// log.
					string sError = string.Format("{0}, {1}, Error: {2}", DateTimeEx.ToStringForceHourly(DateTime.Now), ZendeLiaLicense.UserName, StringEx.Replace(Text, new string[] { "\r\n", "\n" }, new string[] { "\\", "\\" }));
					sError += Environment.NewLine;
					File.AppendAllText(ErrorLog, sError);
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public static bool IsDuplicate(string Text)
		{
			// A message counts as a duplicate only if it matches the last one (ignoring case)
			// within one second.
			return ((DateTime.Now - ErrorHandler.LastErrorDateTime).TotalSeconds < 1) && string.Equals(Text, ErrorHandler.LastErrorText, StringComparison.OrdinalIgnoreCase);
		}

		public static void ShowLog()
		{
			try
			{
				Process.Start(ErrorLog);
			}
			catch (Exception Error)
			{
				Show("Error opening log file.", Error);
			}
		}

		public static void Show(string StatusText)
		{
			Show(StatusText, null, null);
		}

		public static void Show(string StatusText, object Error)
		{
			Show(StatusText, null, Error);
		}

		public static void Show(string StatusText, string Text, object Error)
		{
			if (string.IsNullOrEmpty(Text))
			{
				// A one-argument message that contains a backslash is shown as the body text.
				// Otherwise a generic "continue" text is used as the body.
				if (!string.IsNullOrEmpty(StatusText) && StatusText.Contains("\\"))
				{
					Text = StatusText;
					StatusText = null;
				}
				else
				{
					Text = Resources.err_Continue;
				}
			}

			LastError = Error;
			// Under Mono a box made on a worker's thread (a report's fetch) can come up empty, without its OK, and the worker
			// never ends: a worker shows it on the thread of the window opened last, and waits for its OK.
			Form form = System.Threading.Thread.CurrentThread.IsThreadPoolThread ? Application.OpenForms.Cast<Form>().LastOrDefault() : null;
			if (form != null)
				form.InvokeEx(x => ZendeLiaMessageBox.Show(Text, StatusText, MessageBoxButtons.OK, MessageBoxIcon.Error));
			else
				ZendeLiaMessageBox.Show(Text, StatusText, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
