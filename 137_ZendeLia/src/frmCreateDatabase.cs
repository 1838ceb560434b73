/*
 * Collects a new database name, a license database picked through a dialog, and auditing and
 * metric flags, and exposes them as read-only properties once the form closes with OK. The OK
 * button is built at load time, and Verify runs on load, after the name box validates and after a
 * license is picked. Verify decides OK's state from the name checks against the server and the
 * key-code check of the license database. In backup mode the auditing and metric rows are hidden
 * and the status text is extended.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace ZendeLia
{
    public partial class frmCreateDatabase : ZendeLiaForm
    {
        private bool _fromBackup;

        ToolStripButton tsbtnOK;
        public string DatabaseName { get { return txtDbName.Text; } }
        public string LicenseName { get { return atbLicenseName.Text; } }
        public bool Auditing { get { return chkbxAuditing.Checked; } }
        public bool Metric { get { return chkbxMetric.Checked; } }
        public frmCreateDatabase(string ServerName) : this(ServerName, false) { }
        string _server = "";
        public frmCreateDatabase(string ServerName, bool FromBackup)
        {
            InitializeComponent();
            // Starts as None so a caller sees OK only after tsbtnOK_Click has set it.
            DialogResult = DialogResult.None;
            StartPosition = (Parent != null || Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            // Standardized once here; every later server call (existence check, license picker,
            // license connection) uses this value.
            _server = Sql.StandardizedServerName(ServerName);
            _fromBackup = FromBackup;
            errorProvider2.Icon = ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.WarningPNG16x);
        }
        private void frmCreateDatabase_Load(object sender, EventArgs e)
        {
            help.SetHelpKeyword(this, "Add_New_Database.htm");
            tsbtnOK = new ToolStripButton();
            tsbtnOK.Name = "tsbtnOK";

            tsbtnOK.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            tsbtnOK.Image = (System.Drawing.Image)ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            tsbtnOK.Alignment = ToolStripItemAlignment.Right;
            tsbtnOK.Text = "OK";
            tsbtnOK.Click += new EventHandler(tsbtnOK_Click);
            toolStrip.Items.Add(tsbtnOK);
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            // Backup mode hides both option rows, so Auditing and Metric keep their unchecked
            // values there.
            lblAuditing.Visible = !_fromBackup;
            chkbxAuditing.Visible = !_fromBackup;
            lblMetric.Visible = !_fromBackup;
            chkbxMetric.Visible = !_fromBackup;
            if (_fromBackup)
            {
                toolStrip.ZendeLia_StatusText += " from backup";
            }
            // Auditing stays disabled until Verify finds an accepted license whose Feature4 is
            // set.
            chkbxAuditing.Enabled = false;
            // Both fields start empty, so this first pass leaves OK disabled.
            Verify();
        }
        private void txtDbName_Validated(object sender, EventArgs e)
        {
            Verify();
        }
        private void atbLicenseName_OnButtonClick(object sender, EventArgs e)
        {
            // A null row means no selection, and the previous license text is kept; Verify still
            // reruns.
            DataRow dr = new dataDbName(_server, DatabaseType.License).GetSelectedItem(this, null);
            if (dr != null)
                atbLicenseName.Text = dr["DbName"] as string;
            Verify();
        }
        private void tsbtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        private void TestSelectedPath(ZendeLiaTextBox TestControl)
        {
            System.Uri uri = new Uri(TestControl.Text);
            try
            {
                string fileName = Path.Combine(uri.LocalPath, ZendeLiaFile.GetUniqueFileName(null, ".tmp"));
                using (var fs = File.Create(fileName))
                {
                }
                File.Delete(fileName);
                //Now let's make sure it exists in UNC format
                string unc = UriEx.FindUncShare(uri, this);
                if (string.IsNullOrEmpty(unc))
                {
                    errorProvider2.SetError(TestControl, "No network share");
                }
                else
                {
                    TestControl.Text = unc;
                }
            }
            catch (Exception)
            {
                errorProvider.SetError(TestControl, "No file permission");
            }
        }
        private void Verify()
        {
            // Disabled first so that every early return below leaves OK off.
            tsbtnOK.Enabled = false;
            errorProvider.SetError(txtDbName, null);
            errorProvider.SetError(atbLicenseName, null);
            // Normalizes the name before checking and writes it back; for example " mydb " becomes
            // "MYDB".
            txtDbName.Text = txtDbName.Text.Trim().ToUpper();
            // An empty name skips the server checks, but the final test still keeps OK disabled.
            if (!string.IsNullOrEmpty(txtDbName.Text))
            {
                string reason;
                if (!Sql.IsValidDBName(txtDbName.Text, out reason))
                {
                    errorProvider.SetError(txtDbName, reason);
                    return;
                }
                // Existence is checked only after the name passes the syntax rules, so at most one
                // error shows on the box.
                if (Sql.DatabaseExists(_server, txtDbName.Text))
                {
                    errorProvider.SetError(txtDbName, "Database name already exists");
                    return;
                }
            }
            if (!string.IsNullOrEmpty(atbLicenseName.Text))
            {
                using (var connection = new Sql(_server, atbLicenseName.Text))
                {
                    if (connection == null || !connection.ConnectionOpen)
                    {
                        errorProvider.SetError(atbLicenseName, "Cannot connect to license");
                        return;
                    }
                    // Only the first KeyCode row of the License table is checked.
                    var license = connection.ReadString("SELECT TOP 1 KeyCode FROM License");
                    var keyCodeMembers = ZendeLiaLicense.KeyCodeValidate(license, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
                    // Accepted cases: any Valid key; a Purchase key that is Expired or in Grace;
                    // an Evaluation or Renewable key in Grace only, since && binds tighter than
                    // ||. For example, an Evaluation key that is Expired is rejected.
                    if (keyCodeMembers.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Valid ||
                       (keyCodeMembers.ExpirationType == ZendeLiaLicense.ExpirationType.Purchase && (keyCodeMembers.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Expired || keyCodeMembers.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Grace)) ||
                       (keyCodeMembers.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation || keyCodeMembers.ExpirationType == ZendeLiaLicense.ExpirationType.Renewable) && keyCodeMembers.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Grace)
                    {
                        chkbxAuditing.Enabled = keyCodeMembers.Feature4;
                    }
                    else
                    {
                        // No return here; the error set on the license box is what keeps OK
                        // disabled below.
                        errorProvider.SetError(atbLicenseName, "License is invalid");
                    }
                }
            }

            // OK needs both fields filled and no errorProvider message on either. Warnings set
            // through errorProvider2 are not part of this test.
            tsbtnOK.Enabled = !string.IsNullOrEmpty(txtDbName.Text) && string.IsNullOrEmpty(errorProvider.GetError(txtDbName)) && !string.IsNullOrEmpty(atbLicenseName.Text) && string.IsNullOrEmpty(errorProvider.GetError(atbLicenseName));
        }
    }
}
