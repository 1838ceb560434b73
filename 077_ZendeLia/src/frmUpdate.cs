/*
 * Shows an update prompt and carries out the user's choice: download now, remind later, skip
 * permanently, or pass a fetched keycode to a separate delivery program. The first constructor
 * fills the header and description from the versions and eligibility data. The Load handler then
 * loads release notes from _url into the read-only editor and sets which toolbar buttons are shown
 * or enabled. Remind-later and skip write "Version", "Skip" and, for reminders, "RemindTime" under
 * _registryLocation in the current user's hive; a reminder also starts a timer whose Elapsed
 * handler calls AutoUpdater.DoUpdate again. The second constructor only arms that timer and stores
 * the values DoUpdate will need, and FormClosed stops the timer and closes any download dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using Microsoft.Win32;
using Timer = System.Timers.Timer;

namespace ZendeLia
{
	public partial class frmUpdate : Form
	{
		#region Remote Session Configuration

		/// <summary>
		/// Selects which piece of session data WTSQuerySessionInformation returns; the native call
		/// reads the numeric value, so members must keep their order from zero. GetComputerName
		/// uses only WTSClientName.
		/// </summary>
		public enum WTS_INFO_CLASS
		{
			WTSInitialProgram,
			WTSApplicationName,
			WTSWorkingDirectory,
			WTSOEMId,
			WTSSessionId,
			WTSUserName,
			WTSWinStationName,
			WTSDomainName,
			WTSConnectState,
			WTSClientBuildNumber,
			WTSClientName,
			WTSClientDirectory,
			WTSClientProductId,
			WTSClientHardwareId,
			WTSClientAddress,
			WTSClientDisplay,
			WTSClientProtocolType,
			WTSIdleTime,
			WTSLogonTime,
			WTSIncomingBytes,
			WTSOutgoingBytes,
			WTSIncomingFrames,
			WTSOutgoingFrames,
		}

		#endregion

		#region "Declarations"

		/// <summary>
		/// Address the Load handler downloads release notes from; the text is assigned straight to
		/// the editor's Xml.
		/// </summary>
		private readonly string _url;
		/// <summary>
		/// Installer address handed to frmDownload; when blank, the description becomes a
		/// minimum-version notice, the download button is disabled and Request Keycode stays
		/// hidden.
		/// </summary>
		private readonly string _downloadUrl;
		/// <summary>
		/// The available version; its Minor is compared with the installed Minor and with the
		/// fetched keycode's ReleaseNumber.
		/// </summary>
		private readonly Version _currentVersion;
		private readonly Version _installedVersion;
		/// <summary>
		/// Count of units of _remindLaterFormat, replaced by the reminder dialog's choice on OK;
		/// for example 2 with Hours gives a RemindTime two hours ahead.
		/// </summary>
		private int _remindLaterAt;
		/// <summary>
		/// Replaced by every SetTimer call.
		/// </summary>
		private Timer _timer;
		private readonly string _updateInfoUrl;
		private readonly string _registryLocation;
		private AutoUpdater.RemindLaterFormat _remindLaterFormat;
		/// <summary>
		/// Enables the remind button and is passed on to DoUpdate when a reminder fires.
		/// </summary>
		private readonly bool _letUserSelectRemindLater;
		private readonly string _appTitle;
		private AutoUpdater.AppType _appType;
		/// <summary>
		/// Created for each download request; closed and disposed in FormClosed.
		/// </summary>
		private frmDownload _downloadDialog;
		private string _keyCode;
		/// <summary>
		/// When null or IsEligible is not true, the download button is hidden and no keycode can be
		/// requested.
		/// </summary>
		private KeycodeFetchData _kcFetchData;
		
		#endregion


		/// <summary>
		/// With IntPtr.Zero and session -1 this queries the current server and session; the
		/// returned buffer must be released with WTSFreeMemory.
		/// </summary>
		[DllImport("wtsapi32.dll")]
		public static extern bool WTSQuerySessionInformation(IntPtr hServer, Int32 sessionId,
			WTS_INFO_CLASS wtsInfoClass, out IntPtr ppBuffer, out uint pBytesReturned);

		[DllImport("wtsapi32.dll")]
		public static extern void WTSFreeMemory(IntPtr memory);

		public sealed override string Text
		{
			get => base.Text;
			set => base.Text = value;
		}

		/// <summary>
		/// InitializeComponent must run first, because the steps below write text into the labels
		/// it creates.
		/// </summary>
		public frmUpdate(string title, AutoUpdater.AppType appType, string keyCode, KeycodeFetchData kcFetchData, string updateInfoUrl, string appTitle, Version currentVersion,
				Version installedVersion, string url, string downloadUrl, string registryLocation, int remindLaterAt, AutoUpdater.RemindLaterFormat remindLaterFormat,
				bool letUserSelectRemindLater)
		{
			InitializeComponent();

			_appType = appType;
			_keyCode = keyCode;
			_kcFetchData = kcFetchData;
			_url = url;
			_appTitle = appTitle;
			_downloadUrl = downloadUrl;
			_currentVersion = currentVersion;
			_installedVersion = installedVersion;

			_remindLaterAt = remindLaterAt;
			_remindLaterFormat = remindLaterFormat;
			_updateInfoUrl = updateInfoUrl;
			_registryLocation = registryLocation;
			_letUserSelectRemindLater = letUserSelectRemindLater;

			// A blank title falls back to the minimum-requirement header.
			if (string.IsNullOrWhiteSpace(title))
				lblHeader.Text = "Installation does not meet minimum requirements.";
			else
				lblHeader.Text = title;

			// Build is padded to four digits: version 5.2.17 becomes "5.2.0017".
			var version = $"{currentVersion.Major:D}.{currentVersion.Minor:D}.{currentVersion.Build:D4}";
			var iVersion = $"{installedVersion.Major:D}.{installedVersion.Minor:D}.{installedVersion.Build:D4}";

			// The eligible message fills all three placeholders; the not-in-support message uses
			// only the title and the available version.
			if (string.IsNullOrWhiteSpace(_downloadUrl))
				lblUpdateDescription.Text = $"Your installed version {iVersion} does not meet the minimum version requirement of {version}.";
			else
			{
				// Comparing with true treats a null _kcFetchData the same as ineligible.
				var dlMsg = _kcFetchData?.IsEligible == true
					? "{0} {1} is now available. You have version {2} installed.\nWould you like to download it now?"
					: "{0} {1} is now available, but you are currently not in support. Please contact your ZendeLia Software account manager at 1-800-555-0100 for more information.";

				lblUpdateDescription.Text = string.Format(dlMsg, appTitle, version, iVersion);
			}
		}

		/// <summary>
		/// Re-arms a pending reminder; the stored fields are read only when the timer fires, so
		/// setting them after SetTimer is enough.
		/// </summary>
		public frmUpdate(DateTime remindLater, AutoUpdater.AppType appType, string keyCode, string updateInfoUrl, string registryLocation, int remindLaterAt, AutoUpdater.RemindLaterFormat remindLaterFormat, bool letUserSelectRemindLater)
		{
			SetTimer(remindLater);

			_appType = appType;
			_keyCode = keyCode;
			_updateInfoUrl = updateInfoUrl;
			_remindLaterAt = remindLaterAt;
			_remindLaterFormat = remindLaterFormat;
			_registryLocation = registryLocation;
			_letUserSelectRemindLater = letUserSelectRemindLater;
		}

		/// <summary>
		/// Replaces the designer captions with two-line text and swaps in images from the shared
		/// resources.
		/// </summary>
		private void frmUpdate_Load(object sender, EventArgs e)
		{
			Icon = Icon.FromHandle(Resources.NewReleaseAvailable_16x.GetHicon());
			tsbtnDownloadUpdate.Text = @"Download" + Environment.NewLine + @"Update";
			tsbtnRemindLater.Text = @"Remind" + Environment.NewLine + @"Me Later";
			tsbtnSkipUpdate.Text = @"Skip" + Environment.NewLine + @"This Update";
			tsbtnRequestKeycode.Text = @"Request" + Environment.NewLine + @"Keycode";
			tsbtnDownloadUpdate.Image = Resources.Download_32x;
			tsbtnRemindLater.Image = Resources.AlarmClock_32x;
			tsbtnSkipUpdate.Image = Resources.ArrowRightGreen_32x;
			tsbtnRequestKeycode.Image = Resources.License_32x;

			using (var client = new WebClient())
			{
				// A failed download, like an empty or whitespace response, falls back to the
				// built-in notice.
				string content;
				// Only WebException is caught; any other exception from DownloadString leaves the
				// handler.
				try
				{
					content = client.DownloadString(_url);
				}
				catch (WebException)
				{
					content = null;
				}
				if (string.IsNullOrWhiteSpace(content))
				{
					this.c1Editor.Xml =
						@"<?xml version=""1.0"" encoding=""utf-8""?><!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd""><html xmlns=""http://www.w3.org/1999/xhtml""><head><title>Release Notes</title><meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" /></head><body><p>Unable to retrieve Release Notes.<br/><br/>Contact ZendeLia Software technical support at 1-800-555-0100 for assistance.</p></body></html>";
				}
				else
				{
					this.c1Editor.Xml = content;
				}
			}
			
			// Clearing both menu properties removes the editor's right-click menu.
			this.c1Editor.ContextMenu = null;
			this.c1Editor.ContextMenuStrip = null;

			// Ineligible hides the download button; eligible but without an address shows it
			// disabled.
			if (_kcFetchData?.IsEligible != true)
				tsbtnDownloadUpdate.Visible = false;
			else
				tsbtnDownloadUpdate.Enabled = !string.IsNullOrWhiteSpace(_downloadUrl);

			// All four conditions must hold; for example installed 5.1 with 5.2 available shows
			// the button, while 5.2.0003 with 5.2.0010 does not.
			tsbtnRequestKeycode.Visible = _kcFetchData?.IsEligible == true && !string.IsNullOrWhiteSpace(_downloadUrl) &&
										!string.IsNullOrWhiteSpace(_keyCode) && _installedVersion.Minor < _currentVersion.Minor;

			tsbtnRemindLater.Enabled = _letUserSelectRemindLater;
		}

		private void frmUpdate_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (_timer != null)
			{
				_timer.Stop();
				_timer.Dispose();
			}
			if (_downloadDialog != null)
			{
				_downloadDialog.Close();
				_downloadDialog.Dispose();
			}
		}

		/// <summary>
		/// This form is hidden before the modal download dialog and stays hidden afterwards; a
		/// TargetInvocationException from the dialog is ignored.
		/// </summary>
		private void tsbtnDownloadUpdate_Click(object sender, EventArgs e)
		{
			_downloadDialog = new frmDownload(_appType, _downloadUrl) { StartPosition = FormStartPosition.CenterScreen };
			try
			{
				Hide();
				_downloadDialog.ShowDialog();
			}
			catch (TargetInvocationException) { }
		}

		/// <summary>
		/// OK takes the dialog's interval, Abort starts a download as the download button does, and
		/// any other result writes nothing and leaves this form open.
		/// </summary>
		private void tsbtnRemindLater_Click(object sender, EventArgs e)
		{
			var frm = new frmRemindLater(_appTitle) { StartPosition = FormStartPosition.CenterScreen };

			DialogResult result = frm.ShowDialog();

			switch (result)
			{
				case DialogResult.OK:
					_remindLaterFormat = frm.RemindLaterFormat;
					_remindLaterAt = frm.RemindLaterAt;
					break;

				case DialogResult.Abort:
					_downloadDialog = new frmDownload(_appType, _downloadUrl) { StartPosition = FormStartPosition.CenterScreen };
					try
					{
						Hide();
						_downloadDialog.ShowDialog();
					}
					catch (TargetInvocationException) { }
					return;

				default:
					DialogResult = DialogResult.None;
					return;
			}


			try
			{
				// CreateSubKey opens the key or creates it; a null key skips all writes.
				using (RegistryKey updateKey = Registry.CurrentUser.CreateSubKey(_registryLocation))
				{
					if (updateKey != null)
					{
						// Skip 0 clears any earlier skip; the Version object is written in its
						// string form.
						updateKey.SetValue("Version", _currentVersion);
						updateKey.SetValue("Skip", 0);

						// Each branch writes RemindTime and arms the timer in the same unit, for
						// example Minutes with 30 gives thirty minutes from now; any other format
						// writes no time and starts no timer.
						switch (_remindLaterFormat)
						{
							case AutoUpdater.RemindLaterFormat.Days:
								updateKey.SetValue("RemindTime", DateTime.Now + TimeSpan.FromDays(_remindLaterAt));
								SetTimer(DateTime.Now + TimeSpan.FromDays(_remindLaterAt));
								break;
							case AutoUpdater.RemindLaterFormat.Hours:
								updateKey.SetValue("RemindTime", DateTime.Now + TimeSpan.FromHours(_remindLaterAt));
								SetTimer(DateTime.Now + TimeSpan.FromHours(_remindLaterAt));
								break;
							case AutoUpdater.RemindLaterFormat.Minutes:
								updateKey.SetValue("RemindTime", DateTime.Now + TimeSpan.FromMinutes(_remindLaterAt));
								SetTimer(DateTime.Now + TimeSpan.FromMinutes(_remindLaterAt));
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Other exceptions are dropped without a message, and the form is hidden in every
				// case.
				if ((ex is SecurityException) || (ex is UnauthorizedAccessException))
				{
					MessageBox.Show(@"Insufficient rights to write reminder entry to registry.", @"Security Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Hiding instead of closing keeps the timer running, since FormClosed would dispose
			// it.
			Hide();
		}

		/// <summary>
		/// Runs only for a non-blank location under 256 characters; otherwise the click does
		/// nothing.
		/// </summary>
		private void tsbtnSkipUpdate_Click(object sender, EventArgs e)
		{
			// Make sure Registry key value shouldn't be longer than 255 Chars
			if (!string.IsNullOrWhiteSpace(_registryLocation) && (_registryLocation.Length < 256))
			{
				string confirmationMessage =
					$"This will skip installing the update '{_currentVersion}' and no\nfurther prompts will appear.  Once skipped, you will have to\nvisit www.software-updates.example to install this update.\n\nDo you still want to skip the update?";
				var confirmationTitle = $"Skip Update '{_currentVersion}'?";

				var dialogResult = MessageBox.Show(confirmationMessage, confirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					try
					{
						using (RegistryKey updateKey = Registry.CurrentUser.CreateSubKey(_registryLocation))
						{
							if (updateKey != null)
							{
								updateKey.SetValue("Version", _currentVersion.ToString());
								updateKey.SetValue("Skip", 1);
							}
						}
						// Closes only after the write succeeds; after a rights error the form
						// stays open.
						Close();
					}
					catch (Exception ex)
					{
						if ((ex is SecurityException) || (ex is UnauthorizedAccessException))
						{
							MessageBox.Show(@"Insufficient rights to write skip entry to registry.", @"Security Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, so at most one reason is listed; only
		/// when all pass is the argument string built and the delivery program launched.
		/// </summary>
		private void tsbtnRequestKeycode_Click(object sender, EventArgs e)
		{
			if (_kcFetchData == null)
			{
				MessageBox.Show(@"No valid keycode data was available from the website.", @"Fetch Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The fetched keycode must begin with the first six characters of the installed one,
			// while an exact case-insensitive match counts as a duplicate.
			bool partialMatch = _kcFetchData.Keycode?.StartsWith(_keyCode.Substring(0, 6)) == true;  // Account numbers Match
			bool dupeKeycode = string.Equals(_kcFetchData.Keycode, _keyCode, StringComparison.OrdinalIgnoreCase);	// Match keycode in use

			const string header = "The Keycode information received is not valid and will not work\n" +
				"with this release of the software based upon the errors presented below.\n" +
				"Please contact ZendeLia technical support for additional information and assistance.\n";
			var invalidMessage = "";

			if (string.IsNullOrWhiteSpace(_kcFetchData.Keycode))
			{
				invalidMessage += "\n     * A Keycode was not found.";
			}
			else if (!partialMatch)
			{
				invalidMessage += "\n     * Keycode account numbers are mismatched and require additional procedures.";
			}
			else if (dupeKeycode)
			{
				invalidMessage += "\n     * Retrieved Keycode is already installed in the software.";
			}
			else if (_kcFetchData.ReleaseNumber == 0)
			{
				invalidMessage += "\n     * Release number associated with the keycode not could not be verified.";
			}
			else if (!_kcFetchData.ReleaseNumber.Equals(_currentVersion.Minor))
			{
				invalidMessage += "\n     * Release number is not correct for the release being installed.";
			}

			if (!string.IsNullOrWhiteSpace(invalidMessage))
			{
				MessageBox.Show(header + invalidMessage, @"Invalid Keycode", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			// Arguments are positional: product name chosen by the GetAppSplit suffix, then
			// version, keycode, company, city, state, type, support date, seats and interfaces.
			var kcData = "";
			var appSplit = AutoUpdater.GetAppSplit();

			if (appSplit.EndsWith("_ANT"))  // Antero
				kcData += "\"Antero™\"";
			else if (appSplit.EndsWith("_WAS"))  // O10 Waste
				kcData += "\"Operator10® Wastewater\"";
			else if (appSplit.EndsWith("_WTR"))  // O10 Water
				kcData += "\"Operator10® Water\"";
			else if (appSplit.EndsWith("_PRE"))  // O10 Pretreatment
				kcData += "\"Operator10® Pretreatment\"";
			else
				kcData += "\"ZendeLia Software\"";

			// Major and Minor are unpadded and Build padded, so 5.2.17 is passed as "5.2.0017".
			kcData += $" \"{_currentVersion.Major}.{_currentVersion.Minor}.{_currentVersion.Build:D4}\"";
			kcData += QuoteArgument(_kcFetchData.Keycode);
			kcData += QuoteArgument(_kcFetchData.CompanyName);
			kcData += QuoteArgument(_kcFetchData.City);
			kcData += QuoteArgument(_kcFetchData.State);
			kcData += QuoteArgument(_kcFetchData.KeycodeType);
			// ToShortDateString uses the current culture's date format.
			kcData += " \"" + _kcFetchData.SupportDate.ToShortDateString() + "\"";
			kcData += " \"" + _kcFetchData.Seats.ToString() + "\"";
			kcData += QuoteArgument(_kcFetchData.Interfaces);

			// When the program is not beside the executable, nothing is launched and no message is
			// shown.
			var path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "KeycodeDeliveryPrompt.exe") ;

			if (File.Exists(path))
			{
				Process.Start(new ProcessStartInfo
				{
					FileName = path,
					Arguments = kcData
				});
			}
		}

		/// <summary>
		/// Quotes a value for Windows command-line parsing, with a leading space so results can be
		/// appended. Backslashes before a quote are doubled and the quote escaped, so a\"b becomes
		/// a\\\"b; trailing backslashes are doubled so the closing quote stays a quote, so C:\dir\
		/// becomes C:\dir\\. A null value yields an empty quoted argument.
		/// </summary>
		private static string QuoteArgument(object value)
		{
			var escaped = Regex.Replace(Convert.ToString(value) ?? "", @"(\\*)""", @"$1$1\""");
			escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
			return " \"" + escaped + "\"";
		}

		/// <summary>
		/// The interval is the milliseconds left until remindLater, for example 7,200,000 for two
		/// hours ahead, truncated to int.
		/// </summary>
		private void SetTimer(DateTime remindLater)
		{
			_timer = new Timer();

			var timeSpan = remindLater - DateTime.Now;

			_timer.Interval = (int)(timeSpan.TotalMilliseconds);

			_timer.Elapsed += TimerElapsed;

			_timer.Start();
		}

		/// <summary>
		/// Stopping first makes the reminder fire once, since a System.Timers timer repeats by
		/// default; the handler runs on a thread-pool thread.
		/// </summary>
		private void TimerElapsed(object sender, ElapsedEventArgs e)
		{
			_timer.Stop();

			AutoUpdater.DoUpdate(_updateInfoUrl, _appType, _keyCode, false, _letUserSelectRemindLater, _remindLaterAt, _remindLaterFormat);
		}

		/// <summary>
		/// In a terminal session, CLIENTNAME is used when both CLIENTNAME and SESSIONNAME are set,
		/// else the machine name; otherwise the client name is read through the session API. Any
		/// blank result falls back to the machine name.
		/// </summary>
		public static string GetComputerName()
		{
			string clientMachineName = null;
			IntPtr buffer = IntPtr.Zero;
			uint bytesReturned = 0;

			try
			{
				//Check if in a terminal services session
				if (SystemInformation.TerminalServerSession)
				{
					//Get the name of the terminal
					if (Environment.GetEnvironmentVariable("CLIENTNAME", EnvironmentVariableTarget.Process) != null && Environment.GetEnvironmentVariable("SESSIONNAME", EnvironmentVariableTarget.Process) != null)
						clientMachineName = Environment.GetEnvironmentVariable("CLIENTNAME", EnvironmentVariableTarget.Process);
					else
						clientMachineName = Environment.MachineName;
				}
				else
				{
					if (WTSQuerySessionInformation(IntPtr.Zero, -1, WTS_INFO_CLASS.WTSClientName, out buffer, out bytesReturned))
					{
						// The byte count includes the terminating null, so more than one byte
						// means a name is present and the last byte is dropped.
						if (bytesReturned > 1)
							clientMachineName = Marshal.PtrToStringAnsi(buffer, (int) bytesReturned - 1);
					}
				}
			}
			finally
			{
				// Runs on every path, including when the buffer was never assigned.
				WTSFreeMemory(buffer);
				buffer = IntPtr.Zero;
			}

			if (string.IsNullOrWhiteSpace(clientMachineName))
				clientMachineName = Environment.MachineName;

			return clientMachineName;
		}
	}
}
