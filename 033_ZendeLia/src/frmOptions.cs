/*
 * Options dialog for the OPC/DDE main form. Load copies settings from that form into controls, and
 * every edit calls ValidateData, which enables Save only when all checked fields are in range.
 * Save writes the values back to the main form and closes with OK, while Escape closes with Cancel
 * and writes nothing. The shutdown password is kept in the main form's BinFilePath file, encrypted
 * with DPAPI at machine scope, and changing or clearing it first asks for the current one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ZendeLia;

namespace ZendeLia
{
    /// <summary>
    /// OpcDde options form.
    /// </summary>
    public class frmOptions : ZendeLiaForm
    {
        /// <summary>
        /// The main form is both the source and the destination of every setting, and it also
        /// supplies the password file path.
        /// </summary>
        private readonly frmOpcDdeInterface _opcDdeForm = null;
        private ToolStripButton btnSave;
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private Label lblGroupID;
        private ComboBox cmbGroupID;
        private Label lblLogging;
        private CheckBox chkbxLogDataValues;
        private Label lblSamplingInterval;
        private NumericUpDown nupdnSamplingInterval;
        private Label lblMidnightAvoidance;
        private NumericUpDown nupdnMidnightAvoidance;
        private Label lblEndOfDay;
        private GroupBox grpDDELinks;
        private NumericUpDown nupdnTimeout;
        private Label lblTimeout;
        private TextBox txtNAString;
        private Label lblNAString;
        private ErrorProvider errorProvider;
        private MaskedTextBox txtEndOfDay;
        private CheckBox chkbxVerboseLogging;
        private CheckBox chkStartMinimized;
        private Button btnSetPassword;
        private Button btnClearPassword;
        private GroupBox grpShutdownPassword;
        private CheckBox chkbxSuppressErrorBoxes;

        /// <summary>
        /// Initializes form controls.
        /// </summary>
        /// <param name="OpcDdeForm"></param>
        public frmOptions(frmOpcDdeInterface OpcDdeForm)
        {
            this.InitializeComponent();

            ((Form)this).DialogResult = System.Windows.Forms.DialogResult.None;
            ((Form)this).StartPosition = (this.Parent != null || ((Form)this).Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            this._opcDdeForm = OpcDdeForm;
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("merge"));

            // Item 0 is "None" and items 1 to 9 are the digits, so the selected index equals
            // GroupID. GroupID must be between 0 and 9, or setting SelectedIndex throws.
            cmbGroupID.Items.Clear();
            cmbGroupID.Items.Add("None");
            for (int i = 1; i < 10; i++)
            {
                cmbGroupID.Items.Add(i.ToString());
            }
            cmbGroupID.SelectedIndex = _opcDdeForm.GroupID;

            chkbxLogDataValues.Checked = _opcDdeForm.LogData;
            chkbxVerboseLogging.Checked = _opcDdeForm.VerboseLogging;
            chkbxSuppressErrorBoxes.Checked = _opcDdeForm.SuppressErrorMessages;
            // NumericUpDown throws if Value is outside Minimum/Maximum, so Interval must be
            // between 100 and 60000, Avoid between 0 and 59, and DDETimeout between 1 and 20000.
            nupdnSamplingInterval.Value = _opcDdeForm.Interval;
            nupdnMidnightAvoidance.Value = _opcDdeForm.Avoid;
            // The TimeSpan becomes clock text through its minute count. For example, 17:30 is 1050
            // minutes, which gives "17:30". A full 24 hours wraps to "00:00" and is shown as
            // "24:00"; seconds are dropped.
            txtEndOfDay.Text = DateTime.Today.AddMinutes(_opcDdeForm.EndOfDay.TotalMinutes).ToString("HH:mm");
            if (txtEndOfDay.Text.Equals("00:00"))
            {
                txtEndOfDay.Text = "24:00";
            }

            nupdnTimeout.Value = _opcDdeForm.DDETimeout;
            txtNAString.Text = _opcDdeForm.DDENA;

            chkStartMinimized.Checked = _opcDdeForm.StartMinimized;

            // Save is created only after all fields are filled. Setting those values fires
            // ValueChanged, and ValidateData ignores calls while btnSave is still null.
            btnSave = new ToolStripButton();
            btnSave.Name = "btnSave";
            btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            btnSave.Alignment = ToolStripItemAlignment.Right;
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            toolStrip.Items.Add(btnSave);

            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // With no ValidatingType the masked box does not parse its own text, so "24:00" stays
            // allowed and ValidateData decides what is valid.
            txtEndOfDay.ValidatingType = null;

            SetPasswordButtonText();
        }

        private void frmOptions_Shown(object sender, EventArgs e)
        {
            // The same key is used to load and to save the layout, so the window placement
            // persists between openings.
            this.LoadLayout("opcdde" + this.Name);
        }

        private void frmOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveLayout("opcdde" + this.Name);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog as Cancel before any value reaches the main form.
            if (keyData == Keys.Escape)
            {
                ((Form)this).DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();

                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _opcDdeForm.GroupID = cmbGroupID.SelectedIndex;
            _opcDdeForm.LogData = chkbxLogDataValues.Checked;
            _opcDdeForm.VerboseLogging = chkbxVerboseLogging.Checked;
            _opcDdeForm.SuppressErrorMessages = chkbxSuppressErrorBoxes.Checked;
            _opcDdeForm.Interval = Convert.ToInt32(nupdnSamplingInterval.Value);
            _opcDdeForm.Avoid = Convert.ToInt32(nupdnMidnightAvoidance.Value);
            TimeSpan time;
            // When the parse fails, time keeps TimeSpan.Zero and that value is stored. Load later
            // shows zero as "24:00".
            TimeSpan.TryParse(txtEndOfDay.Text, out time);
            _opcDdeForm.EndOfDay = time;
            _opcDdeForm.DDETimeout = Convert.ToInt32(nupdnTimeout.Value);
            _opcDdeForm.DDENA = txtNAString.Text;
            _opcDdeForm.StartMinimized = chkStartMinimized.Checked;

            ((Form)this).DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void cmbGroupID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void chkbxLogDataValues_Click(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void chkbxVerboseLogging_Click(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void chkbxSuppressErrorBoxes_CheckedChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void nupdnSamplingInterval_ValueChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void nupdnMidnightAvoidance_ValueChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void txtEndOfDay_Validated(object sender, EventArgs e)
        {
            // Gives the same midnight-to-"24:00" substitution as Load, so both ends of the day
            // look alike in the box.
            if (txtEndOfDay.Text.Equals("00:00"))
            {
                txtEndOfDay.Text = "24:00";
            }
            ValidateData();
        }

        private void nupdnTimeout_ValueChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void txtNAString_Validated(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void btnSetPassword_Click(object sender, EventArgs e)
        {
            string password = ReadPassword();

            // With no stored password there is nothing to verify. File.Delete does not throw when
            // the file is missing.
            if (string.IsNullOrWhiteSpace(password))
            {
                // if no password is set, no need to authenticate old password
                File.Delete(_opcDdeForm.BinFilePath);
            }
            else
            {
                // otherwise, first check current password
                using (frmRequestName oldpasswordBox = new frmRequestName(this, 20, false))
                {
                    oldpasswordBox.Text = "Enter Password";
                    oldpasswordBox.StatusText = "Current password required for reset.";
                    if (FormEx.ShowDialog(oldpasswordBox, this, null) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    // string.Equals compares ordinally, so the check is case-sensitive. Cancel or
                    // a mismatch ends the method before frmPassword opens.
                    if (!oldpasswordBox.EnteredName.Equals(password))
                    {
                        ZendeLiaMessageBox.Show(this, "Incorrect Password",
                            "The password you entered is incorrect.  You may try again.",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }

            // frmPassword receives the main form and the current password, which is empty when
            // none was set. The button text is refreshed afterwards because that dialog may have
            // rewritten the file.
            using (frmPassword passwordForm = new frmPassword(_opcDdeForm, password))
            {
                passwordForm.ShowDialog();
            }
            SetPasswordButtonText();
        }

        private void btnClearPassword_Click(object sender, EventArgs e)
        {
            string password = ReadPassword();

            // The current password is asked for only when one exists. With none set, the method
            // goes straight to deleting the file.
            if (!string.IsNullOrWhiteSpace(password))
            {
                // Check current password first if one is already set
                using (frmRequestName oldpasswordBox = new frmRequestName(this, 20, false))
                {
                    oldpasswordBox.Text = "Enter Password";
                    oldpasswordBox.StatusText = "Current password required for reset.";
                    if (FormEx.ShowDialog(oldpasswordBox, this, null) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    if (!oldpasswordBox.EnteredName.Equals(password))
                    {
                        ZendeLiaMessageBox.Show(this, "Incorrect Password",
                            "The password you entered is incorrect.",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }

            // Deleting the file is how "no password" is represented, because ReadPassword returns
            // an empty string for a missing file.
            File.Delete(_opcDdeForm.BinFilePath);
            SetPasswordButtonText();
        }

        /// <summary>
        /// Save is disabled and all errors are cleared first. The checks then run in order and stop
        /// at the first failure, so at most one error icon appears, and Save is re-enabled only
        /// when every check passes.
        /// </summary>
        private void ValidateData()
        {
            if (btnSave != null)
            {
                btnSave.Enabled = false;
                errorProvider.SetError(cmbGroupID, null);
                errorProvider.SetError(chkbxLogDataValues, null);
                errorProvider.SetError(chkbxSuppressErrorBoxes, null);
                errorProvider.SetError(nupdnSamplingInterval, null);
                errorProvider.SetError(nupdnMidnightAvoidance, null);
                errorProvider.SetError(txtEndOfDay, null);
                errorProvider.SetError(nupdnTimeout, null);
                errorProvider.SetError(txtNAString, null);

                if (cmbGroupID.SelectedItem == null)
                {
                    errorProvider.SetError(cmbGroupID, "Invalid group selection");
                }
                else if (nupdnSamplingInterval.Value < 100 || nupdnSamplingInterval.Value > 600000)
                {
                    errorProvider.SetError(nupdnSamplingInterval, "Value out of range (100 - 60000)");
                }
                else if (nupdnMidnightAvoidance.Value < 0 || nupdnMidnightAvoidance.Value > 59)
                {
                    errorProvider.SetError(nupdnMidnightAvoidance, "Value out of range (0 - 59)");
                }
                else if (!txtEndOfDay.Text.Equals("24:00") && !TimeSpan.TryParse(txtEndOfDay.Text, out _))
                {
                    errorProvider.SetError(txtEndOfDay, "Invalid time-of-day");
                }
                else if (nupdnTimeout.Value < 1 || nupdnTimeout.Value > 20000)
                {
                    errorProvider.SetError(nupdnTimeout, "Value out of range (1 - 20000)");
                }
                else
                {
                    btnSave.Enabled = true;
                }
            }
        }
        
        /// <summary>
        /// Returns an empty string for a missing or zero-length file. Otherwise the whole file is
        /// read and decrypted with DPAPI at LocalMachine scope with no extra entropy, then decoded
        /// as UTF-8; bad ciphertext makes Unprotect throw a CryptographicException.
        /// </summary>
        private string ReadPassword()
        {
            if (!File.Exists(_opcDdeForm.BinFilePath))
            {
                return "";
            }
            using (FileStream filestream = new FileStream(_opcDdeForm.BinFilePath, FileMode.Open, FileAccess.Read))
            {
                if (filestream.Length == 0)
                {
                    return "";
                }
                byte[] cipherText = new byte[filestream.Length];
                // The code relies on a single Read call to fill the whole buffer.
                filestream.Read(cipherText, 0, cipherText.Length);
                byte[] clearText = ProtectedData.Unprotect(cipherText, null, DataProtectionScope.LocalMachine);
                return Encoding.UTF8.GetString(clearText);
            }
        }

        /// <summary>
        /// Called after Load and after each password change. It reads the file again each time, so
        /// the buttons always match what is on disk.
        /// </summary>
        private void SetPasswordButtonText()
        {
            if (string.IsNullOrWhiteSpace(ReadPassword()))
            {
                btnSetPassword.Text = "Set Password";
                btnClearPassword.Enabled = false;
            }
            else
            {
                btnSetPassword.Text = "Change Password";
                btnClearPassword.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The dialog has a fixed 360x360 size because MinimumSize equals MaximumSize.
        /// chkStartMinimized gets no event handler here, so toggling it does not revalidate.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new ZendeLiaToolStrip();
            this.lblGroupID = new Label();
            this.cmbGroupID = new ComboBox();
            this.lblLogging = new Label();
            this.chkbxLogDataValues = new CheckBox();
            this.lblSamplingInterval = new Label();
            this.nupdnSamplingInterval = new NumericUpDown();
            this.lblMidnightAvoidance = new Label();
            this.nupdnMidnightAvoidance = new NumericUpDown();
            this.lblEndOfDay = new Label();
            this.grpDDELinks = new GroupBox();
            this.txtNAString = new TextBox();
            this.lblNAString = new Label();
            this.nupdnTimeout = new NumericUpDown();
            this.lblTimeout = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            this.txtEndOfDay = new MaskedTextBox();
            this.chkbxVerboseLogging = new CheckBox();
            this.chkStartMinimized = new CheckBox();
            this.btnSetPassword = new Button();
            this.btnClearPassword = new Button();
            this.grpShutdownPassword = new GroupBox();
            this.chkbxSuppressErrorBoxes = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)this.nupdnSamplingInterval).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nupdnMidnightAvoidance).BeginInit();
            this.grpDDELinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nupdnTimeout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            this.grpShutdownPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "OPC/DDE Interface Options";
            this.toolStrip.BackColor = SystemColors.Info;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new Padding(7);
            this.toolStrip.Size = new Size(344, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // lblGroupID
            // 
            this.lblGroupID.AutoSize = true;
            this.lblGroupID.Location = new Point(12, 40);
            this.lblGroupID.Name = "lblGroupID";
            this.lblGroupID.Size = new Size(53, 13);
            this.lblGroupID.TabIndex = 3;
            this.lblGroupID.Text = "Group ID:";
            // 
            // cmbGroupID
            // 
            this.cmbGroupID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroupID.FormattingEnabled = true;
            this.cmbGroupID.Location = new Point(27, 56);
            this.cmbGroupID.Name = "cmbGroupID";
            this.cmbGroupID.Size = new Size(90, 21);
            this.cmbGroupID.TabIndex = 4;
            this.cmbGroupID.SelectionChangeCommitted += new EventHandler(this.cmbGroupID_SelectionChangeCommitted);
            // 
            // lblLogging
            // 
            this.lblLogging.AutoSize = true;
            this.lblLogging.Location = new Point(12, 82);
            this.lblLogging.Name = "lblLogging";
            this.lblLogging.Size = new Size(48, 13);
            this.lblLogging.TabIndex = 5;
            this.lblLogging.Text = "Logging:";
            // 
            // chkbxLogDataValues
            // 
            this.chkbxLogDataValues.AutoSize = true;
            this.chkbxLogDataValues.Location = new Point(27, 98);
            this.chkbxLogDataValues.Name = "chkbxLogDataValues";
            this.chkbxLogDataValues.Size = new Size(105, 17);
            this.chkbxLogDataValues.TabIndex = 6;
            this.chkbxLogDataValues.Text = "Log Data Values";
            this.chkbxLogDataValues.UseVisualStyleBackColor = true;
            this.chkbxLogDataValues.Click += new EventHandler(this.chkbxLogDataValues_Click);
            // 
            // lblSamplingInterval
            // 
            this.lblSamplingInterval.AutoSize = true;
            this.lblSamplingInterval.Location = new Point(12, 161);
            this.lblSamplingInterval.Name = "lblSamplingInterval";
            this.lblSamplingInterval.Size = new Size(156, 13);
            this.lblSamplingInterval.TabIndex = 7;
            this.lblSamplingInterval.Text = "Sampling Interval (milliseconds):";
            // 
            // nupdnSamplingInterval
            // 
            this.nupdnSamplingInterval.Location = new Point(27, 177);
            this.nupdnSamplingInterval.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.nupdnSamplingInterval.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nupdnSamplingInterval.Name = "nupdnSamplingInterval";
            this.nupdnSamplingInterval.Size = new Size(60, 20);
            this.nupdnSamplingInterval.TabIndex = 8;
            this.nupdnSamplingInterval.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nupdnSamplingInterval.ValueChanged += new EventHandler(this.nupdnSamplingInterval_ValueChanged);
            // 
            // lblMidnightAvoidance
            // 
            this.lblMidnightAvoidance.AutoSize = true;
            this.lblMidnightAvoidance.Location = new Point(12, 202);
            this.lblMidnightAvoidance.Name = "lblMidnightAvoidance";
            this.lblMidnightAvoidance.Size = new Size(149, 13);
            this.lblMidnightAvoidance.TabIndex = 9;
            this.lblMidnightAvoidance.Text = "Midnight Avoidance (minutes):";
            // 
            // nupdnMidnightAvoidance
            // 
            this.nupdnMidnightAvoidance.Location = new Point(27, 218);
            this.nupdnMidnightAvoidance.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nupdnMidnightAvoidance.Name = "nupdnMidnightAvoidance";
            this.nupdnMidnightAvoidance.Size = new Size(60, 20);
            this.nupdnMidnightAvoidance.TabIndex = 10;
            this.nupdnMidnightAvoidance.ValueChanged += new EventHandler(this.nupdnMidnightAvoidance_ValueChanged);
            // 
            // lblEndOfDay
            // 
            this.lblEndOfDay.AutoSize = true;
            this.lblEndOfDay.Location = new Point(12, 243);
            this.lblEndOfDay.Name = "lblEndOfDay";
            this.lblEndOfDay.Size = new Size(136, 13);
            this.lblEndOfDay.TabIndex = 11;
            this.lblEndOfDay.Text = "End of Day (for summaries):";
            // 
            // grpDDELinks
            // 
            this.grpDDELinks.Controls.Add(this.txtNAString);
            this.grpDDELinks.Controls.Add(this.lblNAString);
            this.grpDDELinks.Controls.Add(this.nupdnTimeout);
            this.grpDDELinks.Controls.Add(this.lblTimeout);
            this.grpDDELinks.Location = new Point(180, 43);
            this.grpDDELinks.Name = "grpDDELinks";
            this.grpDDELinks.Size = new Size(147, 109);
            this.grpDDELinks.TabIndex = 12;
            this.grpDDELinks.TabStop = false;
            this.grpDDELinks.Text = "DDE Links";
            // 
            // txtNAString
            // 
            this.txtNAString.Location = new Point(25, 78);
            this.txtNAString.Name = "txtNAString";
            this.txtNAString.Size = new Size(60, 20);
            this.txtNAString.TabIndex = 3;
            this.txtNAString.Validated += new EventHandler(this.txtNAString_Validated);
            // 
            // lblNAString
            // 
            this.lblNAString.AutoSize = true;
            this.lblNAString.Location = new Point(10, 62);
            this.lblNAString.Name = "lblNAString";
            this.lblNAString.Size = new Size(68, 13);
            this.lblNAString.TabIndex = 2;
            this.lblNAString.Text = "\"N/A\" string:";
            // 
            // nupdnTimeout
            // 
            this.nupdnTimeout.Location = new Point(25, 37);
            this.nupdnTimeout.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            this.nupdnTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdnTimeout.Name = "nupdnTimeout";
            this.nupdnTimeout.Size = new Size(60, 20);
            this.nupdnTimeout.TabIndex = 1;
            this.nupdnTimeout.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdnTimeout.ValueChanged += new EventHandler(this.nupdnTimeout_ValueChanged);
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new Point(10, 21);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new Size(113, 13);
            this.lblTimeout.TabIndex = 0;
            this.lblTimeout.Text = "Timeout (milliseconds):";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // txtEndOfDay
            // 
            this.txtEndOfDay.Location = new Point(27, 259);
            this.txtEndOfDay.Mask = "00:00";
            this.txtEndOfDay.Name = "txtEndOfDay";
            this.txtEndOfDay.Size = new Size(50, 20);
            this.txtEndOfDay.TabIndex = 14;
            this.txtEndOfDay.Validated += new EventHandler(this.txtEndOfDay_Validated);
            // 
            // chkbxVerboseLogging
            // 
            this.chkbxVerboseLogging.AutoSize = true;
            this.chkbxVerboseLogging.Location = new Point(27, 117);
            this.chkbxVerboseLogging.Name = "chkbxVerboseLogging";
            this.chkbxVerboseLogging.Size = new Size(145, 17);
            this.chkbxVerboseLogging.TabIndex = 15;
            this.chkbxVerboseLogging.Text = "Verbose Logging (debug)";
            this.chkbxVerboseLogging.UseVisualStyleBackColor = true;
            this.chkbxVerboseLogging.Click += new EventHandler(this.chkbxVerboseLogging_Click);
            // 
            // chkStartMinimized
            // 
            this.chkStartMinimized.AutoSize = true;
            this.chkStartMinimized.Location = new Point(15, 285);
            this.chkStartMinimized.Name = "chkStartMinimized";
            this.chkStartMinimized.Size = new Size(130, 17);
            this.chkStartMinimized.TabIndex = 16;
            this.chkStartMinimized.Text = "Minimize After Starting";
            this.chkStartMinimized.UseVisualStyleBackColor = true;
            // 
            // btnSetPassword
            // 
            this.btnSetPassword.Location = new Point(19, 22);
            this.btnSetPassword.Name = "btnSetPassword";
            this.btnSetPassword.Size = new Size(109, 23);
            this.btnSetPassword.TabIndex = 17;
            this.btnSetPassword.Text = "Set Password";
            this.btnSetPassword.UseVisualStyleBackColor = true;
            this.btnSetPassword.Click += new EventHandler(this.btnSetPassword_Click);
            // 
            // btnClearPassword
            // 
            this.btnClearPassword.Location = new Point(19, 51);
            this.btnClearPassword.Name = "btnClearPassword";
            this.btnClearPassword.Size = new Size(109, 23);
            this.btnClearPassword.TabIndex = 18;
            this.btnClearPassword.Text = "Clear Password";
            this.btnClearPassword.UseVisualStyleBackColor = true;
            this.btnClearPassword.Click += new EventHandler(this.btnClearPassword_Click);
            // 
            // grpShutdownPassword
            // 
            this.grpShutdownPassword.Controls.Add(this.btnSetPassword);
            this.grpShutdownPassword.Controls.Add(this.btnClearPassword);
            this.grpShutdownPassword.Location = new Point(180, 160);
            this.grpShutdownPassword.Name = "grpShutdownPassword";
            this.grpShutdownPassword.Size = new Size(146, 85);
            this.grpShutdownPassword.TabIndex = 19;
            this.grpShutdownPassword.TabStop = false;
            this.grpShutdownPassword.Text = "Shutdown Password:";
            // 
            // chkbxSuppressErrorBoxes
            // 
            this.chkbxSuppressErrorBoxes.AutoSize = true;
            this.chkbxSuppressErrorBoxes.Location = new Point(27, 136);
            this.chkbxSuppressErrorBoxes.Name = "chkbxSuppressErrorBoxes";
            this.chkbxSuppressErrorBoxes.Size = new Size(151, 17);
            this.chkbxSuppressErrorBoxes.TabIndex = 20;
            this.chkbxSuppressErrorBoxes.Text = "Suppress Errors Messages";
            this.chkbxSuppressErrorBoxes.UseVisualStyleBackColor = true;
            this.chkbxSuppressErrorBoxes.CheckedChanged += new EventHandler(this.chkbxSuppressErrorBoxes_CheckedChanged);
            // 
            // frmOptions
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(344, 321);
            this.Controls.Add(this.chkbxSuppressErrorBoxes);
            this.Controls.Add(this.grpShutdownPassword);
            this.Controls.Add(this.chkStartMinimized);
            this.Controls.Add(this.chkbxVerboseLogging);
            this.Controls.Add(this.txtEndOfDay);
            this.Controls.Add(this.grpDDELinks);
            this.Controls.Add(this.lblEndOfDay);
            this.Controls.Add(this.nupdnMidnightAvoidance);
            this.Controls.Add(this.lblMidnightAvoidance);
            this.Controls.Add(this.nupdnSamplingInterval);
            this.Controls.Add(this.lblSamplingInterval);
            this.Controls.Add(this.chkbxLogDataValues);
            this.Controls.Add(this.lblLogging);
            this.Controls.Add(this.cmbGroupID);
            this.Controls.Add(this.lblGroupID);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MaximumSize = new Size(360, 360);
            this.MinimumSize = new Size(360, 360);
            this.Name = "frmOptions";
            this.Text = "Options";
            this.FormClosing += new FormClosingEventHandler(this.frmOptions_FormClosing);
            this.Load += new EventHandler(this.frmOptions_Load);
            this.Shown += new EventHandler(this.frmOptions_Shown);
            ((System.ComponentModel.ISupportInitialize)this.nupdnSamplingInterval).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nupdnMidnightAvoidance).EndInit();
            this.grpDDELinks.ResumeLayout(false);
            this.grpDDELinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.nupdnTimeout).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            this.grpShutdownPassword.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
