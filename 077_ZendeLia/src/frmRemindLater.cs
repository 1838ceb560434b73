using System;
using System.Windows.Forms;

namespace ZendeLia
{
	/// <summary>
	/// Asks when to remind of the update: OK with RemindLaterFormat and RemindLaterAt set, Abort to
	/// download it now, Cancel to go back.
	/// </summary>
	public class frmRemindLater : Form
	{
		private static readonly (string Text, AutoUpdater.RemindLaterFormat Format, int At)[] Choices =
		{
			("30 minutes", AutoUpdater.RemindLaterFormat.Minutes, 30), ("12 hours", AutoUpdater.RemindLaterFormat.Hours, 12),
			("1 day", AutoUpdater.RemindLaterFormat.Days, 1), ("2 days", AutoUpdater.RemindLaterFormat.Days, 2),
			("4 days", AutoUpdater.RemindLaterFormat.Days, 4), ("8 days", AutoUpdater.RemindLaterFormat.Days, 8),
			("10 days", AutoUpdater.RemindLaterFormat.Days, 10)
		};

		private Label lblMessage;
		private ComboBox cboRemindLater;
		private Button btnOK;
		private Button btnDownloadNow;
		private Button btnCancel;

		public AutoUpdater.RemindLaterFormat RemindLaterFormat => Choices[cboRemindLater.SelectedIndex].Format;

		public int RemindLaterAt => Choices[cboRemindLater.SelectedIndex].At;

		public frmRemindLater(string appTitle)
		{
			InitializeComponent();
			lblMessage.Text = $"Download {appTitle} now, or be reminded of this update later in:";
			foreach (var choice in Choices)
				cboRemindLater.Items.Add(choice.Text);
			cboRemindLater.SelectedIndex = 2;
		}

		private void InitializeComponent()
		{
			this.lblMessage = new Label { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(360, 32) };
			this.cboRemindLater = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(12, 48), Width = 150 };
			this.btnOK = new Button { Text = "Remind Me Later", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(12, 84), Width = 110 };
			this.btnDownloadNow = new Button { Text = "Download Now", DialogResult = DialogResult.Abort, Location = new System.Drawing.Point(132, 84), Width = 110 };
			this.btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(252, 84), Width = 110 };
			this.ClientSize = new System.Drawing.Size(384, 120);
			this.Controls.AddRange(new Control[] { this.lblMessage, this.cboRemindLater, this.btnOK, this.btnDownloadNow, this.btnCancel });
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "Remind Me Later";
		}
	}
}
