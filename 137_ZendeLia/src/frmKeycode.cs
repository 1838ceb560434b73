using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Asks for a keycode (Keycode), showing the one in use (CurrentKeycode). With
    /// CheckPermission, a user without DBAdmin access to the current database is refused. With
    /// Validate, OK only accepts a keycode that KeyCodeValidate finds acceptable for this program;
    /// without it the caller validates the keycode itself.
    /// </summary>
    public class frmKeycode : ZendeLiaForm
    {
        private readonly bool _checkPermission;
        private readonly bool _validate;
        private readonly TextBox txtCurrent = new TextBox { ReadOnly = true, Width = 260 };
        private readonly TextBox txtKeycode = new TextBox { Width = 260 };
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public string Keycode => txtKeycode.Text.Trim();

        public string CurrentKeycode
        {
            get { return txtCurrent.Text; }
            set { txtCurrent.Text = value; }
        }

        public frmKeycode(IWin32Window owner, bool CheckPermission, bool Validate)
        {
            _checkPermission = CheckPermission;
            _validate = Validate;
            Text = "Keycode";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            txtCurrent.Text = userVars.strKeyCode;

            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += btnOK_Click;
            AcceptButton = ok;
            CancelButton = cancel;
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.Controls.Add(new Label { Text = "Current keycode:", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(txtCurrent);
            table.Controls.Add(new Label { Text = "New keycode:", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(txtKeycode);
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            Controls.Add(table);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_checkPermission && !string.IsNullOrEmpty(userVars.dbName) &&
                dataUser.GetSecurityType(userVars.serverName, userVars.dbName, ZendeLiaLicense.UserName, DBSecuritySection.DBAdmin) != DBAdminType.Access)
            {
                ZendeLiaMessageBox.Show(this, "Security for current user does not allow access to change keycodes.", "No Access", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.Cancel;
                BeginInvoke((MethodInvoker)Close);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            errorProvider.SetError(txtKeycode, null);
            if (string.IsNullOrEmpty(Keycode))
            {
                errorProvider.SetError(txtKeycode, "Enter a keycode.");
                return;
            }
            if (_validate)
            {
                ZendeLiaLicense.KeyCodeMembers members = ZendeLiaLicense.KeyCodeValidate(Keycode, ZendeLiaLicense.ActualPackageType, ZendeLiaLicense.ActualReleaseMajor);
                if (!members.IsAcceptable)
                {
                    errorProvider.SetError(txtKeycode, members.ToString());
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
