using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
	public partial class frmDBMigrate
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Status strip on top; source (provider, server, license) and destination (provider,
		/// server, path, license) side by side; Select All; the database grid.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolStrip = new ZendeLiaToolStrip();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.panel1 = new Panel();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.lblSourceHeading = new Label();
			this.lblSourceProvider = new Label();
			this.lblSourceProviderData = new Label();
			this.lblSourceServer = new Label();
			this.lblSourceServerData = new Label();
			this.lblSourceLicense = new Label();
			this.lblSourceLicenseData = new Label();
			this.panel2 = new Panel();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.lblDestHeading = new Label();
			this.lblDestProvider = new Label();
			this.lblDestProviderData = new Label();
			this.lblDestServer = new Label();
			this.atbDestServer = new ZendeLiaTextBox();
			this.lblDestPath = new Label();
			this.atbDestPath = new ZendeLiaTextBox();
			this.lblDestLicense = new Label();
			this.lblDestLicenseData = new Label();
			this.chkSelectAll = new CheckBox();
			this.flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.errorProvider = new ErrorProvider(this.components);
			this.errorProvider2 = new ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)this.flexGrid).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.ZendeLia_IsStatus = true;
			this.toolStrip.ZendeLia_StatusText = "Select the destination and the databases to migrate.";
			this.toolStrip.BackColor = SystemColors.Info;
			this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new Padding(7);
			this.toolStrip.Stretch = true;
			// 
			// tableLayoutPanel2 (source)
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.Controls.Add(this.lblSourceHeading, 0, 0);
			this.tableLayoutPanel2.SetColumnSpan(this.lblSourceHeading, 2);
			this.tableLayoutPanel2.Controls.Add(this.lblSourceProvider, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblSourceProviderData, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblSourceServer, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.lblSourceServerData, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.lblSourceLicense, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.lblSourceLicenseData, 1, 3);
			this.lblSourceHeading.Text = "Source";
			this.lblSourceHeading.Font = new Font(this.Font, FontStyle.Bold);
			this.lblSourceProvider.Text = "Provider:";
			this.lblSourceServer.Text = "Server:";
			this.lblSourceLicense.Text = "License:";
			foreach (Label l in new[] { lblSourceHeading, lblSourceProvider, lblSourceProviderData, lblSourceServer, lblSourceServerData, lblSourceLicense, lblSourceLicenseData })
				l.AutoSize = true;
			this.panel1.Controls.Add(this.tableLayoutPanel2);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Name = "panel1";
			// 
			// tableLayoutPanel3 (destination)
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel3.Dock = DockStyle.Fill;
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.Controls.Add(this.lblDestHeading, 0, 0);
			this.tableLayoutPanel3.SetColumnSpan(this.lblDestHeading, 2);
			this.tableLayoutPanel3.Controls.Add(this.lblDestProvider, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.lblDestProviderData, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.lblDestServer, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.atbDestServer, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.lblDestPath, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.atbDestPath, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.lblDestLicense, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.lblDestLicenseData, 1, 4);
			this.lblDestHeading.Text = "Destination";
			this.lblDestHeading.Font = new Font(this.Font, FontStyle.Bold);
			this.lblDestProvider.Text = "Provider:";
			this.lblDestServer.Text = "Server:";
			this.lblDestPath.Text = "Path:";
			this.lblDestLicense.Text = "License:";
			foreach (Label l in new[] { lblDestHeading, lblDestProvider, lblDestProviderData, lblDestServer, lblDestPath, lblDestLicense, lblDestLicenseData })
				l.AutoSize = true;
			this.atbDestServer.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
			this.atbDestServer.Name = "atbDestServer";
			this.atbDestServer.Size = new Size(200, 20);
			this.atbDestServer.OnButtonClick += new System.EventHandler(this.atbDestServer_OnButtonClick);
			this.atbDestServer.Validated += new System.EventHandler(this.atbDestServer_Validated);
			this.atbDestPath.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
			this.atbDestPath.Dock = DockStyle.Fill;
			this.atbDestPath.Margin = new Padding(3, 3, 20, 3);
			this.atbDestPath.Name = "atbDestPath";
			this.atbDestPath.OnButtonClick += new System.EventHandler(this.atbDestPath_OnButtonClick);
			this.atbDestPath.Validated += new System.EventHandler(this.atbDestPath_Validated);
			this.panel2.Controls.Add(this.tableLayoutPanel3);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Name = "panel2";
			// 
			// chkSelectAll
			// 
			this.chkSelectAll.AutoSize = true;
			this.chkSelectAll.Name = "chkSelectAll";
			this.chkSelectAll.Text = "Select All";
			this.chkSelectAll.Click += new System.EventHandler(this.chkSelectAll_Click);
			// 
			// flexGrid
			// 
			this.flexGrid.Dock = DockStyle.Fill;
			this.flexGrid.Name = "flexGrid";
			this.flexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexGrid_AfterEdit);
			this.flexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexGrid_SetupEditor);
			this.flexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.flexGrid_OwnerDrawCell);
			this.flexGrid.MouseMove += new MouseEventHandler(this.flexGrid_MouseMove);
			this.flexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 130F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.chkSelectAll, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.flexGrid, 0, 2);
			this.tableLayoutPanel1.SetColumnSpan(this.flexGrid, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			this.errorProvider2.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errorProvider2.ContainerControl = this;
			// 
			// frmDBMigrate
			// 
			this.ClientSize = new Size(760, 520);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.toolStrip);
			this.MinimizeBox = false;
			this.Name = "frmDBMigrate";
			this.ShowInTaskbar = false;
			this.Text = "Data Migration";
			this.Load += new System.EventHandler(this.frmDBMigrate_Load);
			this.Shown += new System.EventHandler(this.frmDBMigrate_Shown);
			this.FormClosing += new FormClosingEventHandler(this.frmDBMigrate_FormClosing);
			((System.ComponentModel.ISupportInitialize)this.flexGrid).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
