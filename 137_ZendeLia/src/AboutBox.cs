using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The programs' About dialog: application, licence, user and database of the current
    /// connection (from About), with the system details (AboutSystem) and credits (AboutCredits)
    /// one click away.
    /// </summary>
    public class AboutBox : ZendeLiaForm
    {
        public AboutBox()
        {
            About about = new About(userVars.serverName, userVars.dbLicenseName, userVars.dbName);
            Name = "AboutBox";
            Text = "About " + about.ApplicationTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(520, 360);

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10), AutoScroll = true };
            string[,] lines = {
                { "Application:", about.ApplicationTitle }, { "Version:", about.Version }, { "Build:", about.BuildNumber },
                { "Keycode:", about.KeyCode }, { "Status:", about.KeyCodeStatus }, { "Expiration:", about.Expiration },
                { "Seats:", about.Seats }, { "Features:", about.Other }, { "User:", about.User },
                { "Database:", about.DatabaseName }, { "Database engine:", about.DbEngine } };
            for (int i = 0; i < lines.GetLength(0); i++)
            {
                table.Controls.Add(new Label { Text = lines[i, 0], AutoSize = true }, 0, i);
                table.Controls.Add(new Label { Text = lines[i, 1], AutoSize = true, Name = "lbl" + i }, 1, i);
            }

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button system = new Button { Text = "System...", AutoSize = true };
            Button credits = new Button { Text = "Credits...", AutoSize = true };
            system.Click += (s, e) => { using (AboutSystem frm = new AboutSystem()) FormEx.ShowDialog(frm, this, null); };
            credits.Click += (s, e) => { using (AboutCredits frm = new AboutCredits(userVars.serverName, userVars.dbName)) FormEx.ShowDialog(frm, this, null); };
            buttons.Controls.AddRange(new Control[] { ok, system, credits });
            AcceptButton = ok;
            Controls.Add(table);
            Controls.Add(buttons);
        }
    }
}
