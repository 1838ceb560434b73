using System;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// About the OPC/DDE interface: its name and version, and the user, server and database it
    /// runs on.
    /// </summary>
    public class frmAbout : ZendeLiaForm
    {
        private readonly frmOpcDdeInterface _opcDdeForm;
        private ZendeLiaToolStrip toolStrip;
        private Label lblAbout;

        public frmAbout(frmOpcDdeInterface OpcDdeForm)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            _opcDdeForm = OpcDdeForm;
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            Icon = _opcDdeForm.Icon;
            Text = "About " + frmOpcDdeInterface.AppName;

            ToolStripButton btnOk = new ToolStripButton();
            btnOk.Name = "btnOk";
            btnOk.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnOk.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            btnOk.Alignment = ToolStripItemAlignment.Right;
            btnOk.Text = "OK";
            btnOk.Click += (s, a) => Close();
            toolStrip.Items.Add(btnOk);

            About about = new About(userVars.serverName, userVars.dbLicenseName, userVars.dbName);
            lblAbout.Text = string.Format("{0}\n\nVersion {1}\n\nUser: {2}\nServer/Database: {3}/{4}",
                frmOpcDdeInterface.AppName, about.Version, about.User, userVars.serverName, userVars.dbName);
        }

        private void InitializeComponent()
        {
            this.toolStrip = new ZendeLiaToolStrip();
            this.lblAbout = new Label();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "About";
            this.toolStrip.Name = "toolStrip";
            // 
            // lblAbout
            // 
            this.lblAbout.Dock = DockStyle.Fill;
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Padding = new Padding(12);
            // 
            // frmAbout
            // 
            this.ClientSize = new System.Drawing.Size(360, 170);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.frmAbout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
