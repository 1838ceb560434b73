using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ZendeLia
{
	/// <summary>
	/// Downloads the update at the download URL into the temp folder under its own file name,
	/// shows the progress, and closes when the download ends (OK when it succeeded).
	/// </summary>
	public class frmDownload : Form
	{
		private readonly string _downloadUrl;
		private readonly WebClient _webClient = new WebClient();
		private ProgressBar progressBar;
		private Label lblStatus;

		public frmDownload(AutoUpdater.AppType appType, string downloadUrl)
		{
			InitializeComponent();
			_downloadUrl = downloadUrl;
		}

		private void frmDownload_Shown(object sender, EventArgs e)
		{
			var uri = new Uri(_downloadUrl);
			string fileName = Path.Combine(Path.GetTempPath(), Path.GetFileName(uri.LocalPath));
			lblStatus.Text = $"Downloading {_downloadUrl} to {fileName}";
			_webClient.DownloadProgressChanged += (s, a) => progressBar.Value = a.ProgressPercentage;
			_webClient.DownloadFileCompleted += webClient_DownloadFileCompleted;
			_webClient.DownloadFileAsync(uri, fileName);
		}

		private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			if (e.Cancelled)
				return;
			if (e.Error != null)
				MessageBox.Show(e.Error.Message, @"Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
			DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Abort;
		}

		private void frmDownload_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the window while the download runs cancels it.
			_webClient.CancelAsync();
		}

		private void InitializeComponent()
		{
			this.progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 23 };
			this.lblStatus = new Label { Dock = DockStyle.Fill, Padding = new Padding(3) };
			this.ClientSize = new System.Drawing.Size(420, 80);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "Downloading Update";
			this.Shown += new EventHandler(this.frmDownload_Shown);
			this.FormClosing += new FormClosingEventHandler(this.frmDownload_FormClosing);
		}
	}
}
