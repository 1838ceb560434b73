using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace ZendeLia
{
	/// <summary>
	/// Checks the update information at a URL for a release of the running product newer than the
	/// installed one and offers it in frmUpdate. The information is XML, one Item per product:
	/// <code>
	/// &lt;AutoUpdate&gt;
	///   &lt;Item App="WAS"&gt;
	///     &lt;Title&gt;Operator10 Wastewater&lt;/Title&gt;
	///     &lt;Version&gt;11.26.2.0&lt;/Version&gt;
	///     &lt;ReleaseNotes&gt;notes.html&lt;/ReleaseNotes&gt;
	///     &lt;Download&gt;Operator10Setup.exe&lt;/Download&gt;
	///   &lt;/Item&gt;
	/// &lt;/AutoUpdate&gt;
	/// </code>
	/// ReleaseNotes (XHTML) and Download may be relative to the URL of the information.
	/// </summary>
	public static class AutoUpdater
	{
		/// <summary>
		/// The product to check. The programs name the same three products in several ways; every
		/// spelling of one product has the same value.
		/// </summary>
		public enum AppType
		{
			None = 0, NONE = None, EXE_Unknown = None, AppSplitting = None, Operator10 = None,
			WasteWater = 1, OP10_WW = WasteWater, Operator10WAS = WasteWater, EXE_WAS = WasteWater, OpCh10_WW = WasteWater, Operator10WW = WasteWater,
			Water = 2, OP10_WTR = Water, Operator10WTR = Water, EXE_WTR = Water, OpCh10_Water = Water, Operator10W = Water,
			Pretreatment = 3, OP10_PRETREAT = Pretreatment, Operator10PRE = Pretreatment, EXE_PRE = Pretreatment, OpCh10_Pret = Pretreatment, Operator10P = Pretreatment
		}

		public enum RemindLaterFormat { Minutes, Hours, Days }

		private static AppType _appType;

		/// <summary>
		/// The program's key name for the product last checked, as the programs name it under
		/// Software\ZendeLiaSoftware: "Operator10_WAS", "Operator10_WTR", "Operator10_PRE", or
		/// "Operator10_" for no product.
		/// </summary>
		public static string GetAppSplit()
		{
			return "Operator10_" + new[] { "", "WAS", "WTR", "PRE" }[(int)_appType];
		}

		/// <summary>
		/// Reads the update information and shows frmUpdate when it offers a newer release for
		/// appType. A check that is not forced (forceUpdate false, at program start) stays quiet
		/// when the information can't be read, and honours a skipped version and a pending
		/// reminder; a forced check (the Updates button) does neither. The Options value
		/// UpdateUrl of the program, when set, replaces the URL given.
		/// </summary>
		public static void DoUpdate(string url, AppType appType, string keyCode, bool forceUpdate, bool letUserSelectRemindLater, int remindLaterAt, RemindLaterFormat remindLaterFormat)
		{
			_appType = appType;
			using (RegistryKey options = Registry.CurrentUser.OpenSubKey($@"Software\ZendeLiaSoftware\{GetAppSplit()}\Options"))
				url = options?.GetValue("UpdateUrl") as string ?? url;
			string registryLocation = $@"Software\ZendeLiaSoftware\{GetAppSplit()}\AutoUpdater";

			XmlElement item;
			try
			{
				var doc = new XmlDocument();
				doc.Load(url);
				item = doc.SelectSingleNode($"/AutoUpdate/Item[@App='{GetAppSplit().Substring(11)}']") as XmlElement;
			}
			catch (Exception ex)
			{
				if (forceUpdate)
					MessageBox.Show($"Unable to check for updates at {url}.\n\n{ex.Message}", @"Update Check Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (item == null)
				return;

			// The installed version is this assembly's; it is installed with the programs and
			// carries the same version.
			var currentVersion = new Version(item["Version"].InnerText);
			var installedVersion = Assembly.GetExecutingAssembly().GetName().Version;
			if (currentVersion <= installedVersion)
				return;

			if (!forceUpdate)
			{
				using (RegistryKey updateKey = Registry.CurrentUser.OpenSubKey(registryLocation))
				{
					if (updateKey?.GetValue("Version")?.ToString() == currentVersion.ToString())
					{
						if (updateKey.GetValue("Skip")?.ToString() == "1")
							return;
						// A reminder not yet due re-creates its timer and shows nothing now.
						if (DateTime.TryParse(updateKey.GetValue("RemindTime")?.ToString(), out DateTime remindTime) && remindTime > DateTime.Now)
						{
							new frmUpdate(remindTime, appType, keyCode, url, registryLocation, remindLaterAt, remindLaterFormat, letUserSelectRemindLater);
							return;
						}
					}
				}
			}

			// No keycode data is fetched (null): the keycode service is not part of this tree.
			var baseUri = new Uri(url);
			string appTitle = item["Title"]?.InnerText;
			new frmUpdate($"A new version of {appTitle} is available!", appType, keyCode, null, url, appTitle, currentVersion, installedVersion,
				new Uri(baseUri, item["ReleaseNotes"].InnerText).AbsoluteUri, new Uri(baseUri, item["Download"].InnerText).AbsoluteUri,
				registryLocation, remindLaterAt, remindLaterFormat, letUserSelectRemindLater) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
		}
	}
}
