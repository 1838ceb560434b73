/*
 * Backs up an Operator10 database folder to a zip file, or, when the source is given as
 * "server|database", runs a SQL Server BACKUP DATABASE to a file. The Load handler reads the App
 * setting in op10.dat to set the zip comment, takes the source and target from the command line or
 * from dialogs, and starts a worker thread through CreateBackupZip. The worker sums file sizes,
 * saves the zip, and progress events are marshalled back to the UI thread to drive the bar. The
 * worker sets _succeeded and _finished, then closes the form through CloseForm; a close attempted
 * before then goes through CheckCancel, which ends the process.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Data;
using System.Text;
using Ionic.Zip;
using System.Threading;
using ZendeLia.SharedResources.Properties;
using Microsoft.Win32;

namespace ZendeLia
{
	public partial class Backup : ZendeLiaForm
	{
		/// <summary>
		/// Shared by the UI thread (Load, progress handlers, cancel) and the worker thread that
		/// fills and saves it.
		/// </summary>
		public ZipFile zipFile = new ZipFile();
		private string currentEntry = "";
		/// <summary>
		/// Byte count of the entry currently being written, moved into sizeTransferred when that
		/// entry finishes.
		/// </summary>
		private long tempSize = 0;
		/// <summary>
		/// Sum of on-disk sizes of the files to archive; it is the denominator of the progress
		/// percentage.
		/// </summary>
		private long totalSize = 0;
		private long sizeTransferred = 0;
		private string _fileName = "";

		/// <summary>
		/// Flags shared across threads: _started and _finished bound the window in which closing is
		/// intercepted, and _succeeded decides whether a success box is shown.
		/// </summary>
		private bool _cancelling = false;
		private bool _finished = false;
		private bool _blockHelp = false;
		private bool _started = false;
		private bool _succeeded = false;

		public Backup()
		{
			InitializeComponent();
		}
		public void Dispose()
		{
			if (zipFile != null)
			{
				zipFile.Dispose();
			}
			base.Dispose();
		}

		private void Backup_Load(object sender, EventArgs e)
		{
			// The first element of args is the program itself, so args.Length < 2 means no
			// arguments, 2 means only a source folder, and 3 or more means source and target.
			help.SetHelpKeyword(this, "Database_Backup.htm");
			string[] args = Environment.CommandLine.SplitQuotes(' ', StringSplitOptions.RemoveEmptyEntries);
			zipFile.SaveProgress += new EventHandler<SaveProgressEventArgs>(zipFile_SaveProgress);

			string execFolder = Path.GetDirectoryName(Application.ExecutablePath);
			// With no executable folder a generic comment is used; if op10.dat exists but has no
			// App value, the comment is left unset and the backup still goes ahead.
			if (execFolder.Length > 0)
			{
				execFolder = Path.Combine(execFolder, "op10.dat");

				if (new FileInfo(execFolder).Exists)
				{
					StringBuilder appSet = new StringBuilder(255);

					if (NativeMethods.GetPrivateProfileString("OP10", "App", "", appSet, 255, execFolder) > 0)
					{
						switch (appSet.ToString().ToUpper())
						{
							case "WAS":
								zipFile.Comment = string.Format("ZendeLia {0} Database Backup\n{1}", Resources.app_TypeWAS, Resources.RequiredDbVersion);
								break;
							case "WTR":
								zipFile.Comment = string.Format("ZendeLia {0} Database Backup\n{1}", Resources.app_TypeWTR, Resources.RequiredDbVersion);
								break;
							case "PRE":
								zipFile.Comment = string.Format("ZendeLia {0} Database Backup\n{1}", Resources.app_TypePRE, Resources.RequiredDbVersion);
								break;
							default:
								if (Environment.UserInteractive)
								{
									ZendeLiaMessageBox.Show(this, "Unrecognized application type.  Please verify that the directory that "
									 + "BackupUtility is running from is a valid Operator10 application directory.",
									 "Invalid Application",
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Error);

								}
								Close();
								return;
						}
					}
				}
				else
				{
					if (Environment.UserInteractive)
					{
						ZendeLiaMessageBox.Show(this, "Unable to locate the file 'OP10.DAT'.  BackupUtility must be run from "
							+ "the Operator10 application directory.", "Cannot Find File",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					Close();
					return;
				}
			}
			else
			{
				zipFile.Comment = string.Format("ZendeLia Database Backup\n{0}", Resources.RequiredDbVersion);
			}

			// No arguments: the user picks the source folder, then the target file.
			if (args.Length < 2)
			{
				using (var windialog = new CenterWinDialog(this))
				{
					using (FolderBrowserDialog dialog = new FolderBrowserDialog())
					{
						_blockHelp = true;
						dialog.Description = "Please select the folder that will be backed up";
						// Repeats until the chosen folder holds options.mkd or options.btr, or the
						// user cancels, which closes the form.
						while (true)
						{
							if (dialog.ShowDialog(this) == DialogResult.Cancel)
							{
								Close();
								return;
							}
							if (File.Exists(Path.Combine(dialog.SelectedPath, "options.mkd")) || File.Exists(Path.Combine(dialog.SelectedPath, "options.btr")))
							{
								break;
							}
							if (Environment.UserInteractive)
							{
								ZendeLiaMessageBox.Show(this, "The selected directory does not appear to be " + "a valid Operator10 database directory.", "Invalid Directory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}

						using (SaveFileDialog saveDialog = new SaveFileDialog())
						{
							_blockHelp = true;
							saveDialog.ShowHelp = false;
							saveDialog.FileName = dialog.SelectedPath;
							// BackupZip relies on this trailing separator when it trims the path.
							dialog.SelectedPath += Path.DirectorySeparatorChar;
							saveDialog.InitialDirectory = dialog.SelectedPath;
							saveDialog.Filter = "Database Backup Files (*.zip)|*.zip|All Files|*.*";

							if (saveDialog.ShowDialog() == DialogResult.Cancel)
							{
								Close();
								return;
							}
							_fileName = saveDialog.FileName;

							CreateBackupZip(dialog.SelectedPath, _fileName);
						}
					}
				}

				_blockHelp = false;
			}
			else if (args.Length < 3)
			{
				using (var windialog = new CenterWinDialog(this))
				{
					using (SaveFileDialog saveDialog = new SaveFileDialog())
					{
						_blockHelp = true;
						saveDialog.ShowHelp = false;
						saveDialog.FileName = Path.GetFileName(args[1]);
						// The trailing separator is needed because the check below joins args[1]
						// and the file name by plain concatenation.
						if (!args[1].EndsWith(Path.DirectorySeparatorChar.ToString()))
						{
							args[1] += Path.DirectorySeparatorChar;
						}


						if ((File.Exists(args[1] + "options.mkd") == false) && (File.Exists(args[1] + "options.btr") == false))
						{
							if (Environment.UserInteractive)
							{
								ZendeLiaMessageBox.Show(this, "The selected directory does not appear to be " + "a valid Operator10 database directory.", "Invalid Directory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							Close();
							return;
						}

						saveDialog.InitialDirectory = args[1];
						saveDialog.Filter = "Database Backup Files (*.zip)|*.zip|All Files|*.*";

						if (saveDialog.ShowDialog(this) == DialogResult.Cancel)
						{
							Close();
							return;
						}
						_fileName = saveDialog.FileName;

						CreateBackupZip(args[1], _fileName);
					}
				}

				_blockHelp = false;
			}
			else
			{
				// Validation is skipped for a "server|database" source or a path that is not an
				// existing directory. For a path that is neither, BackupZip does nothing and the
				// form closes without a message.
				if (!args[1].Contains("|") && 
					Directory.Exists(args[1]) && 
					!File.Exists(Path.Combine(args[1], "options.mkd")) &&
					!File.Exists(Path.Combine(args[1], "options.btr")))
				{
					if (Environment.UserInteractive)
					{
						ZendeLiaMessageBox.Show(this, "The selected directory does not appear to be " + "a valid Operator10 database directory.", "Invalid Directory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					Close();
					return;
				}

				_fileName = args[2];
				CreateBackupZip(args[1], _fileName);
			}
		}

		/// <summary>
		/// Only a confirmed cancel lets the window go away mid-backup, and that path exits the
		/// process.
		/// </summary>
		private void Backup_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Once the backup has started and until the worker sets _finished, every close is refused and routed through
			// CheckCancel, so the window only goes away mid-backup through a confirmed cancel.
			if (_started && !_finished)
			{
				CheckCancel();
				e.Cancel = true;
			}
			ZendeLiaLicense.CloseListener();
		}

		#region Helper Functions

		/// <summary>
		/// _started is set before the thread starts, so a close from that point on is intercepted.
		/// </summary>
		public void CreateBackupZip(string pathOfZipFolder, string pathToZipTo)
		{
			Thread backupZip = new Thread(() => BackupZip(pathOfZipFolder, pathToZipTo));
			_started = true;
			backupZip.Start();
		}

		delegate void InvokeZipFile_SaveProgress(object sender, SaveProgressEventArgs e);

		/// <summary>
		/// Runs on the worker thread. An existing directory becomes a zip, and a source containing
		/// "|" becomes a SQL Server backup.
		/// </summary>
		private void BackupZip(string pathOfZipFolder, string pathToZipTo)
		{
			if (Directory.Exists(pathOfZipFolder))
			{
				try
				{

					// Strips any trailing separator: "C:\Data\" becomes "C:\Data\~", whose
					// DirectoryName is "C:\Data".
					pathOfZipFolder = new FileInfo(Path.Combine(pathOfZipFolder, "~")).DirectoryName;
					// Recursively adds every file whose name does not match *.zip*, stored with
					// paths relative to the folder root.
					zipFile.AddSelectedFiles("name != *.zip*",
						pathOfZipFolder, "", true);

					foreach (ZipEntry entry in zipFile.Entries)
					{
						if (_cancelling)
						{
							break;
						}
						if (entry.Attributes != FileAttributes.Directory)
						{
							// Reads the entry's non-public _LocalFileName to get its path on disk.
							// Only files with an extension are counted, and unreadable ones are
							// skipped.
							FieldInfo field = entry.GetType().GetField("_LocalFileName", BindingFlags.NonPublic | BindingFlags.Instance);
							string filename = field.GetValue(entry).ToString();
							if (Path.HasExtension(filename))
							{
								try
								{
									totalSize += new FileInfo(filename).Length;
								}
								catch (Exception)
								{
								}
							}
						}
					}

					if (!_cancelling)
					{
						// Save raises SaveProgress on this thread, and each event is forwarded to
						// the UI thread.
						zipFile.Save(pathToZipTo);
						_succeeded = true;
					}
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError(string.Format("BackupUtility.exe - an error occurred while zipping files: {0}", ex));
					ErrorHandler.Show("Backup Error", "An error occurred while zipping files for backup.", ex);
				}
			}
			else if (pathOfZipFolder.Contains("|"))
			{
				// Backup using the SQL Server backup utility.

				try
				{
					string[] param = pathOfZipFolder.Split('|');

					// The source must split into exactly two non-blank parts, server then
					// database; otherwise only a log entry is written.
					if (param.Length == 2 && !string.IsNullOrWhiteSpace(param[0]) && !string.IsNullOrWhiteSpace(param[1]))
					{
						var server = param[0];
						var db = param[1];

						using (var sql = new Sql(DBProviderType.SqlServer, server, "master", false))
						{
							if (sql != null && sql.ConnectionOpen)
							{
								// Doubles "]" inside the bracketed database name and "'" inside
								// the quoted path, following T-SQL quoting. WITH INIT overwrites
								// existing backup sets in the file.
								var query = "BACKUP DATABASE [" + db.Replace("]", "]]") + "] TO DISK='" + pathToZipTo.Replace("'", "''") + "' WITH INIT";
								if (!sql.Execute(query))
								{
									ErrorHandler.WriteError("Unable to complete SqlServer backup - call to Sql::Execute failed.");
								}
								else
								{
									_succeeded = true;
								}
							}
						}
					}
					else
					{
						ErrorHandler.WriteError("Could not complete SqlServer backup - invalid server/database info provided.");
					}
				}
				catch (Exception ex2)
				{
					ErrorHandler.WriteError(string.Format("BackupUtility.exe - an error occurred while zipping files:\n{0}", ex2));
					ErrorHandler.Show("Backup Error", "An error occurred while zipping files for backup.", ex2);
				}
			}

			// Set on every outcome, before CloseForm, so FormClosing lets the close through.
			_finished = true;

			CloseForm();
		}

		private void zipFile_SaveProgress(object sender, SaveProgressEventArgs e)
		{
			// this is being called on a separate thread, so we must manually cross-thread invoke.
			if (InvokeRequired)
			{
				// Invoke is synchronous, so the worker waits while the UI updates.
				Invoke(new InvokeZipFile_SaveProgress(zipFile_SaveProgress), sender, e);
				return;
			}

			// The bar shows a marquee until the first save event, then switches to percentage
			// blocks.
			if (ZipProgressBar1.Style != ProgressBarStyle.Blocks)
			{
				ZipProgressBar1.Style = ProgressBarStyle.Blocks;
			}

			switch (e.EventType)
			{
				case ZipProgressEventType.Saving_AfterWriteEntry:
					AfterWriteEntry(e);
					break;
				case ZipProgressEventType.Saving_EntryBytesRead:
					EntryBytesRead(e);
					break;
			}
		}

		private void CloseForm()
		{
			// Called at the end of the backup thread; the box and the close run on the form's thread.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(CloseForm));
				return;
			}

			// Success is judged by the backup completing and the target file existing. Errors are reported by the
			// backup thread itself.
			if (Environment.UserInteractive && _succeeded && File.Exists(_fileName))
			{
				ZendeLiaMessageBox.Show(this, string.Format("The backup file '{0}' was created successfully.", Path.GetFileName(_fileName)),
					 "Backup Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			Close();
		}

		/// <summary>
		/// Adds the finished entry's last reported byte count to the running total, so the next
		/// entry's percentage starts from there.
		/// </summary>
		private void AfterWriteEntry(SaveProgressEventArgs e)
		{
			if (tempSize != 0)
			{
				sizeTransferred += tempSize;
				tempSize = 0;
				ZipProgressBar1.Update();
			}
		}

		/// <summary>
		/// Shows the current entry's name and sets the bar from the bytes done across all entries.
		/// </summary>
		private void EntryBytesRead(SaveProgressEventArgs e)
		{
			if (currentEntry != e.CurrentEntry.FileName)
			{
				currentEntry = e.CurrentEntry.FileName;
				lblStatus.Text = currentEntry.Replace('/', '\\');
			}

			// calculate progress percent
			ZipProgressBar1.Value = Convert.ToInt32((((float)e.BytesTransferred + (float)sizeTransferred) / totalSize) * 100);
			tempSize = e.BytesTransferred;
		}
		#endregion

		#region Buttons

		private void btnCancel_Click(object sender, EventArgs e)
		{
			CheckCancel();
		}

		/// <summary>
		/// When not interactive it cancels without asking. A cancel disposes the zip, deletes its
		/// non-public temporary file, ignoring any error, and ends the process with exit code 0.
		/// </summary>
		private void CheckCancel()
		{
			if (Environment.UserInteractive)
			{
				if (ZendeLiaMessageBox.Show(this, "Are you sure you want to cancel?", "Cancel backup",
					 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					_cancelling = true;
					btnCancel.Enabled = false;
				}
			}
			else
			{
				_cancelling = true;
			}

			if (_cancelling)
			{
				zipFile.Dispose();
				try
				{
					File.Delete(zipFile.GetType().GetField("_temporaryFileName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(zipFile).ToString());
				}
				catch { }
				System.Environment.Exit(0);
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// While _blockHelp is set, which covers the time the folder and save dialogs are open,
		/// help requests are marked handled.
		/// </summary>
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			if (_blockHelp)
			{
				hevent.Handled = true;
			}
		}
		#endregion

		#region Cleanup
		/// <summary>
		/// The zip is disposed here only when disposing is true and components is not null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();

				if (zipFile != null)
				{
					zipFile.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
