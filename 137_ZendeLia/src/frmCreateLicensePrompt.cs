/*
 * Shows a dialog offering a new license database or an existing one on another computer; the
 * evaluation choice is hidden. The radio buttons and the server box drive SetOKEnable, which
 * decides whether OK can be pressed. Typing in the server box restarts a stopwatch, and a 100 ms
 * timer pings the server only after typing pauses. OK for the existing-license choice probes every
 * DBProviderType on that server for an acceptable key code. It stores the one matching provider in
 * userVars.providerType, or asks the user to pick when several match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Prompt to create a license database
    /// </summary>
    public class frmCreateLicensePrompt : ZendeLiaForm
    {
        /// <summary>
        /// Created in the Load handler rather than in InitializeComponent, so it is null until Load
        /// runs; SetOKEnable must not be reached before then.
        /// </summary>
        private ToolStripButton btnOK;
        /// <summary>
        /// Built in the constructor outside the components container; it ticks every 100 ms only
        /// while a server-name change is waiting to be validated.
        /// </summary>
        private Timer timer;
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private TableLayoutPanel tableLayoutPanel;
        private RadioButton rdoNew;
        private RadioButton rdoExisting;
        private ZendeLiaTextBox atbServer;
        /// <summary>
        /// The error text set on atbServer also works as state: SetOKEnable treats any non-empty
        /// error as a blocker for the existing-license choice.
        /// </summary>
        private ErrorProvider errorProvider;
        private RadioButton rdoEvaluation;

        public enum CreateLicenseType
        {
            Evaluation,
            New,
            Existing
        }

        /// <summary>
        /// Create License Type the user has selected
        /// </summary>
        public CreateLicenseType LicenseType
        {
            get
            {
                // rdoEvaluation is hidden in the constructor, so Evaluation is returned only when
                // neither visible option is checked.
                return rdoNew.Checked ? CreateLicenseType.New : (rdoExisting.Checked ? CreateLicenseType.Existing : CreateLicenseType.Evaluation);
            }
        }

        /// <summary>
        /// License Server (if using Existing License Type)
        /// </summary>
        public string LicenseServer
        {
            // Callers get "localhost" for every choice except Existing, so they always receive a
            // server name.
            get { return rdoExisting.Checked ? atbServer.Text : "localhost"; }
        }

        /// <summary>
        /// StopWatch used for Server textbox validation (needed because Text can change
        /// </summary>
        /// <remarks>it has to wait for them to stop typing</remarks>
        private Stopwatch stopWatch = new Stopwatch();

        /// <summary>
        /// Initializes a new instance of the <see cref="frmCreateLicensePrompt"/> class.
        /// </summary>
        public frmCreateLicensePrompt()
        {
            InitializeComponent();
            this.DialogResult = DialogResult.None;
            this.StartPosition = (this.Parent != null || this.Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            this.timer = new Timer();
            this.timer.Interval = 100;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // The evaluation button is still built and wired, but it is hidden here so users
            // cannot choose it.
            rdoEvaluation.Visible = false;
        }

        /// <summary>
        /// Handles the Load event of the frmCreateLicensePrompt control.
        /// </summary>
        private void frmCreateLicensePrompt_Load(object sender, System.EventArgs e)
        {
            //setup help
            help.SetHelpKeyword(this, "Initial_Setup.htm");
            //create components
            btnOK = new ToolStripButton();
            btnOK.Name = "btnOK";
            btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            btnOK.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnOK.Alignment = ToolStripItemAlignment.Right;
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnOK must exist before the rdoNew_Click call below, because SetOKEnable
            // dereferences it.
            toolStrip.Items.Add(btnOK);
            //adjust
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            //set initial choice
            rdoNew.Checked = true;
            // Setting Checked from code does not raise Click, so the handler is called directly to
            // set the status text, disable atbServer and enable OK; it ignores both arguments, so
            // nulls are fine.
            this.rdoNew_Click(null, null);
        }

        /// <summary>
        /// Handles the Click event of the rdoEvaluation control.
        /// </summary>
        private void rdoEvaluation_Click(object sender, System.EventArgs e)
        {
            this.toolStrip.ZendeLia_StatusText = "Use this option to create a 30-day evaluation\nlicense and sample database on the local computer.";
            this.atbServer.Enabled = false;
            SetOKEnable();
        }

        /// <summary>
        /// Handles the Click event of the rdoNew control.
        /// </summary>
        private void rdoNew_Click(object sender, System.EventArgs e)
        {
            this.toolStrip.ZendeLia_StatusText = "Use this option if you have purchased a license from ZendeLia\nand want to create a new license database.";
            this.atbServer.Enabled = false;
            SetOKEnable();
        }

        /// <summary>
        /// Handles the Click event of the rdoExisting control.
        /// </summary>
        private void rdoExisting_Click(object sender, System.EventArgs e)
        {
            this.toolStrip.ZendeLia_StatusText = "Use this option if this computer will connect to a\nlicense database on a different computer/server.";
            // Only the existing-license choice uses the server box, so it is enabled only here.
            this.atbServer.Enabled = true;
            SetOKEnable();
        }

        /// <summary>
        /// Handles the OnButtonClick event of the atbServer control.
        /// </summary>
        private void atbServer_OnButtonClick(object sender, System.EventArgs e)
        {
            DataRow drSelected = new dataServer().GetSelectedItem(this, null);
            if (drSelected != null)
            {
                string strServer = drSelected["Server"] as string;
                if (!string.IsNullOrEmpty(strServer))
                    atbServer.Text = strServer;
                // Validation runs only when a row was picked; the OK state is refreshed either
                // way.
                ValidateServer();
            }
            SetOKEnable();
        }

        /// <summary>
        /// Handles the Validated event of the atbServer control.
        /// </summary>
        private void atbServer_Validated(object sender, System.EventArgs e)
        {
            ValidateServer();
            SetOKEnable();
        }

        /// <summary>
        /// Validates the server.
        /// </summary>
        private void ValidateServer()
        {
            // Clears the previous result first, so an empty server name ends with no error, and
            // SetOKEnable then blocks OK through its own empty-text check.
            errorProvider.SetError(atbServer, null);
            if (!string.IsNullOrEmpty(atbServer.Text))
            {
                try //to ping the server
                {
                    // Runs synchronously with a 3000 ms timeout, so the dialog waits up to three
                    // seconds for a reply.
                    PingReply pingReply = new Ping().Send(atbServer.Text, 3000);
                    if (pingReply.Status != IPStatus.Success)
                        errorProvider.SetError(atbServer, "Failed to ping server");
                }
                catch (System.Exception)
                {
                    // Exceptions from Ping, such as a name that cannot be resolved, become an
                    // error message instead of escaping the handler.
                    errorProvider.SetError(atbServer, "Cannot ping server");
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Stays false when no choice can be completed, so the dialog remains open for another
            // try.
            bool bClose = false;
            if (this.rdoExisting.Checked)
            {
                errorProvider.SetError(this.atbServer, null);

                Dictionary<DBProviderType, bool> dict = new Dictionary<DBProviderType, bool>();
                foreach (DBProviderType type in Enum.GetValues(typeof(DBProviderType)))
                {
                    // Every provider type gets an entry that starts false, so the counts below
                    // cover all of them.
                    dict.Add(type, false);
                    bool success = false;
                    try
                    {
                        // A throwing connection test counts as a failure for that provider, so the
                        // loop moves on to the next one.
                        success = Sql.TestConnection(type, this.atbServer.Text);
                    }
                    catch { }
                    if (success)
                    {
                        foreach (string database in Sql.GetDatabaseNamesList(type, this.atbServer.Text, DatabaseType.License))
                        {
                            // Only license databases whose names start with the prefix derived
                            // from AppSplit are opened.
                            if (database.StartsWith(ZendeLiaLicense.AppSplit("").TrimStart('_')))
                            {
                                using (Sql sql = new Sql(type, this.atbServer.Text, database, true))
                                {
                                    if (sql != null && sql.ConnectionOpen)
                                    {
                                        string keyCode = sql.ReadString("SELECT KeyCode FROM License");

                                        DBProviderType originalProviderType = userVars.providerType;
                                        // The global provider is switched to the one being probed
                                        // only for this validation call and is restored at once.
                                        // It therefore changes only through the selection further
                                        // down.
                                        userVars.providerType = type;
                                        ZendeLiaLicense.KeyCodeMembers member = ZendeLiaLicense.KeyCodeValidate(keyCode, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
                                        userVars.providerType = originalProviderType;

                                        if (member.IsAcceptable)
                                        {
                                            dict[type] = true;
                                            // Leaves the database loop only; one acceptable
                                            // database is enough to mark this provider.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
                // For example, if two of three provider types hold an acceptable key, the count is
                // 2 and the user must choose between them.
                int numSuccessed = dict.Count(x => x.Value);
                if (numSuccessed == 1)
                {
                    userVars.providerType = dict.FirstOrDefault(x => x.Value).Key;
                    bClose = true;
                }
                else if (numSuccessed == 0)
                {
                    this.errorProvider.SetError(this.atbServer, "No valid licenses found");
                }
                else
                {
                    using (frmCreateLicenseProviderPrompt prompt = new frmCreateLicenseProviderPrompt(dict.Where(x => x.Value).Select(x => x.Key).ToList()))
                    {
                        // If the user cancels the engine prompt, bClose stays false and this
                        // dialog stays open.
                        if (prompt.ShowDialog(this, null) == DialogResult.OK)
                        {
                            userVars.providerType = prompt.SelectedProvider;
                            bClose = true;
                        }
                    }
                }
            }
            else
                bClose = true;

            if (bClose)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Sets the OK button Enabled
        /// </summary>
        private void SetOKEnable()
        {
            // Example: Existing checked with "srv1" typed, but its ping failed, leaves an error on
            // atbServer, so OK stays disabled until a later validation clears it.
            this.btnOK.Enabled = (this.rdoEvaluation.Checked || this.rdoNew.Checked || (this.rdoExisting.Checked && !string.IsNullOrEmpty(this.atbServer.Text) && string.IsNullOrEmpty(errorProvider.GetError(atbServer))));
        }

        /// <summary>
        /// Handles the TextChanged event of the atbServer control.
        /// </summary>
        private void atbServer_TextChanged(object sender, System.EventArgs e)
        {
            if (!timer.Enabled)
                timer.Start();
            // Each keystroke restarts the quiet period; the timer keeps running if it is already
            // on.
            stopWatch.Reset();
            stopWatch.Start();
        }

        /// <summary>
        /// Handles the Tick event of the timer control.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Example: with the last keystroke at 2.0 s, the first tick after 3.5 s validates once
            // and stops the timer until the next edit.
            if (stopWatch.ElapsedMilliseconds > 1500)
            {
                timer.Stop();
                stopWatch.Stop();
                ValidateServer();
                SetOKEnable();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows 1 to 3 hold evaluation, new and existing, with atbServer beside the existing
        /// choice; the handlers used above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new ZendeLia.ZendeLiaToolStrip();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rdoNew = new System.Windows.Forms.RadioButton();
            this.rdoExisting = new System.Windows.Forms.RadioButton();
            this.rdoEvaluation = new System.Windows.Forms.RadioButton();
            this.atbServer = new ZendeLia.ZendeLiaTextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "No license was found";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(490, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 6;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Controls.Add(this.rdoNew, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.rdoExisting, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.rdoEvaluation, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.atbServer, 3, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(490, 111);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // rdoNew
            // 
            this.rdoNew.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.rdoNew, 3);
            this.rdoNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoNew.Location = new System.Drawing.Point(13, 36);
            this.rdoNew.Name = "rdoNew";
            this.rdoNew.Size = new System.Drawing.Size(464, 17);
            this.rdoNew.TabIndex = 1;
            this.rdoNew.TabStop = true;
            this.rdoNew.Text = "Create a new license (I have a keycode)";
            this.rdoNew.UseVisualStyleBackColor = true;
            this.rdoNew.Click += new System.EventHandler(this.rdoNew_Click);
            // 
            // rdoExisting
            // 
            this.rdoExisting.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.rdoExisting, 2);
            this.rdoExisting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoExisting.Location = new System.Drawing.Point(13, 59);
            this.rdoExisting.Name = "rdoExisting";
            this.rdoExisting.Size = new System.Drawing.Size(241, 20);
            this.rdoExisting.TabIndex = 2;
            this.rdoExisting.TabStop = true;
            this.rdoExisting.Text = "I already have a license on another computer:";
            this.rdoExisting.UseVisualStyleBackColor = true;
            this.rdoExisting.Click += new System.EventHandler(this.rdoExisting_Click);
            // 
            // rdoEvaluation
            // 
            this.rdoEvaluation.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.rdoEvaluation, 3);
            this.rdoEvaluation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoEvaluation.Location = new System.Drawing.Point(13, 13);
            this.rdoEvaluation.Name = "rdoEvaluation";
            this.rdoEvaluation.Size = new System.Drawing.Size(464, 17);
            this.rdoEvaluation.TabIndex = 0;
            this.rdoEvaluation.TabStop = true;
            this.rdoEvaluation.Text = "Create a 30-day evaluation license";
            this.rdoEvaluation.UseVisualStyleBackColor = true;
            this.rdoEvaluation.Click += new System.EventHandler(this.rdoEvaluation_Click);
            // 
            // atbServer
            // 
            this.atbServer.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbServer.Location = new System.Drawing.Point(260, 59);
            this.atbServer.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.atbServer.Name = "atbServer";
            this.atbServer.Size = new System.Drawing.Size(200, 20);
            this.atbServer.TabIndex = 3;
            this.atbServer.OnButtonClick += new System.EventHandler(this.atbServer_OnButtonClick);
            this.atbServer.TextChanged += new System.EventHandler(this.atbServer_TextChanged);
            this.atbServer.Validated += new System.EventHandler(this.atbServer_Validated);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmCreateLicensePrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 141);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(650, 250);
            this.MinimumSize = new System.Drawing.Size(506, 179);
            this.Name = "frmCreateLicensePrompt";
            this.Text = "No License Found";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmCreateLicensePrompt_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
