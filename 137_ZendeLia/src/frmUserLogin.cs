/*
 * Shows a login dialog for one server and database and checks the typed username and password
 * against the "User" table there. Load sets the title, icon and help keyword and adds a single OK
 * button to the status strip. The OK button and the Enter key both lead to DoLogin, which reads
 * the stored password, decrypts it and compares it with the typed one. On a match it records the
 * username in userVars.LoginList and closes with OK. FormClosing turns every other way of closing
 * into Cancel, so callers see OK only after a successful login.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmUserLogin : ZendeLiaForm
    {
        #region Constructors

        /// <summary>
        /// Uses the server and database currently held in userVars.
        /// </summary>
        public frmUserLogin()
            : this(userVars.serverName, userVars.dbName)
        { }

        /// <summary>
        /// Shows a login form for the specified Server and Database.
        /// </summary>
        /// <param name="Server">The Server</param>
        /// <param name="Database">The Database</param>
        public frmUserLogin(string Server, string Database)
        {
            InitializeComponent();
            // Starts as None so FormClosing can tell whether DoLogin has already set OK.
            DialogResult = DialogResult.None;
            // Parent and Owner are read here, so an owner assigned after construction does not
            // change this choice.
            StartPosition = ((Parent == null) && (Owner == null)) ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

            // DoLogin uses these to open the connection and as the key for the LoginList entry.
            _server = Server;
            _database = Database;
        }

        #endregion

        #region Properties

        //CLASS level
        private string _server = "";
        private string _database = "";

        #endregion

        #region Form Events

        private void frmUserLogin_Load(object sender, EventArgs e)
        {
            //Form.Load stuff
            Icon = ZendeLia.SharedResources.Properties.Resources.Security_Icon;
            // With an empty or null database name, the caption falls back to "User Login".
            Text = string.IsNullOrEmpty(_database) ? "User Login" : _database;
            help.SetHelpKeyword(this, "UserLogin.htm");

            //Status
            statusText_Main.ZendeLia_StatusText = ZendeLia.SharedResources.Properties.Resources.txt_UserLogin_Status;
            // The name check keeps a second Load from adding a duplicate button. The strip is
            // switched from Table layout because Right alignment only takes effect under
            // HorizontalStackWithOverflow.
            if (!statusText_Main.Items.ContainsKey("btnOK"))
            {
                var btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
                btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btnOK.Alignment = ToolStripItemAlignment.Right;
                btnOK.Click += new System.EventHandler(btnOK_Click);
                statusText_Main.Items.Add(btnOK);
                statusText_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }

        }

        /// <summary>
        /// The width test compares against the whole window width, while the height test compares
        /// against the client area minus the status strip. For example, with a preferred height of
        /// 100, a 30-pixel strip and a 108 client height, 100 &gt; 78, so Height becomes 160.
        /// </summary>
        private void frmUserLogin_Layout(object sender, LayoutEventArgs e)
        {
            //Adjust the window shape to fit the controls if needed.
            if (movableTableLayout1.PreferredSize.Width > Width)
                Width = movableTableLayout1.PreferredSize.Width + 20;
            if (movableTableLayout1.PreferredSize.Height > (ClientRectangle.Height - statusText_Main.Height))
                Height = movableTableLayout1.PreferredSize.Height + statusText_Main.Height + 30;
        }

        /// <summary>
        /// Repeats the Layout sizing once the window is visible, then activates it so the TopMost
        /// dialog also takes focus.
        /// </summary>
        private void frmUserLogin_Shown(object sender, EventArgs e)
        {
            //Adjust the window shape to fit the controls if needed.
            if (movableTableLayout1.PreferredSize.Width > Width)
                Width = movableTableLayout1.PreferredSize.Width + 20;
            if (movableTableLayout1.PreferredSize.Height > (ClientRectangle.Height - statusText_Main.Height))
                Height = movableTableLayout1.PreferredSize.Height + statusText_Main.Height + 30;

            //Force Window Into Foreground
            Activate();
        }

        /// <summary>
        /// Closing by the title bar or Alt+F4 leaves DialogResult unset, and this turns it into
        /// Cancel.
        /// </summary>
        private void frmUserLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Current exit status --
            if (DialogResult != DialogResult.OK)
                DialogResult = DialogResult.Cancel; //Presume Cancel
        }

        /// <summary>
        /// Enter runs DoLogin, and the key is then reported as handled. Any exception from DoLogin
        /// or the base handler is caught and the key still counts as handled, so the dialog stays
        /// open.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.Return || keyData == Keys.Return)
                    DoLogin();
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            catch
            { }
            return true;
        }

        #endregion

        #region Control Events

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoLogin();
        }

        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is acted on here only when both fields are filled, so an empty field does not
            // trigger the "Login Incomplete" message from this handler.
            if (e.KeyValue == 13) //Enter Key
                if (!string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text))
                    btnOK_Click(txtUserName, new EventArgs());
        }
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13) //Enter Key
                if (!string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text))
                    btnOK_Click(txtPassword, new EventArgs());
        }

        #endregion

        #region Control Helpers

        private void DoLogin()
        {
            // Focus leaves the text boxes before checking; every failure branch below puts it back
            // on the field to correct.
            statusText_Main.Focus();
            if (!string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text))
            {
                // The Sql object is disposed when the block ends. If the connection is not open,
                // nothing is shown and the form stays as it is.
                using (Sql sql = new Sql(_server, _database))
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // The same parameter object is reused for both queries.
                        var p = new SqlParams("@userName", txtUserName.Text, System.Data.SqlDbType.VarChar);
                        // Counting first separates an unknown user from a user whose stored
                        // password is missing.
                        if (sql.ReadInt(@"SELECT COUNT(*) FROM ""User"" WHERE UserName = @userName", p) > 0)
                        {
                            var passFound = sql.ReadString(@"SELECT UserPassword FROM ""User"" WHERE UserName = @userName", p);
                            if (passFound != null)
                            {
                                // The stored value is decrypted with a global key and compared
                                // ordinally, so the match is case-sensitive.
                                var thisPass = UserPassEncrypt.DecryptString(passFound, GlobalVars.Operator10PasswordKey);
                                if (string.Equals(txtPassword.Text, thisPass, StringComparison.Ordinal))
                                {
                                    //We are GOOD!
                                    if (userVars.LoginList.LoginExists(_server, _database))
                                        userVars.LoginList.SetUserName(_server, _database, txtUserName.Text);
                                    else
                                        userVars.LoginList.AddLogin(_server, _database, txtUserName.Text);

                                    // OK is set before Close so FormClosing leaves it unchanged.
                                    DialogResult = DialogResult.OK;
                                    Close();
                                }
                                else
                                {
                                    string msg = $"Incorrect password for user '{txtUserName.Text}'.";
                                    ZendeLiaMessageBox.Show(this, msg, "Password Incorrect", MessageBoxButtons.OK, MessageBoxIcon.Warning, true);
                                    txtPassword.Focus();
                                    txtPassword.SelectAll();
                                }
                            }
                            else
                            {
                                var msg = $"No password has been defined for user '{txtUserName.Text}'.\n\nAll users are required to have a password.";
                                ZendeLiaMessageBox.Show(this, msg, "Password Not Defined", MessageBoxButtons.OK, MessageBoxIcon.Warning, true);
                                txtUserName.Focus();
                                txtUserName.SelectAll();
                                // Clears the password, since it cannot be checked for this user.
                                txtPassword.Text = "";
                            }
                        }
                        else
                        {
                            string msg = $"No user with name '{txtUserName.Text}' was found in database '{_database}'.";
                            ZendeLiaMessageBox.Show(this, msg, "Unknown User", MessageBoxButtons.OK, MessageBoxIcon.Warning, true);
                            txtUserName.Focus();
                            txtUserName.SelectAll();
                        }
                    }
            }
            else
            {
                var msg = "Please provide both the Username and Password.";
                ZendeLiaMessageBox.Show(this, msg, "Login Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Warning, true);
                // Focus goes to the username if it is empty, otherwise to the password.
                if (string.IsNullOrEmpty(txtUserName.Text))
                {
                    txtUserName.Focus();
                }
                else
                {
                    txtPassword.Focus();
                }
            }
        }

        #endregion

    }
}
