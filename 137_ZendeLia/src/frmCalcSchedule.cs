using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// What a scheduled calculation covers: the facilities of the chosen database (FacNames) and
    /// how many days back from the run it recalculates (Days).
    /// </summary>
    public class frmCalcSchedule : ZendeLiaForm
    {
        private readonly CheckedListBox lstFacilities = new CheckedListBox { Width = 260, Height = 160, CheckOnClick = true };
        private readonly NumericUpDown nupDays = new NumericUpDown { Minimum = 1, Maximum = 366, Value = 1, Width = 80 };

        public List<string> FacNames => lstFacilities.CheckedItems.Cast<string>().ToList();

        public int Days => (int)nupDays.Value;

        public frmCalcSchedule(string Server, string DbName)
        {
            Text = "Scheduled Calculations - " + DbName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            using (Sql sql = new Sql(SchedulerVars.ProviderType, Server, DbName, true))
            {
                if (sql != null && sql.ConnectionOpen)
                    foreach (DataRow row in sql.ReadDataTable("SELECT FacName FROM Facility ORDER BY FacName").Rows)
                        lstFacilities.Items.Add(row["FacName"] as string, true);
            }
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                if (FacNames.Count > 0) return;
                DialogResult = DialogResult.None;
                ZendeLiaMessageBox.Show(this, "Select at least one facility to calculate.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            };
            AcceptButton = ok;
            CancelButton = cancel;
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.Controls.Add(new Label { Text = "Facilities:", AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top });
            table.Controls.Add(lstFacilities);
            table.Controls.Add(new Label { Text = "Days to calculate:", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(nupDays);
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            Controls.Add(table);
        }
    }
}
