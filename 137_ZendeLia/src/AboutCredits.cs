/*
 * Shows a credits dialog. The constructor checks and stores the server and database names before
 * building the layout, and the Load handler later uses them to get the version. Load also sets the
 * icon, title and help keyword, and fills the read-only text box with the component list. Clicked
 * links in that box are passed to the shell, and the license link opens eula.txt beside the
 * executable or shows a not-found message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class AboutCredits : ZendeLiaForm
    {
        private string _serverName;
        private string _dbName;
        /// <summary>
        /// Trimming a trailing backslash keeps a root directory like "C:\" from giving
        /// "C:\\eula.txt"; it becomes "C:\eula.txt".
        /// </summary>
        private string _licensePath = $"{System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath).TrimEnd(new char[] { '\\' })}\\eula.txt";
        /// <summary>
        /// Each entry ends in two newlines, so the joined text has a blank line between components.
        /// </summary>
        string[] licenseItems = new string[]
        {
            "HtmlRenderer v1.5.0.6\n\n",
            "Ionic DotNetZip Library v1.9.1.8\n\n",
            "Microsoft® .NET Framework 4.5.2\n\n",
            "Microsoft® Visual C++ Runtime 2008 SP1\n\n",
            "MySql Connector v6.9.8.0\n\n",
            "MySqlBackup.NET v2.0.9.2\n\n",
            "OPC Foundation Data Components v3.0.101.0\n\n",
            "Palm Desktop v4.1.4\n\n",
            "RTF DOM Parser v1.0.0.0\n\n",
            "SQLite Core v1.0.101.0\n\n",
        };

        public AboutCredits(string Server, string Database)
        {
            // Server is checked first, so when both are empty the exception names Server.
            if (string.IsNullOrEmpty(Server))
            {
                throw new System.ArgumentException("Parameter 'Server' cannot be null or empty.", nameof(Server));
            }
            else if (string.IsNullOrEmpty(Database))
            {
                throw new System.ArgumentException("Parameter 'Database' cannot be null or empty.", nameof(Database));
            }

            _serverName = Server;
            _dbName = Database;
            InitializeComponent();
            this.CenterToScreen();
        }

        private void AboutCredits_Load(object sender, System.EventArgs e)
        {
            this.Icon = (Icon)ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetDevAVImage16("about"));
            lblAppTitle.Text = dataFacilityEx.ToStringAppName(ZendeLiaLicense.AppSplit(false));
            this.Text = "Credits and Acknowledgements";

            help.SetHelpKeyword(this, "About_Credits.htm");

            // The version is read from a new About built from the stored names, with null as its
            // second argument.
            lblVersion.Text = $"v{new About(_serverName, null, _dbName).Version}";

            richTextBoxTransparent.Text = string.Empty;
            // With URL detection on, any link in the text raises LinkClicked, which is handled
            // below.
            richTextBoxTransparent.DetectUrls = true;

            foreach (string item in licenseItems)
            {
                richTextBoxTransparent.Text += item;
            }

            richTextBoxTransparent.LinkClicked += RichTextBoxTransparent_LinkClicked;
        }

        private void RichTextBoxTransparent_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Empty link text is ignored; any other text is handed to the shell to open.
            if (!string.IsNullOrEmpty(e.LinkText))
            {
                System.Diagnostics.Process.Start(e.LinkText);
            }
        }

        private void lnkZendeLiaLicenseAgreement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Existence is checked at click time, so a file removed after startup leads to the
            // message instead of a failed start.
            if (!string.IsNullOrEmpty(_licensePath) && System.IO.File.Exists(_licensePath))
            {
                System.Diagnostics.Process.Start(_licensePath);
            }
            else
            {
                ZendeLiaMessageBox.Show("Cannot find the End User License Agreement file\n" + $"in the application directory:\n\n{_licensePath}",
                  "File Not Found",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Exclamation);
            }
        }
    }
}
