using System;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Chooses the database engine (ProviderType) and the server (ServerName) to connect to
    /// instead of the current ones; the caller tests the connection.
    /// </summary>
    public class frmSwitchProvider : ZendeLiaForm
    {
        private readonly ComboBox cmbProvider = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly TextBox txtServer = new TextBox { Width = 200 };
        private readonly DBProviderType[] _providers = { DBProviderType.Pervasive, DBProviderType.SqlServer };

        public DBProviderType ProviderType => _providers[Math.Max(0, cmbProvider.SelectedIndex)];

        public string ServerName => Sql.StandardizedServerName(txtServer.Text.Trim());

        public frmSwitchProvider(string serverName)
        {
            Text = "Change Database Connection";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cmbProvider.Items.AddRange(_providers.Select(p => (object)p.GetDescription()).ToArray());
            cmbProvider.SelectedIndex = Math.Max(0, Array.IndexOf(_providers, userVars.providerType));
            txtServer.Text = serverName;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => { if (string.IsNullOrEmpty(ServerName)) { DialogResult = DialogResult.None; ZendeLiaMessageBox.Show(this, "Enter the server name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information); } };
            AcceptButton = ok;
            CancelButton = cancel;
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.Controls.Add(new Label { Text = "Provider:", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(cmbProvider);
            table.Controls.Add(new Label { Text = "Server:", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(txtServer);
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            Controls.Add(table);
        }
    }
}
