/*
 * Shows operating system, .NET, memory, hardware, processor and disk-space details in a two-column
 * table of labels, with captions on the left and values on the right. Both constructors store a
 * server name, a license name and a database name, taken from userVars or passed in, and build an
 * About object from them. On Load the form sets its icons and help keyword, may add a support
 * menu, centers itself and starts a BackgroundWorker. That worker's static DoWork handler fills
 * the value labels from About through InvokeEx and then grows the form to fit the table.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


namespace ZendeLia
{
	/// <summary>
	/// AboutSystem displays details about the operating system and its hardware and environment
	/// </summary>
	public class AboutSystem : ZendeLiaForm
	{
		/// <summary>
		/// The three names feed About, and on Load they are compared with userVars to decide
		/// whether the support menu is added.
		/// </summary>
		About about;
		string _serverName;
		string _dbLicenseName;
		string _dbName;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableMain;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private ZendeLiaToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnOk;
		private System.Windows.Forms.ToolStripButton btnPrint;
		private ZendeLiaToolStrip zendeLiaToolStrip1;
		private System.Windows.Forms.Label lblOSCaption;
		private System.Windows.Forms.Label lblDotNetCaption;
		private System.Windows.Forms.Label lblMemoryCaption;
		private System.Windows.Forms.Label lblHardwareCaption;
		private System.Windows.Forms.Label lblProcessorCaption;
		private System.Windows.Forms.Label lblOS;
		private System.Windows.Forms.Label lblDotNet;
		private System.Windows.Forms.Label lblMemory;
		private System.Windows.Forms.Label lblHardware;
		private System.Windows.Forms.Label lblProcessor;
		private System.Windows.Forms.Label lblDiskSpaceCaption;
		private System.Windows.Forms.Label lblDiskSpace;

		/// <summary>
		/// AboutSystem displays details about this operating system and its hardware and environment for the current server and database
		/// </summary>
		public AboutSystem()
		{
			this.InitializeComponent();
            _serverName = userVars.serverName;
            _dbLicenseName = userVars.dbLicenseName;
            _dbName = userVars.dbName;

            // About is created once here and is only read later, in bw_DoWork.
            about = new About(_serverName, _dbLicenseName, _dbName);
		}

        /// <summary>
		/// AboutSystem displays details about this operating system and its hardware and environment
		/// </summary>
		public AboutSystem(string serverName, string dbLicenseName, string dbName)
        {
            this.InitializeComponent();
            _serverName = serverName;
            _dbLicenseName = dbLicenseName;
            _dbName = dbName;

            about = new About(_serverName, _dbLicenseName, _dbName);
        }

		private void AboutSystem_Load(object sender, System.EventArgs e)
		{
            // Set icon
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetDevAVImage16("about"));
            help.SetHelpKeyword(this, "About_SystemProperties.htm");

            btnOk.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            btnPrint.Image = ZendeLiaImaging.GetOffice2013Image16("Print");

            // Add SupportMenu if it hasn't already been added and the server and database name are the same as the userVars defaults
            if (!toolStrip1.Items.ContainsKey("mnuSupport") && _serverName == userVars.serverName && _dbName == userVars.dbName)
            {
                toolStrip1.Items.Insert(0, new SupportMenu(null, null));
            }
            this.CenterToParent();

            // DoWork is static and sees only e.Argument, so the form and About travel in one
            // array: index 0 must be the form and index 1 the About, matching the casts in
            // bw_DoWork.
            BackgroundWorker threadWorker = new BackgroundWorker();
            // Hook up the event handler
            threadWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
            // Setup parameters to pass along to the thread
            threadWorker.RunWorkerAsync((new object[] { this, this.about }));
		}

		private static void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			// These casts throw InvalidCastException if the order or types in the array change.
			object[] args = (object[])e.Argument;
			AboutSystem f = (AboutSystem)args[0];
			About about = (About)args[1];

			f.InvokeEx(x =>
			{
				// The wait cursor covers the label filling and resizing and is reset at the end of
				// the same lambda.
				f.Cursor = Cursors.WaitCursor;
				f.Text = about.ApplicationTitle;
                f.zendeLiaToolStrip1.ZendeLia_StatusText = PrivateResources.GetResourceString("|.frm_About_SysProps");
                
				// Each resource string is a format whose {0} is replaced by the About value, so a
				// format without a placeholder leaves the value out.
				f.lblOS.Text = string.Format(PrivateResources.GetResourceString("|.frm_About_OS_Text"), about.OS);
				f.lblDotNet.Text = string.Format(PrivateResources.GetResourceString("|.frm_About_DotNet_Text"), about.DotNet);
				f.lblMemory.Text = string.Format(PrivateResources.GetResourceString("|.frm_About_Memory_Text"), about.Memory);
				f.lblHardware.Text = string.Format(PrivateResources.GetResourceString("|.frm_About_Hardware_Text"), about.Hardware);
				f.lblProcessor.Text = string.Format(PrivateResources.GetResourceString("|.frm_About_Processor_Text"), about.ProcessorUsage);

				// Disk space has no resource format and shows the value on its own.
				f.lblDiskSpace.Text = string.Format("{0}", about.ApplicationPathSize);

				// Resizing runs after every text is set, so the measured size includes the new
				// label widths.
				f.ResizePreferred();

                f.Cursor = Cursors.Default;
			});
		}

		/// <summary>
		/// Grows the form so that tableMain fits its preferred size, and Math.Max keeps the form
		/// from shrinking.
		/// </summary>
		private void ResizePreferred()
		{
			// Lets pending window messages run before the table is measured.
			Application.DoEvents();
			Rectangle bounds = this.Bounds;
			Size prefSize = this.tableMain.GetPreferredSize(new Size());
			prefSize.Width = Math.Max(prefSize.Width, this.tableMain.Width);
			prefSize.Height = Math.Max(prefSize.Height, this.tableMain.Height);
			// Inflate adds the amount to both sides, so a 534x179 table with a preferred size of
			// 640x179 gives 53 and 0, widening the bounds by 106 while keeping the center. An odd
			// difference loses a pixel to integer division.
			bounds.Inflate((prefSize.Width - this.tableMain.Width) / 2, (prefSize.Height - this.tableMain.Height) / 2);
			this.Bounds = bounds;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.toolStrip1 = new ZendeLiaToolStrip();
			this.btnOk = new System.Windows.Forms.ToolStripButton();
			this.btnPrint = new System.Windows.Forms.ToolStripButton();
			this.zendeLiaToolStrip1 = new ZendeLiaToolStrip();
			this.tableMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblOSCaption = new System.Windows.Forms.Label();
			this.lblDotNetCaption = new System.Windows.Forms.Label();
			this.lblMemoryCaption = new System.Windows.Forms.Label();
			this.lblHardwareCaption = new System.Windows.Forms.Label();
			this.lblProcessorCaption = new System.Windows.Forms.Label();
			this.lblOS = new System.Windows.Forms.Label();
			this.lblDotNet = new System.Windows.Forms.Label();
			this.lblMemory = new System.Windows.Forms.Label();
			this.lblHardware = new System.Windows.Forms.Label();
			this.lblProcessor = new System.Windows.Forms.Label();
			this.lblDiskSpaceCaption = new System.Windows.Forms.Label();
			this.lblDiskSpace = new System.Windows.Forms.Label();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.toolStrip1.SuspendLayout();
			this.tableMain.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.ZendeLia_UseInfoColor = false;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnOk,
				this.btnPrint});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(534, 25);
			this.toolStrip1.Stretch = true;
			this.toolStrip1.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOk.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOk.Name = "btnOk";
			this.btnOk.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.btnOk.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.btnOk.Size = new System.Drawing.Size(47, 22);
			this.btnOk.Text = "OK";
			// 
			// btnPrint
			// 
			this.btnPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrint.Name = "toolStripPrint";
			this.btnPrint.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.btnPrint.Size = new System.Drawing.Size(36, 22);
			this.btnPrint.Text = "Print";
			// 
			// zendeLiaToolStrip1
			// 
			this.zendeLiaToolStrip1.ZendeLia_IsStatus = true;
			this.zendeLiaToolStrip1.BackColor = System.Drawing.SystemColors.Info;
			this.zendeLiaToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.zendeLiaToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.zendeLiaToolStrip1.Location = new System.Drawing.Point(0, 25);
			this.zendeLiaToolStrip1.Name = "zendeLiaToolStrip1";
			this.zendeLiaToolStrip1.Padding = new System.Windows.Forms.Padding(7);
			this.zendeLiaToolStrip1.Size = new System.Drawing.Size(534, 30);
			this.zendeLiaToolStrip1.Stretch = true;
			this.zendeLiaToolStrip1.TabIndex = 2;
			// 
			// tableMain
			// 
			this.tableMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tableMain.AutoSize = true;
			this.tableMain.ColumnCount = 2;
			this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableMain.Controls.Add(this.lblOSCaption, 0, 1);
			this.tableMain.Controls.Add(this.lblDotNetCaption, 0, 2);
			this.tableMain.Controls.Add(this.lblMemoryCaption, 0, 3);
			this.tableMain.Controls.Add(this.lblHardwareCaption, 0, 4);
			this.tableMain.Controls.Add(this.lblProcessorCaption, 0, 5);
			this.tableMain.Controls.Add(this.lblOS, 1, 1);
			this.tableMain.Controls.Add(this.lblDotNet, 1, 2);
			this.tableMain.Controls.Add(this.lblMemory, 1, 3);
			this.tableMain.Controls.Add(this.lblHardware, 1, 4);
			this.tableMain.Controls.Add(this.lblProcessor, 1, 5);
			this.tableMain.Controls.Add(this.lblDiskSpaceCaption, 0, 6);
			this.tableMain.Controls.Add(this.lblDiskSpace, 1, 6);
			this.tableMain.Location = new System.Drawing.Point(0, 0);
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 7;
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.Size = new System.Drawing.Size(534, 179);
			this.tableMain.TabIndex = 0;
			// 
			// lblOSCaption
			// 
			this.lblOSCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOSCaption.AutoSize = true;
			this.lblOSCaption.Location = new System.Drawing.Point(8, 0);
			this.lblOSCaption.Name = "lblOSCaption";
			this.lblOSCaption.Size = new System.Drawing.Size(115, 13);
			this.lblOSCaption.TabIndex = 0;
			this.lblOSCaption.Text = "|.frm_About_Windows";
			// 
			// lblDotNetCaption
			// 
			this.lblDotNetCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDotNetCaption.AutoSize = true;
			this.lblDotNetCaption.Location = new System.Drawing.Point(34, 13);
			this.lblDotNetCaption.Name = "lblDotNetCaption";
			this.lblDotNetCaption.Size = new System.Drawing.Size(89, 13);
			this.lblDotNetCaption.TabIndex = 1;
			this.lblDotNetCaption.Text = "|.frm_About_Net";
			// 
			// lblMemoryCaption
			// 
			this.lblMemoryCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMemoryCaption.AutoSize = true;
			this.lblMemoryCaption.Location = new System.Drawing.Point(13, 26);
			this.lblMemoryCaption.Name = "lblMemoryCaption";
			this.lblMemoryCaption.Size = new System.Drawing.Size(110, 13);
			this.lblMemoryCaption.TabIndex = 2;
			this.lblMemoryCaption.Text = "|.frm_About_Memory";
			// 
			// lblHardwareCaption
			// 
			this.lblHardwareCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHardwareCaption.AutoSize = true;
			this.lblHardwareCaption.Location = new System.Drawing.Point(4, 39);
			this.lblHardwareCaption.Name = "lblHardwareCaption";
			this.lblHardwareCaption.Size = new System.Drawing.Size(119, 13);
			this.lblHardwareCaption.TabIndex = 3;
			this.lblHardwareCaption.Text = "|.frm_About_Hardware";
			// 
			// lblProcessorCaption
			// 
			this.lblProcessorCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblProcessorCaption.AutoSize = true;
			this.lblProcessorCaption.Location = new System.Drawing.Point(4, 52);
			this.lblProcessorCaption.Name = "lblProcessorCaption";
			this.lblProcessorCaption.Size = new System.Drawing.Size(119, 13);
			this.lblProcessorCaption.TabIndex = 4;
			this.lblProcessorCaption.Text = "|.frm_About_Processor";
			// 
			// lblOS
			// 
			this.lblOS.AutoSize = true;
			this.lblOS.Location = new System.Drawing.Point(129, 0);
			this.lblOS.Name = "lblOS";
			this.lblOS.Size = new System.Drawing.Size(11, 13);
			this.lblOS.TabIndex = 5;
			this.lblOS.Text = ".";
			// 
			// lblDotNet
			// 
			this.lblDotNet.AutoSize = true;
			this.lblDotNet.Location = new System.Drawing.Point(129, 13);
			this.lblDotNet.Name = "lblDotNet";
			this.lblDotNet.Size = new System.Drawing.Size(11, 13);
			this.lblDotNet.TabIndex = 6;
			this.lblDotNet.Text = ".";
			// 
			// lblMemory
			// 
			this.lblMemory.AutoSize = true;
			this.lblMemory.Location = new System.Drawing.Point(129, 26);
			this.lblMemory.Name = "lblMemory";
			this.lblMemory.Size = new System.Drawing.Size(11, 13);
			this.lblMemory.TabIndex = 7;
			this.lblMemory.Text = ".";
			// 
			// lblHardware
			// 
			this.lblHardware.AutoSize = true;
			this.lblHardware.Location = new System.Drawing.Point(129, 39);
			this.lblHardware.Name = "lblHardware";
			this.lblHardware.Size = new System.Drawing.Size(11, 13);
			this.lblHardware.TabIndex = 8;
			this.lblHardware.Text = ".";
			// 
			// lblProcessor
			// 
			this.lblProcessor.AutoSize = true;
			this.lblProcessor.Location = new System.Drawing.Point(129, 52);
			this.lblProcessor.Name = "lblProcessor";
			this.lblProcessor.Size = new System.Drawing.Size(11, 13);
			this.lblProcessor.TabIndex = 9;
			this.lblProcessor.Text = ".";
			// 
			// lblDiskSpaceCaption
			// 
			this.lblDiskSpaceCaption.AutoSize = true;
			this.lblDiskSpaceCaption.Location = new System.Drawing.Point(3, 65);
			this.lblDiskSpaceCaption.Name = "lblDiskSpaceCaption";
			this.lblDiskSpaceCaption.Size = new System.Drawing.Size(120, 13);
			this.lblDiskSpaceCaption.TabIndex = 10;
			this.lblDiskSpaceCaption.Text = "|.frm_About_DiskSpace";
			// 
			// lblDiskSpace
			// 
			this.lblDiskSpace.AutoSize = true;
			this.lblDiskSpace.Location = new System.Drawing.Point(129, 65);
			this.lblDiskSpace.Name = "lblDiskSpace";
			this.lblDiskSpace.Size = new System.Drawing.Size(11, 13);
			this.lblDiskSpace.TabIndex = 11;
			this.lblDiskSpace.Text = ".";
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.toolStripContainer1.ContentPanel.Controls.Add(this.tableMain);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(534, 179);
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 58);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(534, 204);
			this.toolStripContainer1.TabIndex = 4;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// AboutSystem
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(534, 262);
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.zendeLiaToolStrip1);
			this.Controls.Add(this.toolStrip1);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutSystem";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AboutSystem_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
