using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Asks for a support password (Password) under the given caption. The entered text comes
    /// back as PasswordType Password, which the caller only displays; Validated (a support
    /// password that grants access) needs ZendeLia's support password check, which this tree does
    /// not hold, so it is never returned here.
    /// </summary>
    public class frmZendeLiaPassword : ZendeLiaForm
    {
        public enum PasswordTypeEnum { None, Password, Validated }

        private readonly TextBox txtPassword = new TextBox { Width = 220, UseSystemPasswordChar = true };

        public string Password => txtPassword.Text;

        public PasswordTypeEnum PasswordType => string.IsNullOrEmpty(Password) ? PasswordTypeEnum.None : PasswordTypeEnum.Password;

        public frmZendeLiaPassword(string Caption)
        {
            Text = Caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = ok;
            CancelButton = cancel;
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.Controls.Add(new Label { Text = "Password:", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(txtPassword);
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            Controls.Add(table);
        }
    }
}
